namespace BRIVIMEX.ES.SWAT.SketchInvoluteCurve
{
    partial class FrmSketchInvoluteCurve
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
            this.lblRadius = new System.Windows.Forms.Label();
            this.txtRadius = new System.Windows.Forms.TextBox();
            this.lblStartAngle = new System.Windows.Forms.Label();
            this.txtStartAngle = new System.Windows.Forms.TextBox();
            this.lblEndAngle = new System.Windows.Forms.Label();
            this.txtEndAngle = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 基礎円半径、開始角度、終了角度、点数
            // 
            this.lblRadius.Location = new System.Drawing.Point(12, 15);
            this.lblRadius.Size = new System.Drawing.Size(130, 18);
            this.lblRadius.Text = "基礎円半径(mm)";
            this.txtRadius.Location = new System.Drawing.Point(148, 12);
            this.txtRadius.Name = "txtRadius";
            this.txtRadius.Size = new System.Drawing.Size(100, 19);
            this.lblStartAngle.Location = new System.Drawing.Point(12, 43);
            this.lblStartAngle.Size = new System.Drawing.Size(130, 18);
            this.lblStartAngle.Text = "開始角度(°)";
            this.txtStartAngle.Location = new System.Drawing.Point(148, 40);
            this.txtStartAngle.Name = "txtStartAngle";
            this.txtStartAngle.Size = new System.Drawing.Size(100, 19);
            this.txtStartAngle.Text = "0";
            this.lblEndAngle.Location = new System.Drawing.Point(12, 71);
            this.lblEndAngle.Size = new System.Drawing.Size(130, 18);
            this.lblEndAngle.Text = "終了角度(°)";
            this.txtEndAngle.Location = new System.Drawing.Point(148, 68);
            this.txtEndAngle.Name = "txtEndAngle";
            this.txtEndAngle.Size = new System.Drawing.Size(100, 19);
            this.txtEndAngle.Text = "90";
            this.lblCount.Location = new System.Drawing.Point(12, 99);
            this.lblCount.Size = new System.Drawing.Size(130, 18);
            this.lblCount.Text = "点数";
            this.txtCount.Location = new System.Drawing.Point(148, 96);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 19);
            this.txtCount.Text = "10";
            // 
            // btnCreate, btnClose
            // 
            this.btnCreate.Location = new System.Drawing.Point(86, 130);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(78, 26);
            this.btnCreate.Text = "作成";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            this.btnClose.Location = new System.Drawing.Point(170, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSketchInvoluteCurve
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 168);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblRadius, this.txtRadius, this.lblStartAngle, this.txtStartAngle, this.lblEndAngle, this.txtEndAngle,
            this.lblCount, this.txtCount, this.btnCreate, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSketchInvoluteCurve";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "インボリュート曲線作成";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.TextBox txtRadius;
        private System.Windows.Forms.Label lblStartAngle;
        private System.Windows.Forms.TextBox txtStartAngle;
        private System.Windows.Forms.Label lblEndAngle;
        private System.Windows.Forms.TextBox txtEndAngle;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnClose;
    }
}
