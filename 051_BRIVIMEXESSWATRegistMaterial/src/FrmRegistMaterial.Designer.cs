namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    partial class FrmRegistMaterial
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
            this.lblSheet = new System.Windows.Forms.Label();
            this.txtSheet = new System.Windows.Forms.TextBox();
            this.btnSheet = new System.Windows.Forms.Button();
            this.lblLibrary = new System.Windows.Forms.Label();
            this.txtLibrary = new System.Windows.Forms.TextBox();
            this.btnLibrary = new System.Windows.Forms.Button();
            this.lblClass = new System.Windows.Forms.Label();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 材料シート
            // 
            this.lblSheet.Location = new System.Drawing.Point(12, 12);
            this.lblSheet.Size = new System.Drawing.Size(336, 18);
            this.lblSheet.Text = "材料シート(CSV: 材料名, 密度, 弾性係数, ポアソン比, …)";
            this.txtSheet.Location = new System.Drawing.Point(12, 32);
            this.txtSheet.Name = "txtSheet";
            this.txtSheet.Size = new System.Drawing.Size(300, 19);
            this.btnSheet.Location = new System.Drawing.Point(318, 30);
            this.btnSheet.Name = "btnSheet";
            this.btnSheet.Size = new System.Drawing.Size(30, 23);
            this.btnSheet.Text = "...";
            this.btnSheet.Click += new System.EventHandler(this.btnSheet_Click);
            // 
            // 材料ライブラリ
            // 
            this.lblLibrary.Location = new System.Drawing.Point(12, 64);
            this.lblLibrary.Size = new System.Drawing.Size(336, 18);
            this.lblLibrary.Text = "登録先の材料ライブラリ";
            this.txtLibrary.Location = new System.Drawing.Point(12, 84);
            this.txtLibrary.Name = "txtLibrary";
            this.txtLibrary.Size = new System.Drawing.Size(300, 19);
            this.btnLibrary.Location = new System.Drawing.Point(318, 82);
            this.btnLibrary.Name = "btnLibrary";
            this.btnLibrary.Size = new System.Drawing.Size(30, 23);
            this.btnLibrary.Text = "...";
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // 分類名
            // 
            this.lblClass.Location = new System.Drawing.Point(12, 116);
            this.lblClass.Size = new System.Drawing.Size(336, 18);
            this.lblClass.Text = "分類名";
            this.txtClass.Location = new System.Drawing.Point(12, 136);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(300, 19);
            this.txtClass.Text = "ユーザー定義";
            // 
            // btnRun, btnClose
            // 
            this.btnRun.Location = new System.Drawing.Point(186, 172);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(78, 26);
            this.btnRun.Text = "登録";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnClose.Location = new System.Drawing.Point(270, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmRegistMaterial
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 210);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblSheet, this.txtSheet, this.btnSheet, this.lblLibrary, this.txtLibrary, this.btnLibrary,
            this.lblClass, this.txtClass, this.btnRun, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegistMaterial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "材料ライブラリ一括登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.TextBox txtSheet;
        private System.Windows.Forms.Button btnSheet;
        private System.Windows.Forms.Label lblLibrary;
        private System.Windows.Forms.TextBox txtLibrary;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClose;
    }
}
