namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    partial class FrmSelectComponent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectComponent));
            this.txt_ViewSelected = new System.Windows.Forms.TextBox();
            this.dgv_Comp = new System.Windows.Forms.DataGridView();
            this.btn_GetProperty = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Comp)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_ViewSelected
            // 
            resources.ApplyResources(this.txt_ViewSelected, "txt_ViewSelected");
            this.txt_ViewSelected.Name = "txt_ViewSelected";
            // 
            // dgv_Comp
            // 
            this.dgv_Comp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgv_Comp, "dgv_Comp");
            this.dgv_Comp.Name = "dgv_Comp";
            this.dgv_Comp.RowHeadersVisible = false;
            this.dgv_Comp.RowTemplate.Height = 21;
            this.dgv_Comp.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Comp_CellMouseClick);
            // 
            // btn_GetProperty
            // 
            resources.ApplyResources(this.btn_GetProperty, "btn_GetProperty");
            this.btn_GetProperty.Name = "btn_GetProperty";
            this.btn_GetProperty.UseVisualStyleBackColor = true;
            this.btn_GetProperty.Click += new System.EventHandler(this.btn_GetProperty_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmSelectComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_GetProperty);
            this.Controls.Add(this.dgv_Comp);
            this.Controls.Add(this.txt_ViewSelected);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectComponent";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectComponent_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectComponent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Comp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_ViewSelected;
        private System.Windows.Forms.DataGridView dgv_Comp;
        private System.Windows.Forms.Button btn_GetProperty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
