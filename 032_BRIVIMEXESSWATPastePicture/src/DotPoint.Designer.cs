namespace BRIVIMEX.ES.SWAT.PastePicture
{
    partial class DotPoint
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblLayer = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.txtX = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtY = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 40);
            // 
            // lblLayer
            // 
            this.lblLayer.Location = new System.Drawing.Point(12, 52);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(330, 18);
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(12, 80);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(50, 18);
            this.lblX.Text = "X(mm)";
            // 
            // txtX
            // 
            this.txtX.InputMinus = true;
            this.txtX.Location = new System.Drawing.Point(62, 77);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(100, 19);
            this.txtX.Text = "0";
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(182, 80);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(50, 18);
            this.lblY.Text = "Y(mm)";
            // 
            // txtY
            // 
            this.txtY.InputMinus = true;
            this.txtY.Location = new System.Drawing.Point(232, 77);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(100, 19);
            this.txtY.Text = "0";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(252, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DotPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 150);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblLayer);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DotPoint";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.Label lblX;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtX;
        private System.Windows.Forms.Label lblY;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
