namespace BRIVIMEX.ES.SWAT.DimensionInsert
{
    partial class FrmDimensionInsert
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
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.rdoHorizontal = new System.Windows.Forms.RadioButton();
            this.rdoVertical = new System.Windows.Forms.RadioButton();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGuide
            // 
            this.lblGuide.Location = new System.Drawing.Point(12, 12);
            this.lblGuide.Size = new System.Drawing.Size(276, 48);
            this.lblGuide.Text = "寸法を付ける点・エッジをビューで選択してから、「挿入」を押してください。隣り合うものの間に寸法を挿入します。";
            // 
            // 寸法の方向
            // 
            this.rdoHorizontal.Checked = true;
            this.rdoHorizontal.Location = new System.Drawing.Point(12, 20);
            this.rdoHorizontal.Name = "rdoHorizontal";
            this.rdoHorizontal.Size = new System.Drawing.Size(100, 20);
            this.rdoHorizontal.Text = "水平";
            this.rdoVertical.Location = new System.Drawing.Point(130, 20);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new System.Drawing.Size(100, 20);
            this.rdoVertical.Text = "垂直";
            this.grpDirection.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rdoHorizontal, this.rdoVertical});
            this.grpDirection.Location = new System.Drawing.Point(12, 64);
            this.grpDirection.Size = new System.Drawing.Size(276, 50);
            this.grpDirection.Text = "寸法の方向";
            // 
            // btnInsert, btnClose
            // 
            this.btnInsert.Location = new System.Drawing.Point(126, 124);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(78, 26);
            this.btnInsert.Text = "挿入";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnClose.Location = new System.Drawing.Point(210, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDimensionInsert
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 162);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblGuide, this.grpDirection, this.btnInsert, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDimensionInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "隣接要素間寸法一括挿入";
            this.grpDirection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.RadioButton rdoHorizontal;
        private System.Windows.Forms.RadioButton rdoVertical;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
    }
}
