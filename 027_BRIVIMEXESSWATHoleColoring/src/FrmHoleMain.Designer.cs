namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    partial class FrmHoleMain
    {
        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.cbAuto = new System.Windows.Forms.CheckBox();
            this.cbRebuild = new System.Windows.Forms.CheckBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnExec = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dsHole = new BRIVIMEX.ES.SWAT.HoleColoring.DsHole();
            this.SuspendLayout();
            // 
            // cbAuto
            // 
            this.cbAuto.Location = new System.Drawing.Point(12, 10);
            this.cbAuto.Name = "cbAuto";
            this.cbAuto.Size = new System.Drawing.Size(276, 22);
            this.cbAuto.Text = "ルール設定後に自動で色付けする";
            // 
            // cbRebuild
            // 
            this.cbRebuild.Location = new System.Drawing.Point(12, 34);
            this.cbRebuild.Name = "cbRebuild";
            this.cbRebuild.Size = new System.Drawing.Size(276, 22);
            this.cbRebuild.Text = "色付け後に再構築する";
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(12, 66);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(90, 26);
            this.btnSetting.Text = "ルール設定";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(105, 66);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(90, 26);
            this.btnExec.Text = "色付け";
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(198, 66);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmHoleMain
            // 
            this.ClientSize = new System.Drawing.Size(300, 102);
            this.Controls.Add(this.cbAuto);
            this.Controls.Add(this.cbRebuild);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHoleMain";
            this.Text = "穴フィーチャー色付け";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHoleMain_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.CheckBox cbAuto;
        internal System.Windows.Forms.CheckBox cbRebuild;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.Button btnClose;
        internal DsHole dsHole;
    }
}
