namespace BRIVIMEX.ES.SWAT.GetBodyInfo
{
    partial class frmGetBodyInfo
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
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblMass = new System.Windows.Forms.Label();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.txtMass = new System.Windows.Forms.TextBox();
            this.nudDecimals = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimals)).BeginInit();
            this.SuspendLayout();
            // 
            // ラベルと値の欄
            // 
            this.lblX.Location = new System.Drawing.Point(12, 15);
            this.lblX.Size = new System.Drawing.Size(110, 20);
            this.lblX.Text = "X方向 (mm)";
            this.lblY.Location = new System.Drawing.Point(12, 43);
            this.lblY.Size = new System.Drawing.Size(110, 20);
            this.lblY.Text = "Y方向 (mm)";
            this.lblZ.Location = new System.Drawing.Point(12, 71);
            this.lblZ.Size = new System.Drawing.Size(110, 20);
            this.lblZ.Text = "Z方向 (mm)";
            this.lblVolume.Location = new System.Drawing.Point(12, 99);
            this.lblVolume.Size = new System.Drawing.Size(110, 20);
            this.lblVolume.Text = "体積 (mm3)";
            this.lblMass.Location = new System.Drawing.Point(12, 127);
            this.lblMass.Size = new System.Drawing.Size(110, 20);
            this.lblMass.Text = "質量 (kg)";
            this.lblDecimals.Location = new System.Drawing.Point(12, 159);
            this.lblDecimals.Size = new System.Drawing.Size(110, 20);
            this.lblDecimals.Text = "小数点以下桁数";
            this.txtX.Location = new System.Drawing.Point(128, 12);
            this.txtX.Name = "txtX";
            this.txtX.ReadOnly = true;
            this.txtX.Size = new System.Drawing.Size(140, 19);
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY.Location = new System.Drawing.Point(128, 40);
            this.txtY.Name = "txtY";
            this.txtY.ReadOnly = true;
            this.txtY.Size = new System.Drawing.Size(140, 19);
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ.Location = new System.Drawing.Point(128, 68);
            this.txtZ.Name = "txtZ";
            this.txtZ.ReadOnly = true;
            this.txtZ.Size = new System.Drawing.Size(140, 19);
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVolume.Location = new System.Drawing.Point(128, 96);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.ReadOnly = true;
            this.txtVolume.Size = new System.Drawing.Size(140, 19);
            this.txtVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMass.Location = new System.Drawing.Point(128, 124);
            this.txtMass.Name = "txtMass";
            this.txtMass.ReadOnly = true;
            this.txtMass.Size = new System.Drawing.Size(140, 19);
            this.txtMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudDecimals
            // 
            this.nudDecimals.Location = new System.Drawing.Point(128, 156);
            this.nudDecimals.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudDecimals.Name = "nudDecimals";
            this.nudDecimals.Size = new System.Drawing.Size(60, 19);
            this.nudDecimals.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDecimals.ValueChanged += new System.EventHandler(this.nudDecimals_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(193, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGetBodyInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 228);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblX, this.lblY, this.lblZ, this.lblVolume, this.lblMass, this.lblDecimals,
            this.txtX, this.txtY, this.txtZ, this.txtVolume, this.txtMass, this.nudDecimals, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetBodyInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "概形測定";
            this.Load += new System.EventHandler(this.frmGetBodyInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGetBodyInfo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimals)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblMass;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtZ;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.TextBox txtMass;
        private System.Windows.Forms.NumericUpDown nudDecimals;
        private System.Windows.Forms.Button btnClose;
    }
}
