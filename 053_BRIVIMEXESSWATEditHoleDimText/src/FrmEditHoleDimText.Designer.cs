namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    partial class FrmEditHoleDimText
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
            this.dgvFormats = new System.Windows.Forms.DataGridView();
            this.colPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTarget = new System.Windows.Forms.GroupBox();
            this.rdoSelected = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormats)).BeginInit();
            this.grpTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // 書式の一覧(寸法値の前の文字、後の文字)
            // 
            this.colPrefix.HeaderText = "寸法値の前の文字";
            this.colPrefix.Width = 160;
            this.colSuffix.HeaderText = "寸法値の後の文字";
            this.colSuffix.Width = 160;
            this.dgvFormats.RowHeadersWidth = 24;
            this.dgvFormats.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormats.MultiSelect = false;
            this.dgvFormats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrefix, this.colSuffix});
            this.dgvFormats.Location = new System.Drawing.Point(12, 12);
            this.dgvFormats.Name = "dgvFormats";
            this.dgvFormats.Size = new System.Drawing.Size(366, 180);
            // 
            // 適用先
            // 
            this.rdoSelected.Checked = true;
            this.rdoSelected.Location = new System.Drawing.Point(12, 20);
            this.rdoSelected.Name = "rdoSelected";
            this.rdoSelected.Size = new System.Drawing.Size(150, 20);
            this.rdoSelected.Text = "選択した穴寸法";
            this.rdoAll.Location = new System.Drawing.Point(170, 20);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(180, 20);
            this.rdoAll.Text = "図面のすべての穴寸法";
            this.grpTarget.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rdoSelected, this.rdoAll});
            this.grpTarget.Location = new System.Drawing.Point(12, 200);
            this.grpTarget.Size = new System.Drawing.Size(366, 50);
            this.grpTarget.Text = "適用先";
            // 
            // btnApply, btnClose
            // 
            this.btnApply.Location = new System.Drawing.Point(216, 262);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(78, 26);
            this.btnApply.Text = "適用";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnClose.Location = new System.Drawing.Point(300, 262);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmEditHoleDimText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 300);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dgvFormats, this.grpTarget, this.btnApply, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditHoleDimText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "穴寸法フォーマットエディター";
            this.Load += new System.EventHandler(this.FrmEditHoleDimText_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditHoleDimText_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormats)).EndInit();
            this.grpTarget.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFormats;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuffix;
        private System.Windows.Forms.GroupBox grpTarget;
        private System.Windows.Forms.RadioButton rdoSelected;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
