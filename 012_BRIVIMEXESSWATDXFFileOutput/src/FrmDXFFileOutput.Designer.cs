namespace BRIVIMEX.ES.SWAT.DXFFileOutput
{
    partial class FrmDXFFileOutput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabComponent = new System.Windows.Forms.TabPage();
            this.dgvComponent = new System.Windows.Forms.DataGridView();
            this.colComponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabLineAnno = new System.Windows.Forms.TabPage();
            this.dgvLineAnno = new System.Windows.Forms.DataGridView();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkViewLayer = new System.Windows.Forms.CheckBox();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.sfdDxf = new System.Windows.Forms.SaveFileDialog();
            this.tabMain.SuspendLayout();
            this.tabComponent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComponent)).BeginInit();
            this.tabLineAnno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineAnno)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabMain.Controls.Add(this.tabComponent);
            this.tabMain.Controls.Add(this.tabLineAnno);
            this.tabMain.Location = new System.Drawing.Point(12, 12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(536, 370);
            // 
            // tabComponent
            // 
            this.tabComponent.Controls.Add(this.dgvComponent);
            this.tabComponent.Name = "tabComponent";
            this.tabComponent.Text = "コンポーネント別";
            // 
            // dgvComponent
            // 
            this.dgvComponent.AllowUserToAddRows = false;
            this.dgvComponent.AllowUserToDeleteRows = false;
            this.dgvComponent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colComponent, this.colLayer });
            this.dgvComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComponent.Name = "dgvComponent";
            this.dgvComponent.RowHeadersVisible = false;
            // 
            // colComponent
            // 
            this.colComponent.HeaderText = "コンポーネント";
            this.colComponent.Name = "colComponent";
            this.colComponent.ReadOnly = true;
            this.colComponent.Width = 250;
            // 
            // colLayer
            // 
            this.colLayer.HeaderText = "レイヤー名";
            this.colLayer.Name = "colLayer";
            this.colLayer.Width = 250;
            // 
            // tabLineAnno
            // 
            this.tabLineAnno.Controls.Add(this.dgvLineAnno);
            this.tabLineAnno.Name = "tabLineAnno";
            this.tabLineAnno.Text = "アノテーション・線種別";
            // 
            // dgvLineAnno
            // 
            this.dgvLineAnno.AllowUserToAddRows = false;
            this.dgvLineAnno.AllowUserToDeleteRows = false;
            this.dgvLineAnno.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colType, this.colLayerName });
            this.dgvLineAnno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLineAnno.Name = "dgvLineAnno";
            this.dgvLineAnno.RowHeadersVisible = false;
            // 
            // colType
            // 
            this.colType.HeaderText = "種類";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Width = 250;
            // 
            // colLayerName
            // 
            this.colLayerName.HeaderText = "レイヤー名";
            this.colLayerName.Name = "colLayerName";
            this.colLayerName.Width = 250;
            // 
            // chkViewLayer
            // 
            this.chkViewLayer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkViewLayer.AutoSize = true;
            this.chkViewLayer.Location = new System.Drawing.Point(12, 394);
            this.chkViewLayer.Name = "chkViewLayer";
            this.chkViewLayer.Text = "ビューごとにレイヤーを分ける";
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOutput.Location = new System.Drawing.Point(356, 420);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(90, 28);
            this.btnOutput.Text = "DXF出力";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(458, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDXFFileOutput
            // 
            this.ClientSize = new System.Drawing.Size(560, 460);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.chkViewLayer);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FrmDXFFileOutput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tabMain.ResumeLayout(false);
            this.tabComponent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComponent)).EndInit();
            this.tabLineAnno.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineAnno)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabComponent;
        private System.Windows.Forms.DataGridView dgvComponent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComponent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayer;
        private System.Windows.Forms.TabPage tabLineAnno;
        private System.Windows.Forms.DataGridView dgvLineAnno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayerName;
        private System.Windows.Forms.CheckBox chkViewLayer;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog sfdDxf;
    }
}
