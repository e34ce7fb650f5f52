namespace BRIVIMEX.ES.SWAT.CreateHeightMap
{
    partial class frmAutoDim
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoDim));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.rbBase = new System.Windows.Forms.RadioButton();
            this.rbTarget = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPartName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblZPos = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.ColCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColViewName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColViewDocPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxFace = new System.Windows.Forms.CheckBox();
            this.cbxFeature = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRun
            // 
            resources.ApplyResources(this.btnRun, "btnRun");
            this.btnRun.Name = "btnRun";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // rbBase
            // 
            resources.ApplyResources(this.rbBase, "rbBase");
            this.rbBase.Name = "rbBase";
            this.rbBase.UseVisualStyleBackColor = true;
            this.rbBase.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // rbTarget
            // 
            resources.ApplyResources(this.rbTarget, "rbTarget");
            this.rbTarget.Name = "rbTarget";
            this.rbTarget.UseVisualStyleBackColor = true;
            this.rbTarget.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblPartName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Controls.Add(this.lblZPos);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblPartName
            // 
            resources.ApplyResources(this.lblPartName, "lblPartName");
            this.lblPartName.Name = "lblPartName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblZPos
            // 
            resources.ApplyResources(this.lblZPos, "lblZPos");
            this.lblZPos.Name = "lblZPos";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dgvMain
            // 
            resources.ApplyResources(this.dgvMain, "dgvMain");
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheckbox,
            this.ColViewName,
            this.ColViewDocPath});
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowTemplate.Height = 21;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            // 
            // ColCheckbox
            // 
            this.ColCheckbox.Frozen = true;
            resources.ApplyResources(this.ColCheckbox, "ColCheckbox");
            this.ColCheckbox.Name = "ColCheckbox";
            this.ColCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColViewName
            // 
            this.ColViewName.Frozen = true;
            resources.ApplyResources(this.ColViewName, "ColViewName");
            this.ColViewName.Name = "ColViewName";
            this.ColViewName.ReadOnly = true;
            // 
            // ColViewDocPath
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ColViewDocPath.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ColViewDocPath, "ColViewDocPath");
            this.ColViewDocPath.Name = "ColViewDocPath";
            this.ColViewDocPath.ReadOnly = true;
            // 
            // cbxFace
            // 
            resources.ApplyResources(this.cbxFace, "cbxFace");
            this.cbxFace.Checked = true;
            this.cbxFace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxFace.Name = "cbxFace";
            this.cbxFace.UseVisualStyleBackColor = true;
            // 
            // cbxFeature
            // 
            resources.ApplyResources(this.cbxFeature, "cbxFeature");
            this.cbxFeature.Checked = true;
            this.cbxFeature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxFeature.Name = "cbxFeature";
            this.cbxFeature.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmAutoDim
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxFeature);
            this.Controls.Add(this.cbxFace);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rbBase);
            this.Controls.Add(this.rbTarget);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoDim";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDimension_FormClosed);
            this.Load += new System.EventHandler(this.frmDimension_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton rbBase;
        private System.Windows.Forms.RadioButton rbTarget;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPartName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblZPos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColViewName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColViewDocPath;
        private System.Windows.Forms.CheckBox cbxFace;
        private System.Windows.Forms.CheckBox cbxFeature;
        private System.Windows.Forms.Label label1;
    }
}
