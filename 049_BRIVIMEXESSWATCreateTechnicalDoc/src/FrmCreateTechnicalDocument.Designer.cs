namespace BRIVIMEX.ES.SWAT.CreateTechnicalDocument
{
    partial class FrmCreateTechnicalDocument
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
            this.lblViews = new System.Windows.Forms.Label();
            this.clbViews = new System.Windows.Forms.CheckedListBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ビューの一覧
            // 
            this.lblViews.Location = new System.Drawing.Point(12, 12);
            this.lblViews.Size = new System.Drawing.Size(300, 18);
            this.lblViews.Text = "キャプチャーするビュー";
            this.clbViews.CheckOnClick = true;
            this.clbViews.Location = new System.Drawing.Point(12, 32);
            this.clbViews.Name = "clbViews";
            this.clbViews.Size = new System.Drawing.Size(336, 154);
            // 
            // 保存先
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 196);
            this.lblFile.Size = new System.Drawing.Size(300, 18);
            this.lblFile.Text = "保存先のWord文書";
            this.txtFile.Location = new System.Drawing.Point(12, 216);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(300, 19);
            this.btnFile.Location = new System.Drawing.Point(318, 214);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(30, 23);
            this.btnFile.Text = "...";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnRun, btnClose
            // 
            this.btnRun.Location = new System.Drawing.Point(186, 250);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(78, 26);
            this.btnRun.Text = "作成";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnClose.Location = new System.Drawing.Point(270, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCreateTechnicalDocument
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 288);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblViews, this.clbViews, this.lblFile, this.txtFile, this.btnFile, this.btnRun, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateTechnicalDocument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ビューキャプチャー";
            this.Load += new System.EventHandler(this.FrmCreateTechnicalDocument_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblViews;
        private System.Windows.Forms.CheckedListBox clbViews;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClose;
    }
}
