namespace BRIVIMEX.ES.SWAT.MaterialPropertyEdit
{
    partial class FrmMaterialPropertyEdit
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
            this.dgvParts = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConfig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParts 部品の一覧(選択、部品、構成、材料)
            // 
            this.dgvParts.AllowUserToAddRows = false;
            this.dgvParts.AllowUserToDeleteRows = false;
            this.dgvParts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCheck, this.colPart, this.colConfig, this.colMaterial });
            this.dgvParts.Location = new System.Drawing.Point(12, 12);
            this.dgvParts.Name = "dgvParts";
            this.dgvParts.Size = new System.Drawing.Size(456, 260);
            this.colCheck.FillWeight = 30F;
            this.colCheck.HeaderText = "選択";
            this.colCheck.Name = "colCheck";
            this.colPart.HeaderText = "部品";
            this.colPart.Name = "colPart";
            this.colPart.ReadOnly = true;
            this.colConfig.HeaderText = "構成";
            this.colConfig.Name = "colConfig";
            this.colConfig.ReadOnly = true;
            this.colMaterial.HeaderText = "材料";
            this.colMaterial.Name = "colMaterial";
            this.colMaterial.ReadOnly = true;
            // 
            // 変更する材料
            // 
            this.lblMaterial.Location = new System.Drawing.Point(12, 285);
            this.lblMaterial.Size = new System.Drawing.Size(40, 18);
            this.lblMaterial.Text = "材料";
            this.cmbMaterial.Location = new System.Drawing.Point(56, 282);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(200, 20);
            this.btnChange.Location = new System.Drawing.Point(262, 279);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(78, 26);
            this.btnChange.Text = "変更";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            this.btnClose.Location = new System.Drawing.Point(390, 279);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMaterialPropertyEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 317);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvParts, this.lblMaterial, this.cmbMaterial, this.btnChange, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMaterialPropertyEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "アセンブリ材料編集";
            this.Load += new System.EventHandler(this.FrmMaterialPropertyEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvParts;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaterial;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnClose;
    }
}
