namespace BRIVIMEX.ES.SWAT.MeasureClosestDist
{
    partial class FrmMeasureClosestDist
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
            this.lblComponents = new System.Windows.Forms.Label();
            this.clbComponents = new System.Windows.Forms.CheckedListBox();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.colComponent1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComponent2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMeasure = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // 構成部品の一覧
            // 
            this.lblComponents.Location = new System.Drawing.Point(12, 12);
            this.lblComponents.Size = new System.Drawing.Size(200, 18);
            this.lblComponents.Text = "測定する構成部品";
            this.clbComponents.CheckOnClick = true;
            this.clbComponents.Location = new System.Drawing.Point(12, 32);
            this.clbComponents.Name = "clbComponents";
            this.clbComponents.Size = new System.Drawing.Size(200, 214);
            // 
            // 測定結果
            // 
            this.colComponent1.HeaderText = "構成部品1";
            this.colComponent1.Width = 110;
            this.colComponent2.HeaderText = "構成部品2";
            this.colComponent2.Width = 110;
            this.colDistance.HeaderText = "最短距離(mm)";
            this.colDistance.Width = 90;
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colComponent1, this.colComponent2, this.colDistance});
            this.dgvResult.Location = new System.Drawing.Point(224, 32);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.Size = new System.Drawing.Size(330, 214);
            // 
            // btnMeasure, btnOutput, btnClose
            // 
            this.btnMeasure.Location = new System.Drawing.Point(308, 258);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(78, 26);
            this.btnMeasure.Text = "測定";
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            this.btnOutput.Location = new System.Drawing.Point(392, 258);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(78, 26);
            this.btnOutput.Text = "CSV出力";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            this.btnClose.Location = new System.Drawing.Point(476, 258);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMeasureClosestDist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 296);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblComponents, this.clbComponents, this.dgvResult, this.btnMeasure, this.btnOutput, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMeasureClosestDist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ダイナミッククリアランス出力";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblComponents;
        private System.Windows.Forms.CheckedListBox clbComponents;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComponent1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComponent2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDistance;
        private System.Windows.Forms.Button btnMeasure;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button btnClose;
    }
}
