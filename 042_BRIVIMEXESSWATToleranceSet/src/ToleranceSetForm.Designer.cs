namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    partial class ToleranceSetForm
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToleranceSetForm));
            this.ConfName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CreateConf = new System.Windows.Forms.CheckBox();
            this.CreateConfRun = new System.Windows.Forms.Button();
            this.AllDim = new System.Windows.Forms.RadioButton();
            this.SelectDim = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trbInterRate = new System.Windows.Forms.TrackBar();
            this.InterRateText = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.InterRate = new System.Windows.Forms.RadioButton();
            this.MinInter = new System.Windows.Forms.RadioButton();
            this.MaxInter = new System.Windows.Forms.RadioButton();
            this.MidInter = new System.Windows.Forms.RadioButton();
            this.SizeChange = new System.Windows.Forms.Button();
            this.ReturnSize = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ErrorNameBox = new System.Windows.Forms.TextBox();
            this.ChoiceDim = new System.Windows.Forms.Button();
            this.DebugButton = new System.Windows.Forms.Button();
            this.EndButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbInterRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InterRateText)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfName
            // 
            this.ConfName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.ConfName, "ConfName");
            this.ConfName.Name = "ConfName";
            this.ConfName.ReadOnly = true;
            this.ConfName.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CreateConf
            // 
            resources.ApplyResources(this.CreateConf, "CreateConf");
            this.CreateConf.Name = "CreateConf";
            this.CreateConf.TabStop = false;
            this.CreateConf.UseVisualStyleBackColor = true;
            this.CreateConf.CheckedChanged += new System.EventHandler(this.CreateConf_CheckedChanged);
            // 
            // CreateConfRun
            // 
            resources.ApplyResources(this.CreateConfRun, "CreateConfRun");
            this.CreateConfRun.Name = "CreateConfRun";
            this.CreateConfRun.TabStop = false;
            this.CreateConfRun.UseVisualStyleBackColor = true;
            this.CreateConfRun.Click += new System.EventHandler(this.CreateConfRun_Click);
            // 
            // AllDim
            // 
            resources.ApplyResources(this.AllDim, "AllDim");
            this.AllDim.Name = "AllDim";
            this.AllDim.UseVisualStyleBackColor = true;
            this.AllDim.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // SelectDim
            // 
            resources.ApplyResources(this.SelectDim, "SelectDim");
            this.SelectDim.Name = "SelectDim";
            this.SelectDim.UseVisualStyleBackColor = true;
            this.SelectDim.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.trbInterRate);
            this.groupBox1.Controls.Add(this.InterRateText);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.InterRate);
            this.groupBox1.Controls.Add(this.MinInter);
            this.groupBox1.Controls.Add(this.MaxInter);
            this.groupBox1.Controls.Add(this.MidInter);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // trbInterRate
            // 
            resources.ApplyResources(this.trbInterRate, "trbInterRate");
            this.trbInterRate.Maximum = 100;
            this.trbInterRate.Name = "trbInterRate";
            this.trbInterRate.TabStop = false;
            this.trbInterRate.TickFrequency = 25;
            this.trbInterRate.Scroll += new System.EventHandler(this.trbInterRate_Scroll);
            // 
            // InterRateText
            // 
            this.InterRateText.DecimalPlaces = 2;
            resources.ApplyResources(this.InterRateText, "InterRateText");
            this.InterRateText.Name = "InterRateText";
            this.InterRateText.TabStop = false;
            this.InterRateText.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.InterRateText.ValueChanged += new System.EventHandler(this.InterRateText_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // InterRate
            // 
            resources.ApplyResources(this.InterRate, "InterRate");
            this.InterRate.Name = "InterRate";
            this.InterRate.UseVisualStyleBackColor = true;
            this.InterRate.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // MinInter
            // 
            resources.ApplyResources(this.MinInter, "MinInter");
            this.MinInter.Name = "MinInter";
            this.MinInter.UseVisualStyleBackColor = true;
            this.MinInter.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // MaxInter
            // 
            resources.ApplyResources(this.MaxInter, "MaxInter");
            this.MaxInter.Name = "MaxInter";
            this.MaxInter.UseVisualStyleBackColor = true;
            this.MaxInter.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // MidInter
            // 
            resources.ApplyResources(this.MidInter, "MidInter");
            this.MidInter.Name = "MidInter";
            this.MidInter.UseVisualStyleBackColor = true;
            this.MidInter.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // SizeChange
            // 
            resources.ApplyResources(this.SizeChange, "SizeChange");
            this.SizeChange.Name = "SizeChange";
            this.SizeChange.TabStop = false;
            this.SizeChange.UseVisualStyleBackColor = true;
            this.SizeChange.Click += new System.EventHandler(this.SizeChange_Click);
            // 
            // ReturnSize
            // 
            resources.ApplyResources(this.ReturnSize, "ReturnSize");
            this.ReturnSize.Name = "ReturnSize";
            this.ReturnSize.TabStop = false;
            this.ReturnSize.UseVisualStyleBackColor = true;
            this.ReturnSize.Click += new System.EventHandler(this.ReturnSize_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ErrorNameBox);
            this.groupBox2.Controls.Add(this.ChoiceDim);
            this.groupBox2.Controls.Add(this.DebugButton);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ErrorNameBox
            // 
            resources.ApplyResources(this.ErrorNameBox, "ErrorNameBox");
            this.ErrorNameBox.Name = "ErrorNameBox";
            this.ErrorNameBox.ReadOnly = true;
            this.ErrorNameBox.TabStop = false;
            // 
            // ChoiceDim
            // 
            resources.ApplyResources(this.ChoiceDim, "ChoiceDim");
            this.ChoiceDim.Name = "ChoiceDim";
            this.ChoiceDim.TabStop = false;
            this.ChoiceDim.UseVisualStyleBackColor = true;
            this.ChoiceDim.Click += new System.EventHandler(this.ChoiceDim_Click);
            // 
            // DebugButton
            // 
            resources.ApplyResources(this.DebugButton, "DebugButton");
            this.DebugButton.Name = "DebugButton";
            this.DebugButton.TabStop = false;
            this.DebugButton.UseVisualStyleBackColor = true;
            this.DebugButton.Click += new System.EventHandler(this.DebugButton_Click);
            // 
            // EndButton
            // 
            resources.ApplyResources(this.EndButton, "EndButton");
            this.EndButton.Name = "EndButton";
            this.EndButton.TabStop = false;
            this.EndButton.UseVisualStyleBackColor = true;
            this.EndButton.Click += new System.EventHandler(this.EndButton_Click);
            // 
            // ToleranceSetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EndButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ReturnSize);
            this.Controls.Add(this.SizeChange);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SelectDim);
            this.Controls.Add(this.AllDim);
            this.Controls.Add(this.CreateConfRun);
            this.Controls.Add(this.CreateConf);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ConfName);
            this.Name = "ToleranceSetForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ToleranceSetForm_FormClosed);
            this.Load += new System.EventHandler(this.ToleranceSetForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbInterRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InterRateText)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ConfName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CreateConf;
        private System.Windows.Forms.Button CreateConfRun;
        private System.Windows.Forms.RadioButton AllDim;
        private System.Windows.Forms.RadioButton SelectDim;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton InterRate;
        private System.Windows.Forms.RadioButton MinInter;
        private System.Windows.Forms.RadioButton MaxInter;
        private System.Windows.Forms.RadioButton MidInter;
        private System.Windows.Forms.Button SizeChange;
        private System.Windows.Forms.Button ReturnSize;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox ErrorNameBox;
        private System.Windows.Forms.Button ChoiceDim;
        private System.Windows.Forms.Button DebugButton;
        private System.Windows.Forms.Button EndButton;
        private System.Windows.Forms.NumericUpDown InterRateText;
        private System.Windows.Forms.TrackBar trbInterRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

    }
}
