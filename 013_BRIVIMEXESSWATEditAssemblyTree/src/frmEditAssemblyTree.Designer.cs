namespace BRIVIMEX.ES.SWAT.EditAssemblyTree
{
    partial class frmEditAssemblyTree
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAssemblyTree));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkOption1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbSelect2 = new System.Windows.Forms.RadioButton();
            this.rdbSelect1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbDecending = new System.Windows.Forms.RadioButton();
            this.rdbAscending = new System.Windows.Forms.RadioButton();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkOption1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkOption1
            // 
            resources.ApplyResources(this.chkOption1, "chkOption1");
            this.chkOption1.Name = "chkOption1";
            this.chkOption1.UseVisualStyleBackColor = true;
            this.chkOption1.CheckedChanged += new System.EventHandler(this.chkOption1_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdbSelect2);
            this.groupBox2.Controls.Add(this.rdbSelect1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdbSelect2
            // 
            resources.ApplyResources(this.rdbSelect2, "rdbSelect2");
            this.rdbSelect2.Name = "rdbSelect2";
            this.rdbSelect2.UseVisualStyleBackColor = true;
            // 
            // rdbSelect1
            // 
            resources.ApplyResources(this.rdbSelect1, "rdbSelect1");
            this.rdbSelect1.Checked = true;
            this.rdbSelect1.Name = "rdbSelect1";
            this.rdbSelect1.TabStop = true;
            this.rdbSelect1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rdbDecending);
            this.groupBox3.Controls.Add(this.rdbAscending);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdbDecending
            // 
            resources.ApplyResources(this.rdbDecending, "rdbDecending");
            this.rdbDecending.Name = "rdbDecending";
            this.rdbDecending.UseVisualStyleBackColor = true;
            // 
            // rdbAscending
            // 
            resources.ApplyResources(this.rdbAscending, "rdbAscending");
            this.rdbAscending.Checked = true;
            this.rdbAscending.Name = "rdbAscending";
            this.rdbAscending.TabStop = true;
            this.rdbAscending.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRun
            // 
            resources.ApplyResources(this.btnRun, "btnRun");
            this.btnRun.Name = "btnRun";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // frmEditAssemblyTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmEditAssemblyTree";
            this.ShowIcon = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdbSelect1;
        private System.Windows.Forms.RadioButton rdbSelect2;
        private System.Windows.Forms.CheckBox chkOption1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbAscending;
        private System.Windows.Forms.RadioButton rdbDecending;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRun;
    }
}
