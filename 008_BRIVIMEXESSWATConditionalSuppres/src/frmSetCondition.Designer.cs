namespace BRIVIMEX.ES.SWAT.ConditionalSuppress
{
    partial class frmSetCondition
    {
        private System.ComponentModel.IContainer components = null;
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
            this.lblFileName = new System.Windows.Forms.Label();
            this.cboFileName = new System.Windows.Forms.ComboBox();
            this.btnGetRule = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.lblWay = new System.Windows.Forms.Label();
            this.cboWay = new System.Windows.Forms.ComboBox();
            this.lblFeatureName = new System.Windows.Forms.Label();
            this.txtFeatureName = new System.Windows.Forms.TextBox();
            this.lblDimName = new System.Windows.Forms.Label();
            this.txtDimName = new System.Windows.Forms.TextBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.cboSign1 = new System.Windows.Forms.ComboBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.cboSign2 = new System.Windows.Forms.ComboBox();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.btnSetRule = new System.Windows.Forms.Button();
            this.dgvRule = new System.Windows.Forms.DataGridView();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.colRuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDimName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRule)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(12, 15);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(105, 15);
            this.lblFileName.Text = "ルール設定ファイル";
            // 
            // cboFileName
            // 
            this.cboFileName.Location = new System.Drawing.Point(120, 12);
            this.cboFileName.Name = "cboFileName";
            this.cboFileName.Size = new System.Drawing.Size(240, 20);
            // 
            // btnGetRule
            // 
            this.btnGetRule.Location = new System.Drawing.Point(370, 10);
            this.btnGetRule.Name = "btnGetRule";
            this.btnGetRule.Size = new System.Drawing.Size(80, 25);
            this.btnGetRule.Text = Properties.Resources.XML_GET_ENT;
            this.btnGetRule.Click += new System.EventHandler(this.btnGetRule_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(456, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(542, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblRuleName
            // 
            this.lblRuleName.Location = new System.Drawing.Point(12, 53);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(105, 15);
            this.lblRuleName.Text = Properties.Resources.XML_RULENAME_ENT;
            // 
            // txtRuleName
            // 
            this.txtRuleName.Location = new System.Drawing.Point(120, 50);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblWay
            // 
            this.lblWay.Location = new System.Drawing.Point(340, 53);
            this.lblWay.Name = "lblWay";
            this.lblWay.Size = new System.Drawing.Size(75, 15);
            this.lblWay.Text = Properties.Resources.XML_WAY_ENT;
            // 
            // cboWay
            // 
            this.cboWay.Location = new System.Drawing.Point(420, 50);
            this.cboWay.Name = "cboWay";
            this.cboWay.Size = new System.Drawing.Size(116, 20);
            this.cboWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWay.Items.AddRange(new object[] { "抑制", "抑制解除" });
            // 
            // lblFeatureName
            // 
            this.lblFeatureName.Location = new System.Drawing.Point(12, 80);
            this.lblFeatureName.Name = "lblFeatureName";
            this.lblFeatureName.Size = new System.Drawing.Size(105, 15);
            this.lblFeatureName.Text = Properties.Resources.XML_FEATURE_ENT;
            // 
            // txtFeatureName
            // 
            this.txtFeatureName.Location = new System.Drawing.Point(120, 77);
            this.txtFeatureName.Name = "txtFeatureName";
            this.txtFeatureName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblDimName
            // 
            this.lblDimName.Location = new System.Drawing.Point(12, 107);
            this.lblDimName.Name = "lblDimName";
            this.lblDimName.Size = new System.Drawing.Size(105, 15);
            this.lblDimName.Text = Properties.Resources.XML_DIMNAME_ENT;
            // 
            // txtDimName
            // 
            this.txtDimName.Location = new System.Drawing.Point(120, 104);
            this.txtDimName.Name = "txtDimName";
            this.txtDimName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(12, 134);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(105, 15);
            this.lblCondition.Text = Properties.Resources.XML_CONDITION_ENT;
            // 
            // cboSign1
            // 
            this.cboSign1.Location = new System.Drawing.Point(120, 131);
            this.cboSign1.Name = "cboSign1";
            this.cboSign1.Size = new System.Drawing.Size(110, 20);
            this.cboSign1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(236, 131);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(80, 20);
            // 
            // cboSign2
            // 
            this.cboSign2.Location = new System.Drawing.Point(330, 131);
            this.cboSign2.Name = "cboSign2";
            this.cboSign2.Size = new System.Drawing.Size(110, 20);
            this.cboSign2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(446, 131);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(80, 20);
            // 
            // btnSetRule
            // 
            this.btnSetRule.Location = new System.Drawing.Point(542, 129);
            this.btnSetRule.Name = "btnSetRule";
            this.btnSetRule.Size = new System.Drawing.Size(80, 25);
            this.btnSetRule.Text = Properties.Resources.XML_RULE_ENT;
            this.btnSetRule.Click += new System.EventHandler(this.btnSetRule_Click);
            // 
            // dgvRule
            // 
            this.dgvRule.Location = new System.Drawing.Point(12, 165);
            this.dgvRule.Name = "dgvRule";
            this.dgvRule.Size = new System.Drawing.Size(610, 220);
            this.dgvRule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvRule.AllowUserToAddRows = false;
            this.dgvRule.ReadOnly = true;
            this.dgvRule.RowHeadersWidth = 24;
            this.dgvRule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRuleName, this.colFeatureName, this.colDimName, this.colCondition, this.colCompare, this.colWay });
            this.dgvRule.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvRule_UserDeletedRow);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(446, 395);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(80, 25);
            this.btnExecute.Text = "実行";
            this.btnExecute.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(542, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.Text = "閉じる";
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // colRuleName
            // 
            this.colRuleName.HeaderText = Properties.Resources.XML_RULENAME_ENT;
            this.colRuleName.Name = "colRuleName";
            this.colRuleName.Width = 80;
            // 
            // colFeatureName
            // 
            this.colFeatureName.HeaderText = Properties.Resources.XML_FEATURE_ENT;
            this.colFeatureName.Name = "colFeatureName";
            this.colFeatureName.Width = 100;
            // 
            // colDimName
            // 
            this.colDimName.HeaderText = Properties.Resources.XML_DIMNAME_ENT;
            this.colDimName.Name = "colDimName";
            this.colDimName.Width = 90;
            // 
            // colCondition
            // 
            this.colCondition.HeaderText = Properties.Resources.XML_CONDITION_ENT;
            this.colCondition.Name = "colCondition";
            this.colCondition.Width = 170;
            // 
            // colCompare
            // 
            this.colCompare.HeaderText = Properties.Resources.XML_COMPARE_ENT;
            this.colCompare.Name = "colCompare";
            this.colCompare.Width = 70;
            // 
            // colWay
            // 
            this.colWay.HeaderText = Properties.Resources.XML_WAY_ENT;
            this.colWay.Name = "colWay";
            this.colWay.Width = 70;
            // 
            // frmSetCondition
            // 
            this.ClientSize = new System.Drawing.Size(634, 430);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.cboFileName);
            this.Controls.Add(this.btnGetRule);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblRuleName);
            this.Controls.Add(this.txtRuleName);
            this.Controls.Add(this.lblWay);
            this.Controls.Add(this.cboWay);
            this.Controls.Add(this.lblFeatureName);
            this.Controls.Add(this.txtFeatureName);
            this.Controls.Add(this.lblDimName);
            this.Controls.Add(this.txtDimName);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.cboSign1);
            this.Controls.Add(this.txtValue1);
            this.Controls.Add(this.cboSign2);
            this.Controls.Add(this.txtValue2);
            this.Controls.Add(this.btnSetRule);
            this.Controls.Add(this.dgvRule);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(650, 300);
            this.Name = "frmSetCondition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.APP_NAME;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSetCondition_FormClosed);
            this.Load += new System.EventHandler(this.frmSetCondition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.ComboBox cboFileName;
        private System.Windows.Forms.Button btnGetRule;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.Label lblWay;
        private System.Windows.Forms.ComboBox cboWay;
        private System.Windows.Forms.Label lblFeatureName;
        private System.Windows.Forms.TextBox txtFeatureName;
        private System.Windows.Forms.Label lblDimName;
        private System.Windows.Forms.TextBox txtDimName;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.ComboBox cboSign1;
        private System.Windows.Forms.TextBox txtValue1;
        private System.Windows.Forms.ComboBox cboSign2;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.Button btnSetRule;
        private System.Windows.Forms.DataGridView dgvRule;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFeatureName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDimName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWay;
    }
}
