namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit {
    partial class EditVariable {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EditVariable ) );
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Configuration = new System.Windows.Forms.Label();
            this.cmbConfigName = new System.Windows.Forms.ComboBox();
            this.chkFeatureControl = new System.Windows.Forms.CheckBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new BRIVIMEX.ES.SWAT.FeatureVariableEdit.DataGridViewDisableCheckBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbDisagree = new System.Windows.Forms.RadioButton();
            this.rdbAgree = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearchStr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnCansel = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.dataGridViewDisableCheckBoxColumn1 = new BRIVIMEX.ES.SWAT.FeatureVariableEdit.DataGridViewDisableCheckBoxColumn();
            ( ( System.ComponentModel.ISupportInitialize )( this.dataGridView1 ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Configuration
            // 
            resources.ApplyResources( this.Configuration, "Configuration" );
            this.Configuration.Name = "Configuration";
            // 
            // cmbConfigName
            // 
            this.cmbConfigName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfigName.FormattingEnabled = true;
            resources.ApplyResources( this.cmbConfigName, "cmbConfigName" );
            this.cmbConfigName.Name = "cmbConfigName";
            this.cmbConfigName.SelectedIndexChanged += new System.EventHandler( this.cmbConfigName_SelectedIndexChanged );
            // 
            // chkFeatureControl
            // 
            resources.ApplyResources( this.chkFeatureControl, "chkFeatureControl" );
            this.chkFeatureControl.Checked = true;
            this.chkFeatureControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFeatureControl.Name = "chkFeatureControl";
            this.chkFeatureControl.UseVisualStyleBackColor = true;
            this.chkFeatureControl.CheckedChanged += new System.EventHandler( this.chkFeatureControl_CheckedChanged );
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources( this.dataGridView1, "dataGridView1" );
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4} );
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridView1_CellEnter );
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler( this.dataGridView1_KeyDown );
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources( this.Column1, "Column1" );
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources( this.Column2, "Column2" );
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources( this.Column3, "Column3" );
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            resources.ApplyResources( this.Column4, "Column4" );
            this.Column4.Name = "Column4";
            // 
            // groupBox1
            // 
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Controls.Add( this.rdbDisagree );
            this.groupBox1.Controls.Add( this.rdbAgree );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.btnSearch );
            this.groupBox1.Controls.Add( this.txtSearchStr );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbDisagree
            // 
            resources.ApplyResources( this.rdbDisagree, "rdbDisagree" );
            this.rdbDisagree.Name = "rdbDisagree";
            this.rdbDisagree.UseVisualStyleBackColor = true;
            // 
            // rdbAgree
            // 
            resources.ApplyResources( this.rdbAgree, "rdbAgree" );
            this.rdbAgree.Checked = true;
            this.rdbAgree.Name = "rdbAgree";
            this.rdbAgree.TabStop = true;
            this.rdbAgree.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // btnSearch
            // 
            resources.ApplyResources( this.btnSearch, "btnSearch" );
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
            // 
            // txtSearchStr
            // 
            resources.ApplyResources( this.txtSearchStr, "txtSearchStr" );
            this.txtSearchStr.Name = "txtSearchStr";
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // 
            // btnReturn
            // 
            resources.ApplyResources( this.btnReturn, "btnReturn" );
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler( this.btnReturn_Click );
            // 
            // btnCansel
            // 
            resources.ApplyResources( this.btnCansel, "btnCansel" );
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.UseVisualStyleBackColor = true;
            this.btnCansel.Click += new System.EventHandler( this.btnCansel_Click );
            // 
            // btnRef
            // 
            resources.ApplyResources( this.btnRef, "btnRef" );
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler( this.btnRef_Click );
            // 
            // dataGridViewDisableCheckBoxColumn1
            // 
            resources.ApplyResources( this.dataGridViewDisableCheckBoxColumn1, "dataGridViewDisableCheckBoxColumn1" );
            this.dataGridViewDisableCheckBoxColumn1.Name = "dataGridViewDisableCheckBoxColumn1";
            // 
            // EditVariable
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnRef );
            this.Controls.Add( this.btnCansel );
            this.Controls.Add( this.btnReturn );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.chkFeatureControl );
            this.Controls.Add( this.cmbConfigName );
            this.Controls.Add( this.Configuration );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditVariable";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler( this.EditVariable_Load );
            ( ( System.ComponentModel.ISupportInitialize )( this.dataGridView1 ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Configuration;
        private System.Windows.Forms.ComboBox cmbConfigName;
        private System.Windows.Forms.CheckBox chkFeatureControl;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbDisagree;
        private System.Windows.Forms.RadioButton rdbAgree;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearchStr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnCansel;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private DataGridViewDisableCheckBoxColumn Column4;
        private DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn1;
    }
}
