using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    public partial class SelectMoveFiles
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Windows Form designer 的支援，
        /// </summary>
        private System.Windows.Forms.Button btnSerch;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDeSelectAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.DataGridView dgvFiles;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoDraw;
        private System.Windows.Forms.RadioButton rdoAssem;
        private System.Windows.Forms.RadioButton rdoModel;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMoveFiles));
            this.btnSerch = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDeSelectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.dgvFiles = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoDraw = new System.Windows.Forms.RadioButton();
            this.rdoAssem = new System.Windows.Forms.RadioButton();
            this.rdoModel = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnRef = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSerch
            // 
            resources.ApplyResources(this.btnSerch, "btnSerch");
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDeSelectAll
            // 
            resources.ApplyResources(this.btnDeSelectAll, "btnDeSelectAll");
            this.btnDeSelectAll.Name = "btnDeSelectAll";
            this.btnDeSelectAll.UseVisualStyleBackColor = true;
            this.btnDeSelectAll.Click += new System.EventHandler(this.btnDeSelectAll_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvFiles, "dgvFiles");
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.Height = 21;
            this.dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFiles.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFiles_CellValueChanged);
            this.dgvFiles.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFiles_CurrentCellDirtyStateChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoDraw);
            this.groupBox1.Controls.Add(this.rdoAssem);
            this.groupBox1.Controls.Add(this.rdoModel);
            this.groupBox1.Controls.Add(this.rdoAll);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoDraw
            // 
            resources.ApplyResources(this.rdoDraw, "rdoDraw");
            this.rdoDraw.Name = "rdoDraw";
            this.rdoDraw.UseVisualStyleBackColor = true;
            this.rdoDraw.CheckedChanged += new System.EventHandler(this.rdoDraw_CheckedChanged);
            // 
            // rdoAssem
            // 
            resources.ApplyResources(this.rdoAssem, "rdoAssem");
            this.rdoAssem.Name = "rdoAssem";
            this.rdoAssem.UseVisualStyleBackColor = true;
            this.rdoAssem.CheckedChanged += new System.EventHandler(this.rdoAssem_CheckedChanged);
            // 
            // rdoModel
            // 
            resources.ApplyResources(this.rdoModel, "rdoModel");
            this.rdoModel.Name = "rdoModel";
            this.rdoModel.UseVisualStyleBackColor = true;
            this.rdoModel.CheckedChanged += new System.EventHandler(this.rdoModel_CheckedChanged);
            // 
            // rdoAll
            // 
            resources.ApplyResources(this.rdoAll, "rdoAll");
            this.rdoAll.Checked = true;
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.TabStop = true;
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // btnRef
            // 
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            // 
            // SelectMoveFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSerch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDeSelectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.dgvFiles);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRef);
            this.Controls.Add(this.txtFilePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectMoveFiles";
            this.Load += new System.EventHandler(this.SelectMoveFiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
