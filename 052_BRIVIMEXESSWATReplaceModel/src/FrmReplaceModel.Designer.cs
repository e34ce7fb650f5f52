namespace BRIVIMEX.ES.SWAT.ReplaceModel
{
    partial class FrmReplaceModel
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
            this.dgvViews = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.btnModel = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViews)).BeginInit();
            this.SuspendLayout();
            // 
            // ビューの一覧
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Width = 30;
            this.colView.HeaderText = "ビュー";
            this.colView.ReadOnly = true;
            this.colView.Width = 140;
            this.colModel.HeaderText = "モデル";
            this.colModel.ReadOnly = true;
            this.colModel.Width = 160;
            this.dgvViews.AllowUserToAddRows = false;
            this.dgvViews.RowHeadersVisible = false;
            this.dgvViews.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck, this.colView, this.colModel});
            this.dgvViews.Location = new System.Drawing.Point(12, 12);
            this.dgvViews.Name = "dgvViews";
            this.dgvViews.Size = new System.Drawing.Size(336, 174);
            // 
            // 新しいモデル
            // 
            this.lblModel.Location = new System.Drawing.Point(12, 196);
            this.lblModel.Size = new System.Drawing.Size(300, 18);
            this.lblModel.Text = "置き換えるモデル";
            this.txtModel.Location = new System.Drawing.Point(12, 216);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(300, 19);
            this.btnModel.Location = new System.Drawing.Point(318, 214);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(30, 23);
            this.btnModel.Text = "...";
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // btnReplace, btnClose
            // 
            this.btnReplace.Location = new System.Drawing.Point(186, 250);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(78, 26);
            this.btnReplace.Text = "置換え";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            this.btnClose.Location = new System.Drawing.Point(270, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmReplaceModel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 288);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dgvViews, this.lblModel, this.txtModel, this.btnModel, this.btnReplace, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReplaceModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "モデル・図面一括置換え";
            this.Load += new System.EventHandler(this.FrmReplaceModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvViews)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvViews;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.Button btnModel;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnClose;
    }
}
