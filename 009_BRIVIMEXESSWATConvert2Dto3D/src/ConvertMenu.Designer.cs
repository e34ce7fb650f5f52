namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    partial class ConvertMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertMenu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnEditPlane = new System.Windows.Forms.Button();
            this.btnAddPlane = new System.Windows.Forms.Button();
            this.dgvPlane = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpThreeDimension = new System.Windows.Forms.GroupBox();
            this.btnIntersect = new System.Windows.Forms.Button();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.rdoIntersect = new System.Windows.Forms.RadioButton();
            this.rdoCut = new System.Windows.Forms.RadioButton();
            this.rdoAdd = new System.Windows.Forms.RadioButton();
            this.grpSketching = new System.Windows.Forms.GroupBox();
            this.chkSuihei = new System.Windows.Forms.CheckBox();
            this.chkEncyoku = new System.Windows.Forms.CheckBox();
            this.chkSketching = new System.Windows.Forms.CheckBox();
            this.btnComplete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.tslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.rdoMakeRevolve = new System.Windows.Forms.RadioButton();
            this.rdoMakeExtrusion = new System.Windows.Forms.RadioButton();
            this.pnlThreeDimension = new System.Windows.Forms.Panel();
            this.btnReSolid = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlane)).BeginInit();
            this.grpThreeDimension.SuspendLayout();
            this.grpSketching.SuspendLayout();
            this.stsStrip.SuspendLayout();
            this.grpShape.SuspendLayout();
            this.pnlThreeDimension.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnEditPlane);
            this.groupBox1.Controls.Add(this.btnAddPlane);
            this.groupBox1.Controls.Add(this.dgvPlane);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnEditPlane
            // 
            resources.ApplyResources(this.btnEditPlane, "btnEditPlane");
            this.btnEditPlane.Name = "btnEditPlane";
            this.btnEditPlane.UseVisualStyleBackColor = true;
            this.btnEditPlane.Click += new System.EventHandler(this.btnEditPlane_Click);
            // 
            // btnAddPlane
            // 
            resources.ApplyResources(this.btnAddPlane, "btnAddPlane");
            this.btnAddPlane.Name = "btnAddPlane";
            this.btnAddPlane.UseVisualStyleBackColor = true;
            this.btnAddPlane.Click += new System.EventHandler(this.btnAddPlane_Click);
            // 
            // dgvPlane
            // 
            resources.ApplyResources(this.dgvPlane, "dgvPlane");
            this.dgvPlane.AllowUserToAddRows = false;
            this.dgvPlane.AllowUserToDeleteRows = false;
            this.dgvPlane.ColumnHeadersVisible = false;
            this.dgvPlane.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvPlane.MultiSelect = false;
            this.dgvPlane.Name = "dgvPlane";
            this.dgvPlane.ReadOnly = true;
            this.dgvPlane.RowHeadersVisible = false;
            this.dgvPlane.RowTemplate.Height = 21;
            this.dgvPlane.RowTemplate.ReadOnly = true;
            this.dgvPlane.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPlane.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPlane.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPlane_CellClick);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpThreeDimension
            // 
            resources.ApplyResources(this.grpThreeDimension, "grpThreeDimension");
            this.grpThreeDimension.Controls.Add(this.btnIntersect);
            this.grpThreeDimension.Controls.Add(this.btnCut);
            this.grpThreeDimension.Controls.Add(this.btnAdd);
            this.grpThreeDimension.Controls.Add(this.rdoIntersect);
            this.grpThreeDimension.Controls.Add(this.rdoCut);
            this.grpThreeDimension.Controls.Add(this.rdoAdd);
            this.grpThreeDimension.Name = "grpThreeDimension";
            this.grpThreeDimension.TabStop = false;
            // 
            // btnIntersect
            // 
            resources.ApplyResources(this.btnIntersect, "btnIntersect");
            this.btnIntersect.Name = "btnIntersect";
            this.btnIntersect.UseVisualStyleBackColor = true;
            this.btnIntersect.Click += new System.EventHandler(this.btnThreeDimension_Click);
            // 
            // btnCut
            // 
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.Name = "btnCut";
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.btnThreeDimension_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnThreeDimension_Click);
            // 
            // rdoIntersect
            // 
            resources.ApplyResources(this.rdoIntersect, "rdoIntersect");
            this.rdoIntersect.Name = "rdoIntersect";
            this.rdoIntersect.TabStop = true;
            this.rdoIntersect.UseVisualStyleBackColor = true;
            // 
            // rdoCut
            // 
            resources.ApplyResources(this.rdoCut, "rdoCut");
            this.rdoCut.Name = "rdoCut";
            this.rdoCut.TabStop = true;
            this.rdoCut.UseVisualStyleBackColor = true;
            // 
            // rdoAdd
            // 
            resources.ApplyResources(this.rdoAdd, "rdoAdd");
            this.rdoAdd.Checked = true;
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.TabStop = true;
            this.rdoAdd.UseVisualStyleBackColor = true;
            // 
            // grpSketching
            // 
            resources.ApplyResources(this.grpSketching, "grpSketching");
            this.grpSketching.Controls.Add(this.chkSuihei);
            this.grpSketching.Controls.Add(this.chkEncyoku);
            this.grpSketching.Controls.Add(this.chkSketching);
            this.grpSketching.Name = "grpSketching";
            this.grpSketching.TabStop = false;
            // 
            // chkSuihei
            // 
            resources.ApplyResources(this.chkSuihei, "chkSuihei");
            this.chkSuihei.Name = "chkSuihei";
            this.chkSuihei.UseVisualStyleBackColor = true;
            this.chkSuihei.CheckedChanged += new System.EventHandler(this.chkSuihei_CheckedChanged);
            // 
            // chkEncyoku
            // 
            resources.ApplyResources(this.chkEncyoku, "chkEncyoku");
            this.chkEncyoku.Name = "chkEncyoku";
            this.chkEncyoku.UseVisualStyleBackColor = true;
            this.chkEncyoku.CheckedChanged += new System.EventHandler(this.chkEncyoku_CheckedChanged);
            // 
            // chkSketching
            // 
            resources.ApplyResources(this.chkSketching, "chkSketching");
            this.chkSketching.Name = "chkSketching";
            this.chkSketching.UseVisualStyleBackColor = true;
            this.chkSketching.CheckedChanged += new System.EventHandler(this.chkSketching_CheckedChanged);
            // 
            // btnComplete
            // 
            resources.ApplyResources(this.btnComplete, "btnComplete");
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // stsStrip
            // 
            resources.ApplyResources(this.stsStrip, "stsStrip");
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMessage});
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.SizingGrip = false;
            // 
            // tslMessage
            // 
            resources.ApplyResources(this.tslMessage, "tslMessage");
            this.tslMessage.Name = "tslMessage";
            // 
            // grpShape
            // 
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.Controls.Add(this.rdoMakeRevolve);
            this.grpShape.Controls.Add(this.rdoMakeExtrusion);
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // rdoMakeRevolve
            // 
            resources.ApplyResources(this.rdoMakeRevolve, "rdoMakeRevolve");
            this.rdoMakeRevolve.Name = "rdoMakeRevolve";
            this.rdoMakeRevolve.TabStop = true;
            this.rdoMakeRevolve.UseVisualStyleBackColor = true;
            // 
            // rdoMakeExtrusion
            // 
            resources.ApplyResources(this.rdoMakeExtrusion, "rdoMakeExtrusion");
            this.rdoMakeExtrusion.Name = "rdoMakeExtrusion";
            this.rdoMakeExtrusion.TabStop = true;
            this.rdoMakeExtrusion.UseVisualStyleBackColor = true;
            // 
            // pnlThreeDimension
            // 
            resources.ApplyResources(this.pnlThreeDimension, "pnlThreeDimension");
            this.pnlThreeDimension.Controls.Add(this.grpShape);
            this.pnlThreeDimension.Controls.Add(this.grpThreeDimension);
            this.pnlThreeDimension.Name = "pnlThreeDimension";
            // 
            // btnReSolid
            // 
            resources.ApplyResources(this.btnReSolid, "btnReSolid");
            this.btnReSolid.Name = "btnReSolid";
            this.btnReSolid.UseVisualStyleBackColor = true;
            this.btnReSolid.Click += new System.EventHandler(this.btnReSolid_Click);
            // 
            // ConvertMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReSolid);
            this.Controls.Add(this.pnlThreeDimension);
            this.Controls.Add(this.stsStrip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnComplete);
            this.Controls.Add(this.grpSketching);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertMenu";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvertMenu_FormClosed);
            this.Load += new System.EventHandler(this.ConvertMenu_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlane)).EndInit();
            this.grpThreeDimension.ResumeLayout(false);
            this.grpSketching.ResumeLayout(false);
            this.grpSketching.PerformLayout();
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            this.pnlThreeDimension.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvPlane;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.GroupBox grpThreeDimension;
        private System.Windows.Forms.GroupBox grpSketching;
        private System.Windows.Forms.CheckBox chkSketching;
        private System.Windows.Forms.Button btnAddPlane;
        private System.Windows.Forms.RadioButton rdoIntersect;
        private System.Windows.Forms.RadioButton rdoCut;
        private System.Windows.Forms.RadioButton rdoAdd;
        private System.Windows.Forms.Button btnComplete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.StatusStrip stsStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslMessage;
        private System.Windows.Forms.Button btnEditPlane;
        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.RadioButton rdoMakeRevolve;
        private System.Windows.Forms.RadioButton rdoMakeExtrusion;
        private System.Windows.Forms.Button btnIntersect;
        private System.Windows.Forms.Button btnCut;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel pnlThreeDimension;
        private System.Windows.Forms.CheckBox chkSuihei;
        private System.Windows.Forms.CheckBox chkEncyoku;
        private System.Windows.Forms.Button btnReSolid;
    }
}
