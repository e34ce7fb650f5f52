namespace BRIVIMEX.ES.SWAT.EditSimResultFolder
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
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle checkboxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fileNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle filePathStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle studyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle saveToStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRef = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.ColCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStudy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSaveTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofdTarget = new System.Windows.Forms.OpenFileDialog();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnRefTo = new System.Windows.Forms.Button();
            this.txtCustomPath = new System.Windows.Forms.TextBox();
            this.rbxCustom = new System.Windows.Forms.RadioButton();
            this.rbxDefault = new System.Windows.Forms.RadioButton();
            this.fbdTarget = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnRef);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnRef
            // 
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dgvMain
            // 
            resources.ApplyResources(this.dgvMain, "dgvMain");
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMain.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheckbox,
            this.ColFileName,
            this.ColFilePath,
            this.ColStudy,
            this.ColSaveTo,
            this.ColDefault});
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            rowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMain.RowsDefaultCellStyle = rowsStyle;
            this.dgvMain.RowTemplate.Height = 21;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            this.dgvMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMain_CellValidating);
            // 
            // ColCheckbox
            // 
            checkboxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColCheckbox.DefaultCellStyle = checkboxStyle;
            this.ColCheckbox.Frozen = true;
            resources.ApplyResources(this.ColCheckbox, "ColCheckbox");
            this.ColCheckbox.Name = "ColCheckbox";
            this.ColCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColFileName
            // 
            fileNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColFileName.DefaultCellStyle = fileNameStyle;
            resources.ApplyResources(this.ColFileName, "ColFileName");
            this.ColFileName.Name = "ColFileName";
            this.ColFileName.ReadOnly = true;
            // 
            // ColFilePath
            // 
            filePathStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColFilePath.DefaultCellStyle = filePathStyle;
            resources.ApplyResources(this.ColFilePath, "ColFilePath");
            this.ColFilePath.Name = "ColFilePath";
            this.ColFilePath.ReadOnly = true;
            this.ColFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColStudy
            // 
            studyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColStudy.DefaultCellStyle = studyStyle;
            resources.ApplyResources(this.ColStudy, "ColStudy");
            this.ColStudy.Name = "ColStudy";
            this.ColStudy.ReadOnly = true;
            this.ColStudy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSaveTo
            // 
            saveToStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColSaveTo.DefaultCellStyle = saveToStyle;
            resources.ApplyResources(this.ColSaveTo, "ColSaveTo");
            this.ColSaveTo.Name = "ColSaveTo";
            // 
            // ColDefault
            // 
            this.ColDefault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColDefault.DefaultCellStyle = defaultStyle;
            resources.ApplyResources(this.ColDefault, "ColDefault");
            this.ColDefault.Name = "ColDefault";
            this.ColDefault.ReadOnly = true;
            // 
            // ofdTarget
            // 
            resources.ApplyResources(this.ofdTarget, "ofdTarget");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnSet);
            this.groupBox2.Controls.Add(this.btnRefTo);
            this.groupBox2.Controls.Add(this.txtCustomPath);
            this.groupBox2.Controls.Add(this.rbxCustom);
            this.groupBox2.Controls.Add(this.rbxDefault);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnRefTo
            // 
            resources.ApplyResources(this.btnRefTo, "btnRefTo");
            this.btnRefTo.Name = "btnRefTo";
            this.btnRefTo.UseVisualStyleBackColor = true;
            this.btnRefTo.Click += new System.EventHandler(this.btnRefTo_Click);
            // 
            // txtCustomPath
            // 
            resources.ApplyResources(this.txtCustomPath, "txtCustomPath");
            this.txtCustomPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustomPath.Name = "txtCustomPath";
            this.txtCustomPath.ReadOnly = true;
            this.txtCustomPath.TabStop = false;
            // 
            // rbxCustom
            // 
            resources.ApplyResources(this.rbxCustom, "rbxCustom");
            this.rbxCustom.Name = "rbxCustom";
            this.rbxCustom.UseVisualStyleBackColor = true;
            this.rbxCustom.CheckedChanged += new System.EventHandler(this.rbx_CheckedChanged);
            // 
            // rbxDefault
            // 
            resources.ApplyResources(this.rbxDefault, "rbxDefault");
            this.rbxDefault.Checked = true;
            this.rbxDefault.Name = "rbxDefault";
            this.rbxDefault.TabStop = true;
            this.rbxDefault.UseVisualStyleBackColor = true;
            this.rbxDefault.CheckedChanged += new System.EventHandler(this.rbx_CheckedChanged);
            // 
            // fbdTarget
            // 
            resources.ApplyResources(this.fbdTarget, "fbdTarget");
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.OpenFileDialog ofdTarget;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbxCustom;
        private System.Windows.Forms.RadioButton rbxDefault;
        private System.Windows.Forms.Button btnRefTo;
        private System.Windows.Forms.TextBox txtCustomPath;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.FolderBrowserDialog fbdTarget;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStudy;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSaveTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDefault;
    }
}
