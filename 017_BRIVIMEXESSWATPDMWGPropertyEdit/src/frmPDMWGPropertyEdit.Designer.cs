namespace BRIVIMEX.ES.SWAT.PDMWGPropertyEdit
{
    partial class frmPDMWGPropertyEdit
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvPropertyList;
        private System.Windows.Forms.Button btnSaveCSV;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.ComboBox cboProjectName;
        
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPDMWGPropertyEdit));
            this.dgvPropertyList = new System.Windows.Forms.DataGridView();
            this.btnSaveCSV = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.cboProjectName = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropertyList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPropertyList
            // 
            resources.ApplyResources(this.dgvPropertyList, "dgvPropertyList");
            this.dgvPropertyList.AllowUserToAddRows = false;
            this.dgvPropertyList.AllowUserToDeleteRows = false;
            this.dgvPropertyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPropertyList.Name = "dgvPropertyList";
            this.dgvPropertyList.RowTemplate.Height = 21;
            this.dgvPropertyList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPropertyList_CellValueChanged);
            // 
            // btnSaveCSV
            // 
            resources.ApplyResources(this.btnSaveCSV, "btnSaveCSV");
            this.btnSaveCSV.Name = "btnSaveCSV";
            this.btnSaveCSV.UseVisualStyleBackColor = true;
            this.btnSaveCSV.Click += new System.EventHandler(this.btnSaveCSV_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblProjectName
            // 
            resources.ApplyResources(this.lblProjectName, "lblProjectName");
            this.lblProjectName.Name = "lblProjectName";
            // 
            // cboProjectName
            // 
            this.cboProjectName.FormattingEnabled = true;
            resources.ApplyResources(this.cboProjectName, "cboProjectName");
            this.cboProjectName.Name = "cboProjectName";
            this.cboProjectName.Sorted = true;
            this.cboProjectName.SelectedIndexChanged += new System.EventHandler(this.cboProjectName_SelectedIndexChanged);
            // 
            // frmPDMWGPropertyEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboProjectName);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnSaveCSV);
            this.Controls.Add(this.dgvPropertyList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "frmPDMWGPropertyEdit";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.frmPDMWGPropertyEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPDMWGPropertyEdit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropertyList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
