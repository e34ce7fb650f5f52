namespace BRIVIMEX.ES.SWAT.RegistFeatureName
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.colPrev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAfter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofdCsv = new System.Windows.Forms.OpenFileDialog();
            this.sfdCsv = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_InsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_AllDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvMain
            // 
            resources.ApplyResources(this.dgvMain, "dgvMain");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrev,
            this.colAfter});
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowTemplate.Height = 21;
            this.dgvMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellLeave);
            // 
            // colPrev
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPrev.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrev.Frozen = true;
            resources.ApplyResources(this.colPrev, "colPrev");
            this.colPrev.MaxInputLength = 200;
            this.colPrev.Name = "colPrev";
            this.colPrev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAfter
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAfter.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAfter.Frozen = true;
            resources.ApplyResources(this.colAfter, "colAfter");
            this.colAfter.MaxInputLength = 200;
            this.colAfter.Name = "colAfter";
            this.colAfter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ofdCsv
            // 
            resources.ApplyResources(this.ofdCsv, "ofdCsv");
            this.ofdCsv.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdCsv_FileOk);
            // 
            // sfdCsv
            // 
            resources.ApplyResources(this.sfdCsv, "sfdCsv");
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_InsertRow,
            this.MenuItem_DeleteRow,
            this.MenuItem_AllDelete});
            this.menuStrip.Name = "menuStrip";
            // 
            // MenuItem_InsertRow
            // 
            resources.ApplyResources(this.MenuItem_InsertRow, "MenuItem_InsertRow");
            this.MenuItem_InsertRow.Name = "MenuItem_InsertRow";
            this.MenuItem_InsertRow.Click += new System.EventHandler(this.MenuItem_InsertRow_Click);
            // 
            // MenuItem_DeleteRow
            // 
            resources.ApplyResources(this.MenuItem_DeleteRow, "MenuItem_DeleteRow");
            this.MenuItem_DeleteRow.Name = "MenuItem_DeleteRow";
            this.MenuItem_DeleteRow.Click += new System.EventHandler(this.MenuItem_DeleteRow_Click);
            // 
            // MenuItem_AllDelete
            // 
            resources.ApplyResources(this.MenuItem_AllDelete, "MenuItem_AllDelete");
            this.MenuItem_AllDelete.Name = "MenuItem_AllDelete";
            this.MenuItem_AllDelete.Click += new System.EventHandler(this.MenuItem_AllDelete_Click);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.OpenFileDialog ofdCsv;
        private System.Windows.Forms.SaveFileDialog sfdCsv;
        private System.Windows.Forms.ContextMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_InsertRow;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_DeleteRow;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_AllDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAfter;
    }
}
