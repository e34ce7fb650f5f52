namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    partial class CreateSketchFillet
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSketchFillet));
            this.filletR = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rdbCorner1 = new System.Windows.Forms.RadioButton();
            this.rdbCorner2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbDrawingLine3 = new System.Windows.Forms.RadioButton();
            this.rdbDrawingLine2 = new System.Windows.Forms.RadioButton();
            this.rdbDrawingLine1 = new System.Windows.Forms.RadioButton();
            this.btnEnd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPointingTanten = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // filletR
            // 
            resources.ApplyResources(this.filletR, "filletR");
            this.filletR.Name = "filletR";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // rdbCorner1
            // 
            resources.ApplyResources(this.rdbCorner1, "rdbCorner1");
            this.rdbCorner1.Checked = true;
            this.rdbCorner1.Name = "rdbCorner1";
            this.rdbCorner1.TabStop = true;
            this.rdbCorner1.UseVisualStyleBackColor = true;
            this.rdbCorner1.CheckedChanged += new System.EventHandler(this.rdbCorner1_CheckedChanged);
            // 
            // rdbCorner2
            // 
            resources.ApplyResources(this.rdbCorner2, "rdbCorner2");
            this.rdbCorner2.Name = "rdbCorner2";
            this.rdbCorner2.UseVisualStyleBackColor = true;
            this.rdbCorner2.CheckedChanged += new System.EventHandler(this.rdbCorner2_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdbDrawingLine3);
            this.groupBox1.Controls.Add(this.rdbDrawingLine2);
            this.groupBox1.Controls.Add(this.rdbDrawingLine1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbDrawingLine3
            // 
            resources.ApplyResources(this.rdbDrawingLine3, "rdbDrawingLine3");
            this.rdbDrawingLine3.Name = "rdbDrawingLine3";
            this.rdbDrawingLine3.TabStop = true;
            this.rdbDrawingLine3.UseVisualStyleBackColor = true;
            // 
            // rdbDrawingLine2
            // 
            resources.ApplyResources(this.rdbDrawingLine2, "rdbDrawingLine2");
            this.rdbDrawingLine2.Name = "rdbDrawingLine2";
            this.rdbDrawingLine2.TabStop = true;
            this.rdbDrawingLine2.UseVisualStyleBackColor = true;
            // 
            // rdbDrawingLine1
            // 
            resources.ApplyResources(this.rdbDrawingLine1, "rdbDrawingLine1");
            this.rdbDrawingLine1.Checked = true;
            this.rdbDrawingLine1.Name = "rdbDrawingLine1";
            this.rdbDrawingLine1.TabStop = true;
            this.rdbDrawingLine1.UseVisualStyleBackColor = true;
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdbCorner2);
            this.groupBox2.Controls.Add(this.rdbCorner1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkPointingTanten
            // 
            resources.ApplyResources(this.chkPointingTanten, "chkPointingTanten");
            this.chkPointingTanten.Name = "chkPointingTanten";
            this.chkPointingTanten.UseVisualStyleBackColor = true;
            this.chkPointingTanten.CheckedChanged += new System.EventHandler(this.chkPointingTanten_CheckedChanged);
            // 
            // CreateSketchFillet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPointingTanten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.filletR);
            this.Controls.Add(this.groupBox2);
            this.Name = "CreateSketchFillet";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CreateSketchFillet_FormClosed);
            this.Load += new System.EventHandler(this.CreateSketchFillet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label filletR;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton rdbCorner1;
        private System.Windows.Forms.RadioButton rdbCorner2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbDrawingLine3;
        private System.Windows.Forms.RadioButton rdbDrawingLine2;
        private System.Windows.Forms.RadioButton rdbDrawingLine1;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkPointingTanten;
    }
}
