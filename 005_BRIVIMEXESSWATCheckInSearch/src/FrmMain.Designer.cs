namespace BRIVIMEX.ES.SWAT.CheckInSearch
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.grpSel = new System.Windows.Forms.GroupBox();
            this.chkSubFolder = new System.Windows.Forms.CheckBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnFolderRefer = new System.Windows.Forms.Button();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.chkcol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FolderPass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vaultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkDisp = new System.Windows.Forms.CheckBox();
            this.btnCheckIn = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grpSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSel
            // 
            resources.ApplyResources(this.grpSel, "grpSel");
            this.grpSel.Controls.Add(this.chkSubFolder);
            this.grpSel.Controls.Add(this.btnCheck);
            this.grpSel.Controls.Add(this.btnFolderRefer);
            this.grpSel.Controls.Add(this.txtFolderName);
            this.grpSel.Controls.Add(this.label63);
            this.grpSel.Name = "grpSel";
            this.grpSel.TabStop = false;
            // 
            // chkSubFolder
            // 
            resources.ApplyResources(this.chkSubFolder, "chkSubFolder");
            this.chkSubFolder.Checked = true;
            this.chkSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubFolder.Name = "chkSubFolder";
            this.chkSubFolder.UseVisualStyleBackColor = true;
            // 
            // btnCheck
            // 
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnFolderRefer
            // 
            resources.ApplyResources(this.btnFolderRefer, "btnFolderRefer");
            this.btnFolderRefer.Name = "btnFolderRefer";
            this.btnFolderRefer.UseVisualStyleBackColor = true;
            this.btnFolderRefer.Click += new System.EventHandler(this.btnFolderRefer_Click);
            // 
            // txtFolderName
            // 
            resources.ApplyResources(this.txtFolderName, "txtFolderName");
            this.txtFolderName.BackColor = System.Drawing.Color.White;
            this.txtFolderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dgvList
            // 
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkcol,
            this.FileName,
            this.FolderPass,
            this.vaultName});
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 21;
            // 
            // chkcol
            // 
            resources.ApplyResources(this.chkcol, "chkcol");
            this.chkcol.Name = "chkcol";
            this.chkcol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chkcol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FolderPass
            // 
            resources.ApplyResources(this.FolderPass, "FolderPass");
            this.FolderPass.Name = "FolderPass";
            this.FolderPass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // vaultName
            // 
            resources.ApplyResources(this.vaultName, "vaultName");
            this.vaultName.Name = "vaultName";
            this.vaultName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkDisp
            // 
            resources.ApplyResources(this.chkDisp, "chkDisp");
            this.chkDisp.Checked = true;
            this.chkDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisp.Name = "chkDisp";
            this.chkDisp.UseVisualStyleBackColor = true;
            // 
            // btnCheckIn
            // 
            resources.ApplyResources(this.btnCheckIn, "btnCheckIn");
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.UseVisualStyleBackColor = true;
            this.btnCheckIn.Click += new System.EventHandler(this.btnCheckIn_Click);
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnCheckIn);
            this.Controls.Add(this.chkDisp);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpSel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.grpSel.ResumeLayout(false);
            this.grpSel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpSel;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtFolderName;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnFolderRefer;
        private System.Windows.Forms.CheckBox chkSubFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.CheckBox chkDisp;
        private System.Windows.Forms.Button btnCheckIn;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkcol;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FolderPass;
        private System.Windows.Forms.DataGridViewTextBoxColumn vaultName;
    }
}
