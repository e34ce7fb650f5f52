namespace BRIVIMEX.ES.SWAT.AssemblyFileArrangement
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.btnFolderRefer = new System.Windows.Forms.Button();
            this.txtMoveFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMoveFolder = new System.Windows.Forms.Button();
            this.txtPartsFolder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoMoveFolder = new System.Windows.Forms.RadioButton();
            this.rdoMoveUsePlace = new System.Windows.Forms.RadioButton();
            this.btnExe = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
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
            // btnFolderRefer
            // 
            resources.ApplyResources(this.btnFolderRefer, "btnFolderRefer");
            this.btnFolderRefer.Name = "btnFolderRefer";
            this.btnFolderRefer.UseVisualStyleBackColor = true;
            this.btnFolderRefer.Click += new System.EventHandler(this.btnFolderRefer_Click);
            // 
            // txtMoveFolder
            // 
            resources.ApplyResources(this.txtMoveFolder, "txtMoveFolder");
            this.txtMoveFolder.BackColor = System.Drawing.Color.White;
            this.txtMoveFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMoveFolder.Name = "txtMoveFolder";
            this.txtMoveFolder.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnMoveFolder);
            this.groupBox1.Controls.Add(this.txtPartsFolder);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.rdoMoveFolder);
            this.groupBox1.Controls.Add(this.rdoMoveUsePlace);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnMoveFolder
            // 
            resources.ApplyResources(this.btnMoveFolder, "btnMoveFolder");
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.UseVisualStyleBackColor = true;
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // txtPartsFolder
            // 
            resources.ApplyResources(this.txtPartsFolder, "txtPartsFolder");
            this.txtPartsFolder.BackColor = System.Drawing.Color.White;
            this.txtPartsFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartsFolder.Name = "txtPartsFolder";
            this.txtPartsFolder.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rdoMoveFolder
            // 
            resources.ApplyResources(this.rdoMoveFolder, "rdoMoveFolder");
            this.rdoMoveFolder.Name = "rdoMoveFolder";
            this.rdoMoveFolder.TabStop = true;
            this.rdoMoveFolder.UseVisualStyleBackColor = true;
            // 
            // rdoMoveUsePlace
            // 
            resources.ApplyResources(this.rdoMoveUsePlace, "rdoMoveUsePlace");
            this.rdoMoveUsePlace.Name = "rdoMoveUsePlace";
            this.rdoMoveUsePlace.TabStop = true;
            this.rdoMoveUsePlace.UseVisualStyleBackColor = true;
            this.rdoMoveUsePlace.CheckedChanged += new System.EventHandler(this.rdoMoveUsePlace_CheckedChanged);
            // 
            // btnExe
            // 
            resources.ApplyResources(this.btnExe, "btnExe");
            this.btnExe.Name = "btnExe";
            this.btnExe.UseVisualStyleBackColor = true;
            this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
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
            // folderBrowserDialog2
            // 
            resources.ApplyResources(this.folderBrowserDialog2, "folderBrowserDialog2");
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnFolderRefer);
            this.Controls.Add(this.txtMoveFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.label63);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtFolderName;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button btnFolderRefer;
        private System.Windows.Forms.TextBox txtMoveFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnMoveFolder;
        private System.Windows.Forms.TextBox txtPartsFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoMoveFolder;
        private System.Windows.Forms.RadioButton rdoMoveUsePlace;
        private System.Windows.Forms.Button btnExe;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;


    }
}
