namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    partial class SimilarCopyList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimilarCopyList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chkDraw = new System.Windows.Forms.CheckBox();
            this.grdCopyList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.chkPrefix = new System.Windows.Forms.CheckBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.chkSuffix = new System.Windows.Forms.CheckBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFolder = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtCntAssembly = new System.Windows.Forms.TextBox();
            this.txtCntPart = new System.Windows.Forms.TextBox();
            this.txtCntDrawing = new System.Windows.Forms.TextBox();
            this.txtCntAll = new System.Windows.Forms.TextBox();
            this.chkAllGrid = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkDeleteRef = new System.Windows.Forms.CheckBox();
            this.chkShadow = new System.Windows.Forms.CheckBox();
            this.FileNameReplaceBat = new System.Windows.Forms.Button();
            this.picIconAll = new System.Windows.Forms.PictureBox();
            this.picIconDrawing = new System.Windows.Forms.PictureBox();
            this.picIconPart = new System.Windows.Forms.PictureBox();
            this.picIconAssembly = new System.Windows.Forms.PictureBox();
            this.chkDirKeep = new System.Windows.Forms.CheckBox();
            this.btnReplace = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdCopyList)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconDrawing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAssembly)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDraw
            // 
            resources.ApplyResources(this.chkDraw, "chkDraw");
            this.chkDraw.Name = "chkDraw";
            this.chkDraw.UseVisualStyleBackColor = true;
            this.chkDraw.CheckedChanged += new System.EventHandler(this.chkDraw_CheckedChanged);
            // 
            // grdCopyList
            // 
            resources.ApplyResources(this.grdCopyList, "grdCopyList");
            this.grdCopyList.AllowUserToAddRows = false;
            this.grdCopyList.AllowUserToDeleteRows = false;
            this.grdCopyList.AllowUserToResizeRows = false;
            this.grdCopyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCopyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column17,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16});
            this.grdCopyList.MultiSelect = false;
            this.grdCopyList.Name = "grdCopyList";
            this.grdCopyList.RowHeadersVisible = false;
            this.grdCopyList.RowTemplate.Height = 21;
            this.grdCopyList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCopyList_CellDoubleClick);
            this.grdCopyList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCopyList_CellValueChanged);
            this.grdCopyList.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdCopyList_CurrentCellDirtyStateChanged);
            // 
            // Column1
            // 
            this.Column1.Frozen = true;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.MaxInputLength = 100;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column17
            // 
            resources.ApplyResources(this.Column17, "Column17");
            this.Column17.MaxInputLength = 100;
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column11
            // 
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column12
            // 
            resources.ApplyResources(this.Column12, "Column12");
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column13
            // 
            resources.ApplyResources(this.Column13, "Column13");
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column14
            // 
            resources.ApplyResources(this.Column14, "Column14");
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column15
            // 
            resources.ApplyResources(this.Column15, "Column15");
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column16
            // 
            resources.ApplyResources(this.Column16, "Column16");
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.Name = "txtFolder";
            // 
            // chkPrefix
            // 
            resources.ApplyResources(this.chkPrefix, "chkPrefix");
            this.chkPrefix.Name = "chkPrefix";
            this.chkPrefix.UseVisualStyleBackColor = true;
            this.chkPrefix.CheckedChanged += new System.EventHandler(this.chkPrefix_CheckedChanged);
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Leave += new System.EventHandler(this.txtPrefix_Leave);
            // 
            // chkSuffix
            // 
            resources.ApplyResources(this.chkSuffix, "chkSuffix");
            this.chkSuffix.Name = "chkSuffix";
            this.chkSuffix.UseVisualStyleBackColor = true;
            this.chkSuffix.CheckedChanged += new System.EventHandler(this.chkSuffix_CheckedChanged);
            // 
            // txtSuffix
            // 
            resources.ApplyResources(this.txtSuffix, "txtSuffix");
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Leave += new System.EventHandler(this.txtSuffix_Leave);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFolder
            // 
            resources.ApplyResources(this.btnFolder, "btnFolder");
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // txtCntAssembly
            // 
            resources.ApplyResources(this.txtCntAssembly, "txtCntAssembly");
            this.txtCntAssembly.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCntAssembly.Name = "txtCntAssembly";
            this.txtCntAssembly.ReadOnly = true;
            this.txtCntAssembly.TabStop = false;
            // 
            // txtCntPart
            // 
            resources.ApplyResources(this.txtCntPart, "txtCntPart");
            this.txtCntPart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCntPart.Name = "txtCntPart";
            this.txtCntPart.ReadOnly = true;
            this.txtCntPart.TabStop = false;
            // 
            // txtCntDrawing
            // 
            resources.ApplyResources(this.txtCntDrawing, "txtCntDrawing");
            this.txtCntDrawing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCntDrawing.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCntDrawing.Name = "txtCntDrawing";
            this.txtCntDrawing.ReadOnly = true;
            this.txtCntDrawing.TabStop = false;
            // 
            // txtCntAll
            // 
            resources.ApplyResources(this.txtCntAll, "txtCntAll");
            this.txtCntAll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCntAll.Name = "txtCntAll";
            this.txtCntAll.ReadOnly = true;
            this.txtCntAll.TabStop = false;
            // 
            // chkAllGrid
            // 
            resources.ApplyResources(this.chkAllGrid, "chkAllGrid");
            this.chkAllGrid.Name = "chkAllGrid";
            this.chkAllGrid.TabStop = false;
            this.chkAllGrid.UseVisualStyleBackColor = true;
            this.chkAllGrid.CheckedChanged += new System.EventHandler(this.chkAllGrid_CheckedChanged);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // StatusLabel
            // 
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.Name = "StatusLabel";
            // 
            // chkDeleteRef
            // 
            resources.ApplyResources(this.chkDeleteRef, "chkDeleteRef");
            this.chkDeleteRef.Name = "chkDeleteRef";
            this.chkDeleteRef.UseVisualStyleBackColor = true;
            // 
            // chkShadow
            // 
            resources.ApplyResources(this.chkShadow, "chkShadow");
            this.chkShadow.Name = "chkShadow";
            this.chkShadow.UseVisualStyleBackColor = true;
            // 
            // FileNameReplaceBat
            // 
            resources.ApplyResources(this.FileNameReplaceBat, "FileNameReplaceBat");
            this.FileNameReplaceBat.Name = "FileNameReplaceBat";
            this.FileNameReplaceBat.UseVisualStyleBackColor = true;
            this.FileNameReplaceBat.Click += new System.EventHandler(this.FileNameReplaceBat_Click);
            // 
            // picIconAll
            // 
            resources.ApplyResources(this.picIconAll, "picIconAll");
            this.picIconAll.Image = global::BRIVIMEX.ES.SWAT.SimilarCopy.Properties.Resources.Icon_Folder;
            this.picIconAll.Name = "picIconAll";
            this.picIconAll.TabStop = false;
            // 
            // picIconDrawing
            // 
            resources.ApplyResources(this.picIconDrawing, "picIconDrawing");
            this.picIconDrawing.Image = global::BRIVIMEX.ES.SWAT.SimilarCopy.Properties.Resources.Icon_Drawing;
            this.picIconDrawing.Name = "picIconDrawing";
            this.picIconDrawing.TabStop = false;
            // 
            // picIconPart
            // 
            resources.ApplyResources(this.picIconPart, "picIconPart");
            this.picIconPart.Image = global::BRIVIMEX.ES.SWAT.SimilarCopy.Properties.Resources.Icon_Part;
            this.picIconPart.Name = "picIconPart";
            this.picIconPart.TabStop = false;
            // 
            // picIconAssembly
            // 
            resources.ApplyResources(this.picIconAssembly, "picIconAssembly");
            this.picIconAssembly.Image = global::BRIVIMEX.ES.SWAT.SimilarCopy.Properties.Resources.Icon_Assembly;
            this.picIconAssembly.Name = "picIconAssembly";
            this.picIconAssembly.TabStop = false;
            // 
            // chkDirKeep
            // 
            resources.ApplyResources(this.chkDirKeep, "chkDirKeep");
            this.chkDirKeep.Name = "chkDirKeep";
            this.chkDirKeep.UseVisualStyleBackColor = true;
            this.chkDirKeep.CheckedChanged += new System.EventHandler(this.chkDirKeep_CheckedChanged);
            // 
            // btnReplace
            // 
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // SimilarCopyList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.chkDirKeep);
            this.Controls.Add(this.FileNameReplaceBat);
            this.Controls.Add(this.chkShadow);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.chkDeleteRef);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chkAllGrid);
            this.Controls.Add(this.txtCntAll);
            this.Controls.Add(this.picIconAll);
            this.Controls.Add(this.txtCntDrawing);
            this.Controls.Add(this.picIconDrawing);
            this.Controls.Add(this.txtCntPart);
            this.Controls.Add(this.picIconPart);
            this.Controls.Add(this.txtCntAssembly);
            this.Controls.Add(this.picIconAssembly);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.chkSuffix);
            this.Controls.Add(this.chkPrefix);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.grdCopyList);
            this.Controls.Add(this.chkDraw);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimilarCopyList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SimilarCopyList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdCopyList)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconDrawing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAssembly)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkDraw;
        private System.Windows.Forms.DataGridView grdCopyList;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.CheckBox chkPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.CheckBox chkSuffix;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.PictureBox picIconAssembly;
        private System.Windows.Forms.TextBox txtCntAssembly;
        private System.Windows.Forms.TextBox txtCntPart;
        private System.Windows.Forms.PictureBox picIconPart;
        private System.Windows.Forms.TextBox txtCntDrawing;
        private System.Windows.Forms.PictureBox picIconDrawing;
        private System.Windows.Forms.TextBox txtCntAll;
        private System.Windows.Forms.PictureBox picIconAll;
        private System.Windows.Forms.CheckBox chkAllGrid;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.CheckBox chkDeleteRef;
        private System.Windows.Forms.CheckBox chkShadow;
        private System.Windows.Forms.Button FileNameReplaceBat;
        private System.Windows.Forms.CheckBox chkDirKeep;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
    }
}
