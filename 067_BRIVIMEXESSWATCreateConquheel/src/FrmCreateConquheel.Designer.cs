namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    partial class FrmCreateConquheel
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
            this.lblModule = new System.Windows.Forms.Label();
            this.txtModule = new System.Windows.Forms.TextBox();
            this.lblTeeth = new System.Windows.Forms.Label();
            this.txtTeeth = new System.Windows.Forms.TextBox();
            this.lblPressureAngle = new System.Windows.Forms.Label();
            this.txtPressureAngle = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // モジュール、歯数、圧力角、歯幅
            // 
            this.lblModule.Location = new System.Drawing.Point(12, 15);
            this.lblModule.Size = new System.Drawing.Size(130, 18);
            this.lblModule.Text = "モジュール(mm)";
            this.txtModule.Location = new System.Drawing.Point(148, 12);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(100, 19);
            this.lblTeeth.Location = new System.Drawing.Point(12, 43);
            this.lblTeeth.Size = new System.Drawing.Size(130, 18);
            this.lblTeeth.Text = "歯数";
            this.txtTeeth.Location = new System.Drawing.Point(148, 40);
            this.txtTeeth.Name = "txtTeeth";
            this.txtTeeth.Size = new System.Drawing.Size(100, 19);
            this.txtTeeth.Text = "20";
            this.lblPressureAngle.Location = new System.Drawing.Point(12, 71);
            this.lblPressureAngle.Size = new System.Drawing.Size(130, 18);
            this.lblPressureAngle.Text = "圧力角(°)";
            this.txtPressureAngle.Location = new System.Drawing.Point(148, 68);
            this.txtPressureAngle.Name = "txtPressureAngle";
            this.txtPressureAngle.Size = new System.Drawing.Size(100, 19);
            this.txtPressureAngle.Text = "20";
            this.lblWidth.Location = new System.Drawing.Point(12, 99);
            this.lblWidth.Size = new System.Drawing.Size(130, 18);
            this.lblWidth.Text = "歯幅(mm)";
            this.txtWidth.Location = new System.Drawing.Point(148, 96);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(100, 19);
            this.txtWidth.Text = "10";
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
            // FrmCreateConquheel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 168);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblModule, this.txtModule, this.lblTeeth, this.txtTeeth, this.lblPressureAngle, this.txtPressureAngle,
            this.lblWidth, this.txtWidth, this.btnCreate, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateConquheel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平歯車作成";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.TextBox txtModule;
        private System.Windows.Forms.Label lblTeeth;
        private System.Windows.Forms.TextBox txtTeeth;
        private System.Windows.Forms.Label lblPressureAngle;
        private System.Windows.Forms.TextBox txtPressureAngle;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnClose;
    }
}
