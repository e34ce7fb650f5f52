namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDrawPoint = new System.Windows.Forms.Button();
            this.btnMakeList = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.grd = new System.Windows.Forms.DataGridView();
            this.colXCoord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYCoord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZCoord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFillet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_InsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_AllDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRevision = new System.Windows.Forms.Button();
            this.btnFileRead = new System.Windows.Forms.Button();
            this.btnFileSave = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoPolar = new System.Windows.Forms.RadioButton();
            this.rdoRectangular = new System.Windows.Forms.RadioButton();
            this.lblCoordinate = new System.Windows.Forms.Label();
            this.cmbBase = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnFillet = new System.Windows.Forms.Button();
            this.txtFillet = new System.Windows.Forms.TextBox();
            this.lblFillet = new System.Windows.Forms.Label();
            this.chkFillet = new System.Windows.Forms.CheckBox();
            this.rdoSpline = new System.Windows.Forms.RadioButton();
            this.rdoLine = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDrawPoint
            // 
            resources.ApplyResources(this.btnDrawPoint, "btnDrawPoint");
            this.btnDrawPoint.Name = "btnDrawPoint";
            this.btnDrawPoint.UseVisualStyleBackColor = true;
            this.btnDrawPoint.Click += new System.EventHandler(this.btnDrawPoint_Click);
            // 
            // btnMakeList
            // 
            resources.ApplyResources(this.btnMakeList, "btnMakeList");
            this.btnMakeList.Name = "btnMakeList";
            this.btnMakeList.UseVisualStyleBackColor = true;
            this.btnMakeList.Click += new System.EventHandler(this.btnMakeList_Click);
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // grd
            // 
            resources.ApplyResources(this.grd, "grd");
            this.grd.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXCoord,
            this.colYCoord,
            this.colZCoord,
            this.colFillet});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grd.DefaultCellStyle = dataGridViewCellStyle2;
            this.grd.MultiSelect = false;
            this.grd.Name = "grd";
            this.grd.RowTemplate.Height = 21;
            this.grd.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellLeave);
            this.grd.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grd_CellMouseUp);
            // 
            // colXCoord
            // 
            this.colXCoord.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.NullValue = null;
            this.colXCoord.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colXCoord, "colXCoord");
            this.colXCoord.Name = "colXCoord";
            this.colXCoord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colYCoord
            // 
            this.colYCoord.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colYCoord.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colYCoord, "colYCoord");
            this.colYCoord.Name = "colYCoord";
            this.colYCoord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colZCoord
            // 
            this.colZCoord.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colZCoord.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colZCoord, "colZCoord");
            this.colZCoord.Name = "colZCoord";
            this.colZCoord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFillet
            // 
            this.colFillet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            this.colFillet.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colFillet, "colFillet");
            this.colFillet.Name = "colFillet";
            this.colFillet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_InsertRow,
            this.MenuItem_DeleteRow,
            this.MenuItem_AllDelete});
            this.menuStrip.Name = "menuStrip";
            // 
            // MenuItem_InsertRow
            // 
            resources.ApplyResources(this.MenuItem_InsertRow, "MenuItem_InsertRow");
            this.MenuItem_InsertRow.Name = "MenuItem_InsertRow";
            this.MenuItem_InsertRow.Click += new System.EventHandler(this.MenuItem_InsertRow_Click);
            // 
            // MenuItem_DeleteRow
            // 
            resources.ApplyResources(this.MenuItem_DeleteRow, "MenuItem_DeleteRow");
            this.MenuItem_DeleteRow.Name = "MenuItem_DeleteRow";
            this.MenuItem_DeleteRow.Click += new System.EventHandler(this.MenuItem_DeleteRow_Click);
            // 
            // MenuItem_AllDelete
            // 
            resources.ApplyResources(this.MenuItem_AllDelete, "MenuItem_AllDelete");
            this.MenuItem_AllDelete.Name = "MenuItem_AllDelete";
            this.MenuItem_AllDelete.Click += new System.EventHandler(this.MenuItem_AllDelete_Click);
            // 
            // btnRevision
            // 
            resources.ApplyResources(this.btnRevision, "btnRevision");
            this.btnRevision.Name = "btnRevision";
            this.btnRevision.UseVisualStyleBackColor = true;
            this.btnRevision.Click += new System.EventHandler(this.btnRevision_Click);
            // 
            // btnFileRead
            // 
            resources.ApplyResources(this.btnFileRead, "btnFileRead");
            this.btnFileRead.Name = "btnFileRead";
            this.btnFileRead.UseVisualStyleBackColor = true;
            this.btnFileRead.Click += new System.EventHandler(this.btnFileRead_Click);
            // 
            // btnFileSave
            // 
            resources.ApplyResources(this.btnFileSave, "btnFileSave");
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.UseVisualStyleBackColor = true;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // ofd
            // 
            this.ofd.FileName = "openFileDialog1";
            resources.ApplyResources(this.ofd, "ofd");
            // 
            // sfd
            // 
            this.sfd.CheckFileExists = false;
            resources.ApplyResources(this.sfd, "sfd");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnFileRead);
            this.groupBox2.Controls.Add(this.btnFileSave);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnDrawPoint);
            this.groupBox1.Controls.Add(this.btnMakeList);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rdoPolar);
            this.groupBox3.Controls.Add(this.rdoRectangular);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdoPolar
            // 
            resources.ApplyResources(this.rdoPolar, "rdoPolar");
            this.rdoPolar.Name = "rdoPolar";
            this.rdoPolar.TabStop = true;
            this.rdoPolar.UseVisualStyleBackColor = true;
            // 
            // rdoRectangular
            // 
            resources.ApplyResources(this.rdoRectangular, "rdoRectangular");
            this.rdoRectangular.Name = "rdoRectangular";
            this.rdoRectangular.TabStop = true;
            this.rdoRectangular.UseVisualStyleBackColor = true;
            this.rdoRectangular.CheckedChanged += new System.EventHandler(this.rdoRectangular_CheckedChanged);
            // 
            // lblCoordinate
            // 
            resources.ApplyResources(this.lblCoordinate, "lblCoordinate");
            this.lblCoordinate.Name = "lblCoordinate";
            // 
            // cmbBase
            // 
            resources.ApplyResources(this.cmbBase, "cmbBase");
            this.cmbBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBase.FormattingEnabled = true;
            this.cmbBase.Name = "cmbBase";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnFillet);
            this.groupBox4.Controls.Add(this.txtFillet);
            this.groupBox4.Controls.Add(this.lblFillet);
            this.groupBox4.Controls.Add(this.chkFillet);
            this.groupBox4.Controls.Add(this.rdoSpline);
            this.groupBox4.Controls.Add(this.rdoLine);
            this.groupBox4.Controls.Add(this.rdoNone);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnFillet
            // 
            resources.ApplyResources(this.btnFillet, "btnFillet");
            this.btnFillet.Name = "btnFillet";
            this.btnFillet.UseVisualStyleBackColor = true;
            this.btnFillet.Click += new System.EventHandler(this.btnFillet_Click);
            // 
            // txtFillet
            // 
            resources.ApplyResources(this.txtFillet, "txtFillet");
            this.txtFillet.Name = "txtFillet";
            // 
            // lblFillet
            // 
            resources.ApplyResources(this.lblFillet, "lblFillet");
            this.lblFillet.Name = "lblFillet";
            // 
            // chkFillet
            // 
            resources.ApplyResources(this.chkFillet, "chkFillet");
            this.chkFillet.Name = "chkFillet";
            this.chkFillet.UseVisualStyleBackColor = true;
            this.chkFillet.CheckedChanged += new System.EventHandler(this.chkFillet_CheckedChanged);
            // 
            // rdoSpline
            // 
            resources.ApplyResources(this.rdoSpline, "rdoSpline");
            this.rdoSpline.Name = "rdoSpline";
            this.rdoSpline.TabStop = true;
            this.rdoSpline.UseVisualStyleBackColor = true;
            // 
            // rdoLine
            // 
            resources.ApplyResources(this.rdoLine, "rdoLine");
            this.rdoLine.Name = "rdoLine";
            this.rdoLine.TabStop = true;
            this.rdoLine.UseVisualStyleBackColor = true;
            this.rdoLine.CheckedChanged += new System.EventHandler(this.rdoLine_CheckedChanged);
            // 
            // rdoNone
            // 
            resources.ApplyResources(this.rdoNone, "rdoNone");
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.TabStop = true;
            this.rdoNone.UseVisualStyleBackColor = true;
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // cmbUnit
            // 
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cmbBase);
            this.Controls.Add(this.lblCoordinate);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnRevision);
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnDrawPoint;
        private System.Windows.Forms.Button btnMakeList;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.Button btnRevision;
        private System.Windows.Forms.Button btnFileRead;
        private System.Windows.Forms.Button btnFileSave;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ContextMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_InsertRow;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_DeleteRow;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_AllDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoPolar;
        private System.Windows.Forms.RadioButton rdoRectangular;
        private System.Windows.Forms.Label lblCoordinate;
        private System.Windows.Forms.ComboBox cmbBase;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdoSpline;
        private System.Windows.Forms.RadioButton rdoLine;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.CheckBox chkFillet;
        private System.Windows.Forms.Label lblFillet;
        private System.Windows.Forms.Button btnFillet;
        private System.Windows.Forms.TextBox txtFillet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXCoord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYCoord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZCoord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFillet;
    }
}
