namespace BRIVIMEX.ES.SWAT.PrintOut
{
    partial class FrmPrintOut
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnAddFile = new System.Windows.Forms.Button();
            this.btnAddFolder = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.grpKind = new System.Windows.Forms.GroupBox();
            this.rdoPrint = new System.Windows.Forms.RadioButton();
            this.rdoPdf = new System.Windows.Forms.RadioButton();
            this.rdoDxf = new System.Windows.Forms.RadioButton();
            this.grpSaveTo = new System.Windows.Forms.GroupBox();
            this.rdoSame = new System.Windows.Forms.RadioButton();
            this.rdoFolder = new System.Windows.Forms.RadioButton();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpKind.SuspendLayout();
            this.grpSaveTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // 図面の一覧と追加・クリア
            // 
            this.lstFiles.Location = new System.Drawing.Point(12, 12);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(340, 184);
            this.btnAddFile.Location = new System.Drawing.Point(360, 12);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(100, 26);
            this.btnAddFile.Text = "ファイル追加";
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            this.btnAddFolder.Location = new System.Drawing.Point(360, 44);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(100, 26);
            this.btnAddFolder.Text = "フォルダー追加";
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            this.btnClear.Location = new System.Drawing.Point(360, 76);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 26);
            this.btnClear.Text = "クリア";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // grpKind 出力方法
            // 
            this.rdoPrint.Checked = true;
            this.rdoPrint.Location = new System.Drawing.Point(12, 20);
            this.rdoPrint.Name = "rdoPrint";
            this.rdoPrint.Size = new System.Drawing.Size(70, 20);
            this.rdoPrint.Text = "印刷";
            this.rdoPdf.Location = new System.Drawing.Point(90, 20);
            this.rdoPdf.Name = "rdoPdf";
            this.rdoPdf.Size = new System.Drawing.Size(70, 20);
            this.rdoPdf.Text = "PDF";
            this.rdoDxf.Location = new System.Drawing.Point(168, 20);
            this.rdoDxf.Name = "rdoDxf";
            this.rdoDxf.Size = new System.Drawing.Size(70, 20);
            this.rdoDxf.Text = "DXF";
            this.grpKind.Controls.AddRange(new System.Windows.Forms.Control[] { this.rdoPrint, this.rdoPdf, this.rdoDxf });
            this.grpKind.Location = new System.Drawing.Point(12, 204);
            this.grpKind.Name = "grpKind";
            this.grpKind.Size = new System.Drawing.Size(448, 50);
            this.grpKind.Text = "出力";
            // 
            // grpSaveTo 保存先
            // 
            this.rdoSame.Checked = true;
            this.rdoSame.Location = new System.Drawing.Point(12, 20);
            this.rdoSame.Name = "rdoSame";
            this.rdoSame.Size = new System.Drawing.Size(110, 20);
            this.rdoSame.Text = "図面と同じ場所";
            this.rdoFolder.Location = new System.Drawing.Point(128, 20);
            this.rdoFolder.Name = "rdoFolder";
            this.rdoFolder.Size = new System.Drawing.Size(60, 20);
            this.rdoFolder.Text = "指定";
            this.rdoFolder.CheckedChanged += new System.EventHandler(this.rdoFolder_CheckedChanged);
            this.txtFolder.Enabled = false;
            this.txtFolder.Location = new System.Drawing.Point(192, 19);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(210, 19);
            this.btnFolder.Enabled = false;
            this.btnFolder.Location = new System.Drawing.Point(408, 17);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(30, 23);
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            this.grpSaveTo.Controls.AddRange(new System.Windows.Forms.Control[] { this.rdoSame, this.rdoFolder, this.txtFolder, this.btnFolder });
            this.grpSaveTo.Location = new System.Drawing.Point(12, 260);
            this.grpSaveTo.Name = "grpSaveTo";
            this.grpSaveTo.Size = new System.Drawing.Size(448, 50);
            this.grpSaveTo.Text = "保存先(PDF/DXF)";
            // 
            // btnRun, btnClose
            // 
            this.btnRun.Location = new System.Drawing.Point(298, 320);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(78, 26);
            this.btnRun.Text = "実行";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnClose.Location = new System.Drawing.Point(382, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPrintOut
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 358);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lstFiles, this.btnAddFile, this.btnAddFolder, this.btnClear, this.grpKind, this.grpSaveTo, this.btnRun, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一括印刷/データ変換";
            this.grpKind.ResumeLayout(false);
            this.grpSaveTo.ResumeLayout(false);
            this.grpSaveTo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnAddFile;
        private System.Windows.Forms.Button btnAddFolder;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox grpKind;
        private System.Windows.Forms.RadioButton rdoPrint;
        private System.Windows.Forms.RadioButton rdoPdf;
        private System.Windows.Forms.RadioButton rdoDxf;
        private System.Windows.Forms.GroupBox grpSaveTo;
        private System.Windows.Forms.RadioButton rdoSame;
        private System.Windows.Forms.RadioButton rdoFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClose;
    }
}
