namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    partial class FrmMatchList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMatchList));
            System.Windows.Forms.DataGridViewCellStyle warnCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.openAssmDlg = new System.Windows.Forms.OpenFileDialog();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.txtFnameView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFileNameOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFind = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cbNewPath = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Warn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSaveOpen = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.dgvFindPath = new System.Windows.Forms.DataGridView();
            this.clmCbEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmTxtFindPathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCbFollowDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmCbFirstOnlyDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tFindBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsFindBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsFind = new DsFind();
            this.cbFirstOnly = new System.Windows.Forms.CheckBox();
            this.cbFollow = new System.Windows.Forms.CheckBox();
            this.btnFindAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.DlgRefFld = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSubList = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numDepth = new System.Windows.Forms.NumericUpDown();
            this.cbGetLast = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFindBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFindBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFind)).BeginInit();
            this.ssStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).BeginInit();
            this.SuspendLayout();
            // 
            // openAssmDlg
            // 
            resources.ApplyResources(this.openAssmDlg, "openAssmDlg");
            // 
            // dgvList
            // 
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtFnameView,
            this.txtFileNameOrg,
            this.btnFind,
            this.cbNewPath,
            this.txtFilePath,
            this.Warn,
            this.txtInfo,
            this.txtFname});
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellClick);
            this.dgvList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellLeave);
            this.dgvList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvList_CellPainting);
            this.dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);
            // 
            // txtFnameView
            // 
            resources.ApplyResources(this.txtFnameView, "txtFnameView");
            this.txtFnameView.Name = "txtFnameView";
            this.txtFnameView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtFileNameOrg
            // 
            resources.ApplyResources(this.txtFileNameOrg, "txtFileNameOrg");
            this.txtFileNameOrg.Name = "txtFileNameOrg";
            this.txtFileNameOrg.ReadOnly = true;
            this.txtFileNameOrg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.Name = "btnFind";
            this.btnFind.Text = "実行";
            // 
            // cbNewPath
            // 
            resources.ApplyResources(this.cbNewPath, "cbNewPath");
            this.cbNewPath.Name = "cbNewPath";
            this.cbNewPath.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtFilePath
            // 
            this.txtFilePath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Warn
            // 
            warnCellStyle.ForeColor = System.Drawing.Color.Red;
            this.Warn.DefaultCellStyle = warnCellStyle;
            resources.ApplyResources(this.Warn, "Warn");
            this.Warn.Name = "Warn";
            this.Warn.ReadOnly = true;
            this.Warn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtInfo
            // 
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            // 
            // txtFname
            // 
            resources.ApplyResources(this.txtFname, "txtFname");
            this.txtFname.Name = "txtFname";
            // 
            // btnSaveOpen
            // 
            resources.ApplyResources(this.btnSaveOpen, "btnSaveOpen");
            this.btnSaveOpen.Name = "btnSaveOpen";
            this.btnSaveOpen.UseVisualStyleBackColor = true;
            this.btnSaveOpen.Click += new System.EventHandler(this.btnSaveOpen_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbAll);
            this.groupBox1.Controls.Add(this.dgvFindPath);
            this.groupBox1.Controls.Add(this.cbFirstOnly);
            this.groupBox1.Controls.Add(this.cbFollow);
            this.groupBox1.Controls.Add(this.btnFindAll);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnRef);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbAll
            // 
            resources.ApplyResources(this.cbAll, "cbAll");
            this.cbAll.Name = "cbAll";
            this.cbAll.UseVisualStyleBackColor = true;
            // 
            // dgvFindPath
            // 
            resources.ApplyResources(this.dgvFindPath, "dgvFindPath");
            this.dgvFindPath.AllowUserToAddRows = false;
            this.dgvFindPath.AllowUserToDeleteRows = false;
            this.dgvFindPath.AutoGenerateColumns = false;
            this.dgvFindPath.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFindPath.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCbEnableDataGridViewCheckBoxColumn,
            this.clmTxtFindPathDataGridViewTextBoxColumn,
            this.clmCbFollowDataGridViewCheckBoxColumn,
            this.clmCbFirstOnlyDataGridViewCheckBoxColumn});
            this.dgvFindPath.DataSource = this.tFindBindingSource;
            this.dgvFindPath.MultiSelect = false;
            this.dgvFindPath.Name = "dgvFindPath";
            this.dgvFindPath.RowHeadersVisible = false;
            this.dgvFindPath.RowTemplate.Height = 21;
            this.dgvFindPath.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFindPath.SelectionChanged += new System.EventHandler(this.dgvFindPath_SelectionChanged);
            // 
            // clmCbEnableDataGridViewCheckBoxColumn
            // 
            this.clmCbEnableDataGridViewCheckBoxColumn.DataPropertyName = "ClmCbEnable";
            resources.ApplyResources(this.clmCbEnableDataGridViewCheckBoxColumn, "clmCbEnableDataGridViewCheckBoxColumn");
            this.clmCbEnableDataGridViewCheckBoxColumn.Name = "clmCbEnableDataGridViewCheckBoxColumn";
            this.clmCbEnableDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmTxtFindPathDataGridViewTextBoxColumn
            // 
            this.clmTxtFindPathDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmTxtFindPathDataGridViewTextBoxColumn.DataPropertyName = "ClmTxtFindPath";
            resources.ApplyResources(this.clmTxtFindPathDataGridViewTextBoxColumn, "clmTxtFindPathDataGridViewTextBoxColumn");
            this.clmTxtFindPathDataGridViewTextBoxColumn.Name = "clmTxtFindPathDataGridViewTextBoxColumn";
            this.clmTxtFindPathDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clmCbFollowDataGridViewCheckBoxColumn
            // 
            this.clmCbFollowDataGridViewCheckBoxColumn.DataPropertyName = "ClmCbFollow";
            resources.ApplyResources(this.clmCbFollowDataGridViewCheckBoxColumn, "clmCbFollowDataGridViewCheckBoxColumn");
            this.clmCbFollowDataGridViewCheckBoxColumn.Name = "clmCbFollowDataGridViewCheckBoxColumn";
            this.clmCbFollowDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmCbFirstOnlyDataGridViewCheckBoxColumn
            // 
            this.clmCbFirstOnlyDataGridViewCheckBoxColumn.DataPropertyName = "ClmCbFirstOnly";
            resources.ApplyResources(this.clmCbFirstOnlyDataGridViewCheckBoxColumn, "clmCbFirstOnlyDataGridViewCheckBoxColumn");
            this.clmCbFirstOnlyDataGridViewCheckBoxColumn.Name = "clmCbFirstOnlyDataGridViewCheckBoxColumn";
            // 
            // tFindBindingSource
            // 
            this.tFindBindingSource.DataMember = "TFind";
            this.tFindBindingSource.DataSource = this.dsFindBindingSource;
            // 
            // dsFindBindingSource
            // 
            this.dsFindBindingSource.DataSource = this.dsFind;
            this.dsFindBindingSource.Position = 0;
            // 
            // dsFind
            // 
            this.dsFind.DataSetName = "DsFind";
            this.dsFind.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbFirstOnly
            // 
            resources.ApplyResources(this.cbFirstOnly, "cbFirstOnly");
            this.cbFirstOnly.Name = "cbFirstOnly";
            this.cbFirstOnly.UseVisualStyleBackColor = true;
            // 
            // cbFollow
            // 
            resources.ApplyResources(this.cbFollow, "cbFollow");
            this.cbFollow.Checked = true;
            this.cbFollow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFollow.Name = "cbFollow";
            this.cbFollow.UseVisualStyleBackColor = true;
            // 
            // btnFindAll
            // 
            resources.ApplyResources(this.btnFindAll, "btnFindAll");
            this.btnFindAll.Name = "btnFindAll";
            this.btnFindAll.UseVisualStyleBackColor = true;
            this.btnFindAll.Click += new System.EventHandler(this.btnFindAll_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRef
            // 
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ssStatus
            // 
            resources.ApplyResources(this.ssStatus, "ssStatus");
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMsg});
            this.ssStatus.Name = "ssStatus";
            // 
            // tsslMsg
            // 
            resources.ApplyResources(this.tsslMsg, "tsslMsg");
            this.tsslMsg.Name = "tsslMsg";
            // 
            // DlgRefFld
            // 
            resources.ApplyResources(this.DlgRefFld, "DlgRefFld");
            this.DlgRefFld.HelpRequest += new System.EventHandler(this.DlgRefFld_HelpRequest);
            // 
            // btnSubList
            // 
            resources.ApplyResources(this.btnSubList, "btnSubList");
            this.btnSubList.Name = "btnSubList";
            this.btnSubList.UseVisualStyleBackColor = true;
            this.btnSubList.Click += new System.EventHandler(this.btnSubList_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numDepth
            // 
            resources.ApplyResources(this.numDepth, "numDepth");
            this.numDepth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numDepth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDepth.Name = "numDepth";
            this.numDepth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // cbGetLast
            // 
            resources.ApplyResources(this.cbGetLast, "cbGetLast");
            this.cbGetLast.Name = "cbGetLast";
            this.cbGetLast.UseVisualStyleBackColor = true;
            this.cbGetLast.CheckedChanged += new System.EventHandler(this.cbGetLast_CheckedChanged);
            // 
            // FrmMatchList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbGetLast);
            this.Controls.Add(this.numDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSubList);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSaveOpen);
            this.Controls.Add(this.dgvList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMatchList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMatchList_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFindBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFindBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFind)).EndInit();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog openAssmDlg;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Button btnSaveOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFindAll;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.DataGridView dgvFindPath;
        private System.Windows.Forms.CheckBox cbFirstOnly;
        private System.Windows.Forms.CheckBox cbFollow;
        private System.Windows.Forms.FolderBrowserDialog DlgRefFld;
        private System.Windows.Forms.BindingSource tFindBindingSource;
        private System.Windows.Forms.BindingSource dsFindBindingSource;
        private System.Windows.Forms.ToolStripStatusLabel tsslMsg;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.Button btnSubList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCbEnableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTxtFindPathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCbFollowDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCbFirstOnlyDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFnameView;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFileNameOrg;
        private System.Windows.Forms.DataGridViewButtonColumn btnFind;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbNewPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Warn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFname;
        internal DsFind dsFind;
        internal System.Windows.Forms.CheckBox cbGetLast;
        internal System.Windows.Forms.NumericUpDown numDepth;
    }
}
