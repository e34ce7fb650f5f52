namespace BRIVIMEX.ES.SWAT.SubdivConf
{
    partial class FrmSubdivConf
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
            this.lblConfigs = new System.Windows.Forms.Label();
            this.clbConfigs = new System.Windows.Forms.CheckedListBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 構成の一覧
            // 
            this.lblConfigs.Location = new System.Drawing.Point(12, 12);
            this.lblConfigs.Size = new System.Drawing.Size(300, 18);
            this.lblConfigs.Text = "分解する構成";
            this.clbConfigs.CheckOnClick = true;
            this.clbConfigs.Location = new System.Drawing.Point(12, 32);
            this.clbConfigs.Name = "clbConfigs";
            this.clbConfigs.Size = new System.Drawing.Size(336, 154);
            // 
            // 保存先
            // 
            this.lblFolder.Location = new System.Drawing.Point(12, 196);
            this.lblFolder.Size = new System.Drawing.Size(300, 18);
            this.lblFolder.Text = "保存先フォルダー";
            this.txtFolder.Location = new System.Drawing.Point(12, 216);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(300, 19);
            this.btnFolder.Location = new System.Drawing.Point(318, 214);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(30, 23);
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnRun, btnClose
            // 
            this.btnRun.Location = new System.Drawing.Point(186, 250);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(78, 26);
            this.btnRun.Text = "実行";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnClose.Location = new System.Drawing.Point(270, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSubdivConf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 288);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblConfigs, this.clbConfigs, this.lblFolder, this.txtFolder, this.btnFolder, this.btnRun, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSubdivConf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "コンフィギュレーション分解";
            this.Load += new System.EventHandler(this.FrmSubdivConf_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblConfigs;
        private System.Windows.Forms.CheckedListBox clbConfigs;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClose;
    }
}
