namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    partial class FrmCreateHoleTable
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
            this.lblGuide = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGuide
            // 
            this.lblGuide.Location = new System.Drawing.Point(12, 12);
            this.lblGuide.Size = new System.Drawing.Size(276, 48);
            this.lblGuide.Text = "原点にする頂点をビューで選択してから、「作成」を押してください。選択したビューの穴の位置の一覧表を作成します。";
            // 
            // btnCreate, btnClose
            // 
            this.btnCreate.Location = new System.Drawing.Point(126, 70);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(78, 26);
            this.btnCreate.Text = "作成";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            this.btnClose.Location = new System.Drawing.Point(210, 70);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCreateHoleTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 108);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblGuide, this.btnCreate, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateHoleTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ネジ/穴位置寸法一覧図作成";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnClose;
    }
}
