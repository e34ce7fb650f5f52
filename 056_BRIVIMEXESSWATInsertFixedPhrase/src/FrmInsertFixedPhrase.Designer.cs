namespace BRIVIMEX.ES.SWAT.InsertFixedPhrase
{
    partial class FrmInsertFixedPhrase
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
            this.lstPhrases = new System.Windows.Forms.ListBox();
            this.txtPhrase = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.lblX = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // 定型文の一覧と編集欄
            // 
            this.lstPhrases.Location = new System.Drawing.Point(12, 12);
            this.lstPhrases.Name = "lstPhrases";
            this.lstPhrases.Size = new System.Drawing.Size(336, 136);
            this.lstPhrases.SelectedIndexChanged += new System.EventHandler(this.lstPhrases_SelectedIndexChanged);
            this.txtPhrase.Location = new System.Drawing.Point(12, 156);
            this.txtPhrase.Name = "txtPhrase";
            this.txtPhrase.Size = new System.Drawing.Size(336, 19);
            this.btnAdd.Location = new System.Drawing.Point(108, 182);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 26);
            this.btnAdd.Text = "追加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new System.Drawing.Point(190, 182);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(76, 26);
            this.btnEdit.Text = "変更";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new System.Drawing.Point(272, 182);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(76, 26);
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // 挿入位置(図面で選択した位置が入る)
            // 
            this.lblX.Location = new System.Drawing.Point(12, 22);
            this.lblX.Size = new System.Drawing.Size(20, 18);
            this.lblX.Text = "X";
            this.txtX.Location = new System.Drawing.Point(34, 20);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(100, 19);
            this.lblY.Location = new System.Drawing.Point(150, 22);
            this.lblY.Size = new System.Drawing.Size(20, 18);
            this.lblY.Text = "Y";
            this.txtY.Location = new System.Drawing.Point(172, 20);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(100, 19);
            this.grpPosition.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblX, this.txtX, this.lblY, this.txtY});
            this.grpPosition.Location = new System.Drawing.Point(12, 216);
            this.grpPosition.Size = new System.Drawing.Size(336, 50);
            this.grpPosition.Text = "挿入位置 (mm)";
            // 
            // btnInsert, btnClose
            // 
            this.btnInsert.Location = new System.Drawing.Point(190, 278);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(76, 26);
            this.btnInsert.Text = "挿入";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnClose.Location = new System.Drawing.Point(272, 278);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmInsertFixedPhrase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 316);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lstPhrases, this.txtPhrase, this.btnAdd, this.btnEdit, this.btnDelete, this.grpPosition, this.btnInsert, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInsertFixedPhrase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定型文入力";
            this.Load += new System.EventHandler(this.FrmInsertFixedPhrase_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmInsertFixedPhrase_FormClosed);
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lstPhrases;
        private System.Windows.Forms.TextBox txtPhrase;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grpPosition;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
    }
}
