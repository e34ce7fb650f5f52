namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    partial class FrmFiles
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFiles));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.clmPartNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFilePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNewFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmIsVirtualDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmNowPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNowSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tRFListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsRFBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsRF = new BRIVIMEX.ES.SWAT.RenameFiles.DsRF();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSaveClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTargetPath = new System.Windows.Forms.Label();
            this.btnSetTarget = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.rbNonVirtual = new System.Windows.Forms.RadioButton();
            this.rbVirtual = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.cbSuffix = new System.Windows.Forms.CheckBox();
            this.cbPrefix = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRFListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRFBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRF)).BeginInit();
            this.gbDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPartNameDataGridViewTextBoxColumn,
            this.clmFilePathDataGridViewTextBoxColumn,
            this.clmFileNameDataGridViewTextBoxColumn,
            this.clmNewFileNameDataGridViewTextBoxColumn,
            this.ClmInfo,
            this.clmIsVirtualDataGridViewCheckBoxColumn,
            this.ClmNowPrefix,
            this.ClmNowSuffix});
            this.dgvList.DataSource = this.tRFListBindingSource;
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellEnter);
            this.dgvList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvList_CellFormatting);
            this.dgvList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellLeave);
            this.dgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellValueChanged);
            // 
            // clmPartNameDataGridViewTextBoxColumn
            // 
            this.clmPartNameDataGridViewTextBoxColumn.DataPropertyName = "ClmPartName";
            resources.ApplyResources(this.clmPartNameDataGridViewTextBoxColumn, "clmPartNameDataGridViewTextBoxColumn");
            this.clmPartNameDataGridViewTextBoxColumn.Name = "clmPartNameDataGridViewTextBoxColumn";
            this.clmPartNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clmFilePathDataGridViewTextBoxColumn
            // 
            this.clmFilePathDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmFilePathDataGridViewTextBoxColumn.DataPropertyName = "ClmFilePath";
            resources.ApplyResources(this.clmFilePathDataGridViewTextBoxColumn, "clmFilePathDataGridViewTextBoxColumn");
            this.clmFilePathDataGridViewTextBoxColumn.Name = "clmFilePathDataGridViewTextBoxColumn";
            this.clmFilePathDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clmFileNameDataGridViewTextBoxColumn
            // 
            this.clmFileNameDataGridViewTextBoxColumn.DataPropertyName = "ClmFileName";
            resources.ApplyResources(this.clmFileNameDataGridViewTextBoxColumn, "clmFileNameDataGridViewTextBoxColumn");
            this.clmFileNameDataGridViewTextBoxColumn.Name = "clmFileNameDataGridViewTextBoxColumn";
            this.clmFileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clmNewFileNameDataGridViewTextBoxColumn
            // 
            this.clmNewFileNameDataGridViewTextBoxColumn.DataPropertyName = "ClmNewFileName";
            resources.ApplyResources(this.clmNewFileNameDataGridViewTextBoxColumn, "clmNewFileNameDataGridViewTextBoxColumn");
            this.clmNewFileNameDataGridViewTextBoxColumn.Name = "clmNewFileNameDataGridViewTextBoxColumn";
            this.clmNewFileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ClmInfo
            // 
            this.ClmInfo.DataPropertyName = "ClmInfo";
            resources.ApplyResources(this.ClmInfo, "ClmInfo");
            this.ClmInfo.Name = "ClmInfo";
            // 
            // clmIsVirtualDataGridViewCheckBoxColumn
            // 
            this.clmIsVirtualDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmIsVirtualDataGridViewCheckBoxColumn.DataPropertyName = "ClmIsVirtual";
            resources.ApplyResources(this.clmIsVirtualDataGridViewCheckBoxColumn, "clmIsVirtualDataGridViewCheckBoxColumn");
            this.clmIsVirtualDataGridViewCheckBoxColumn.Name = "clmIsVirtualDataGridViewCheckBoxColumn";
            this.clmIsVirtualDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // ClmNowPrefix
            // 
            this.ClmNowPrefix.DataPropertyName = "ClmNowPrefix";
            resources.ApplyResources(this.ClmNowPrefix, "ClmNowPrefix");
            this.ClmNowPrefix.Name = "ClmNowPrefix";
            // 
            // ClmNowSuffix
            // 
            this.ClmNowSuffix.DataPropertyName = "ClmNowSuffix";
            resources.ApplyResources(this.ClmNowSuffix, "ClmNowSuffix");
            this.ClmNowSuffix.Name = "ClmNowSuffix";
            // 
            // tRFListBindingSource
            // 
            this.tRFListBindingSource.DataMember = "TRFList";
            this.tRFListBindingSource.DataSource = this.dsRFBindingSource;
            // 
            // dsRFBindingSource
            // 
            this.dsRFBindingSource.DataSource = this.dsRF;
            this.dsRFBindingSource.Position = 0;
            // 
            // dsRF
            // 
            this.dsRF.DataSetName = "DsRF";
            this.dsRF.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnRun
            // 
            resources.ApplyResources(this.btnRun, "btnRun");
            this.btnRun.Name = "btnRun";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveClose
            // 
            resources.ApplyResources(this.btnSaveClose, "btnSaveClose");
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTargetPath
            // 
            resources.ApplyResources(this.lblTargetPath, "lblTargetPath");
            this.lblTargetPath.Name = "lblTargetPath";
            // 
            // btnSetTarget
            // 
            resources.ApplyResources(this.btnSetTarget, "btnSetTarget");
            this.btnSetTarget.Name = "btnSetTarget";
            this.btnSetTarget.UseVisualStyleBackColor = true;
            this.btnSetTarget.Click += new System.EventHandler(this.btnSetTarget_Click);
            // 
            // btnCheck
            // 
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // gbDisplay
            // 
            resources.ApplyResources(this.gbDisplay, "gbDisplay");
            this.gbDisplay.Controls.Add(this.rbNonVirtual);
            this.gbDisplay.Controls.Add(this.rbVirtual);
            this.gbDisplay.Controls.Add(this.rbAll);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.TabStop = false;
            // 
            // rbNonVirtual
            // 
            resources.ApplyResources(this.rbNonVirtual, "rbNonVirtual");
            this.rbNonVirtual.Name = "rbNonVirtual";
            this.rbNonVirtual.TabStop = true;
            this.rbNonVirtual.UseVisualStyleBackColor = true;
            this.rbNonVirtual.CheckedChanged += new System.EventHandler(this.rbNonVirtual_CheckedChanged);
            // 
            // rbVirtual
            // 
            resources.ApplyResources(this.rbVirtual, "rbVirtual");
            this.rbVirtual.Name = "rbVirtual";
            this.rbVirtual.TabStop = true;
            this.rbVirtual.UseVisualStyleBackColor = true;
            this.rbVirtual.CheckedChanged += new System.EventHandler(this.rbVirtual_CheckedChanged);
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Name = "rbAll";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // txtSuffix
            // 
            resources.ApplyResources(this.txtSuffix, "txtSuffix");
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Leave += new System.EventHandler(this.txtSuffix_Leave);
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Leave += new System.EventHandler(this.txtPrefix_Leave);
            // 
            // cbSuffix
            // 
            resources.ApplyResources(this.cbSuffix, "cbSuffix");
            this.cbSuffix.Name = "cbSuffix";
            this.cbSuffix.UseVisualStyleBackColor = true;
            this.cbSuffix.CheckedChanged += new System.EventHandler(this.cbSuffix_CheckedChanged);
            // 
            // cbPrefix
            // 
            resources.ApplyResources(this.cbPrefix, "cbPrefix");
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.UseVisualStyleBackColor = true;
            this.cbPrefix.CheckedChanged += new System.EventHandler(this.cbPrefix_CheckedChanged);
            // 
            // FrmFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDisplay);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.cbSuffix);
            this.Controls.Add(this.cbPrefix);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnSetTarget);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblTargetPath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFiles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFiles_FormClosing);
            this.Load += new System.EventHandler(this.FrmFiles_Load);
            this.Shown += new System.EventHandler(this.FrmFiles_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRFListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRFBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRF)).EndInit();
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSetTarget;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.BindingSource tRFListBindingSource;
        private System.Windows.Forms.BindingSource dsRFBindingSource;
        internal System.Windows.Forms.Label lblTargetPath;
        internal DsRF dsRF;
        internal System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.RadioButton rbNonVirtual;
        private System.Windows.Forms.RadioButton rbVirtual;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.CheckBox cbSuffix;
        private System.Windows.Forms.CheckBox cbPrefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPartNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFilePathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNewFileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmIsVirtualDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNowPrefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNowSuffix;
    }
}
