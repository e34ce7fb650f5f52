namespace BRIVIMEX.ES.SWAT.DispDirection
{
    partial class FrmDispDirection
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
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDispDirection));
            this.pnlDisp = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAngleChange = new System.Windows.Forms.ComboBox();
            this.pbxVerticalRightInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoCenterBack = new System.Windows.Forms.PictureBox();
            this.pbxSokoCenter = new System.Windows.Forms.PictureBox();
            this.pbxLeftBackCenter = new System.Windows.Forms.PictureBox();
            this.pbxLeftFrontCenter = new System.Windows.Forms.PictureBox();
            this.pbxRightFrontCenter = new System.Windows.Forms.PictureBox();
            this.pbxRightBackCenter = new System.Windows.Forms.PictureBox();
            this.pbxYaneCenter = new System.Windows.Forms.PictureBox();
            this.pbxVerticalLeftInterval = new System.Windows.Forms.PictureBox();
            this.pbxVerticalCenterFrontInterval = new System.Windows.Forms.PictureBox();
            this.pbxVerticalCenterBackInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoLeftBackInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoLeftFrontInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoRightFrontInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoRightBackInterval = new System.Windows.Forms.PictureBox();
            this.pbxSokoLeft = new System.Windows.Forms.PictureBox();
            this.pbxSokoCenterFront = new System.Windows.Forms.PictureBox();
            this.pbxSokoRight = new System.Windows.Forms.PictureBox();
            this.pbxYaneLeftBackInterval = new System.Windows.Forms.PictureBox();
            this.pbxYaneLeftFrontInterval = new System.Windows.Forms.PictureBox();
            this.pbxYaneRightFrontInterval = new System.Windows.Forms.PictureBox();
            this.pbxYaneRightBackInterval = new System.Windows.Forms.PictureBox();
            this.pbxYaneLeft = new System.Windows.Forms.PictureBox();
            this.pbxYaneCenterFront = new System.Windows.Forms.PictureBox();
            this.pbxYaneRight = new System.Windows.Forms.PictureBox();
            this.pbxYaneCenterBack = new System.Windows.Forms.PictureBox();
            this.pbxAnnounce = new System.Windows.Forms.PictureBox();
            this.pnlDisp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalRightInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenterBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeftBackCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeftFrontCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRightFrontCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRightBackCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalLeftInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalCenterFrontInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalCenterBackInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeftBackInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeftFrontInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRightFrontInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRightBackInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenterFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeftBackInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeftFrontInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRightFrontInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRightBackInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenterFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenterBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAnnounce)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDisp
            // 
            this.pnlDisp.AccessibleDescription = null;
            this.pnlDisp.AccessibleName = null;
            resources.ApplyResources(this.pnlDisp, "pnlDisp");
            this.pnlDisp.BackColor = System.Drawing.Color.White;
            this.pnlDisp.BackgroundImage = null;
            this.pnlDisp.Controls.Add(this.label1);
            this.pnlDisp.Controls.Add(this.cmbAngleChange);
            this.pnlDisp.Controls.Add(this.pbxVerticalRightInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoCenterBack);
            this.pnlDisp.Controls.Add(this.pbxSokoCenter);
            this.pnlDisp.Controls.Add(this.pbxLeftBackCenter);
            this.pnlDisp.Controls.Add(this.pbxLeftFrontCenter);
            this.pnlDisp.Controls.Add(this.pbxRightFrontCenter);
            this.pnlDisp.Controls.Add(this.pbxRightBackCenter);
            this.pnlDisp.Controls.Add(this.pbxYaneCenter);
            this.pnlDisp.Controls.Add(this.pbxVerticalLeftInterval);
            this.pnlDisp.Controls.Add(this.pbxVerticalCenterFrontInterval);
            this.pnlDisp.Controls.Add(this.pbxVerticalCenterBackInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoLeftBackInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoLeftFrontInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoRightFrontInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoRightBackInterval);
            this.pnlDisp.Controls.Add(this.pbxSokoLeft);
            this.pnlDisp.Controls.Add(this.pbxSokoCenterFront);
            this.pnlDisp.Controls.Add(this.pbxSokoRight);
            this.pnlDisp.Controls.Add(this.pbxYaneLeftBackInterval);
            this.pnlDisp.Controls.Add(this.pbxYaneLeftFrontInterval);
            this.pnlDisp.Controls.Add(this.pbxYaneRightFrontInterval);
            this.pnlDisp.Controls.Add(this.pbxYaneRightBackInterval);
            this.pnlDisp.Controls.Add(this.pbxYaneLeft);
            this.pnlDisp.Controls.Add(this.pbxYaneCenterFront);
            this.pnlDisp.Controls.Add(this.pbxYaneRight);
            this.pnlDisp.Controls.Add(this.pbxYaneCenterBack);
            this.pnlDisp.Controls.Add(this.pbxAnnounce);
            this.pnlDisp.Font = null;
            this.pnlDisp.Name = "pnlDisp";
            this.pnlDisp.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDisp_Paint);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cmbAngleChange
            // 
            this.cmbAngleChange.AccessibleDescription = null;
            this.cmbAngleChange.AccessibleName = null;
            resources.ApplyResources(this.cmbAngleChange, "cmbAngleChange");
            this.cmbAngleChange.BackgroundImage = null;
            this.cmbAngleChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAngleChange.Font = null;
            this.cmbAngleChange.FormattingEnabled = true;
            this.cmbAngleChange.Name = "cmbAngleChange";
            this.cmbAngleChange.SelectedIndexChanged += new System.EventHandler(this.cmbAngleChange_SelectedIndexChanged);
            // 
            // pbxVerticalRightInterval
            // 
            this.pbxVerticalRightInterval.AccessibleDescription = null;
            this.pbxVerticalRightInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxVerticalRightInterval, "pbxVerticalRightInterval");
            this.pbxVerticalRightInterval.BackColor = System.Drawing.Color.Red;
            this.pbxVerticalRightInterval.BackgroundImage = null;
            this.pbxVerticalRightInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxVerticalRightInterval.Font = null;
            this.pbxVerticalRightInterval.ImageLocation = null;
            this.pbxVerticalRightInterval.Name = "pbxVerticalRightInterval";
            this.pbxVerticalRightInterval.TabStop = false;
            this.pbxVerticalRightInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxVerticalRightInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxVerticalRightInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoCenterBack
            // 
            this.pbxSokoCenterBack.AccessibleDescription = null;
            this.pbxSokoCenterBack.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoCenterBack, "pbxSokoCenterBack");
            this.pbxSokoCenterBack.BackColor = System.Drawing.Color.Red;
            this.pbxSokoCenterBack.BackgroundImage = null;
            this.pbxSokoCenterBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoCenterBack.Font = null;
            this.pbxSokoCenterBack.ImageLocation = null;
            this.pbxSokoCenterBack.Name = "pbxSokoCenterBack";
            this.pbxSokoCenterBack.TabStop = false;
            this.pbxSokoCenterBack.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoCenterBack.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoCenterBack.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoCenter
            // 
            this.pbxSokoCenter.AccessibleDescription = null;
            this.pbxSokoCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoCenter, "pbxSokoCenter");
            this.pbxSokoCenter.BackColor = System.Drawing.Color.Red;
            this.pbxSokoCenter.BackgroundImage = null;
            this.pbxSokoCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoCenter.Font = null;
            this.pbxSokoCenter.ImageLocation = null;
            this.pbxSokoCenter.Name = "pbxSokoCenter";
            this.pbxSokoCenter.TabStop = false;
            this.pbxSokoCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxLeftBackCenter
            // 
            this.pbxLeftBackCenter.AccessibleDescription = null;
            this.pbxLeftBackCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxLeftBackCenter, "pbxLeftBackCenter");
            this.pbxLeftBackCenter.BackColor = System.Drawing.Color.Red;
            this.pbxLeftBackCenter.BackgroundImage = null;
            this.pbxLeftBackCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxLeftBackCenter.Font = null;
            this.pbxLeftBackCenter.ImageLocation = null;
            this.pbxLeftBackCenter.Name = "pbxLeftBackCenter";
            this.pbxLeftBackCenter.TabStop = false;
            this.pbxLeftBackCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxLeftBackCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxLeftBackCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxLeftFrontCenter
            // 
            this.pbxLeftFrontCenter.AccessibleDescription = null;
            this.pbxLeftFrontCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxLeftFrontCenter, "pbxLeftFrontCenter");
            this.pbxLeftFrontCenter.BackColor = System.Drawing.Color.Red;
            this.pbxLeftFrontCenter.BackgroundImage = null;
            this.pbxLeftFrontCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxLeftFrontCenter.Font = null;
            this.pbxLeftFrontCenter.ImageLocation = null;
            this.pbxLeftFrontCenter.Name = "pbxLeftFrontCenter";
            this.pbxLeftFrontCenter.TabStop = false;
            this.pbxLeftFrontCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxLeftFrontCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxLeftFrontCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxRightFrontCenter
            // 
            this.pbxRightFrontCenter.AccessibleDescription = null;
            this.pbxRightFrontCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxRightFrontCenter, "pbxRightFrontCenter");
            this.pbxRightFrontCenter.BackColor = System.Drawing.Color.Red;
            this.pbxRightFrontCenter.BackgroundImage = null;
            this.pbxRightFrontCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxRightFrontCenter.Font = null;
            this.pbxRightFrontCenter.ImageLocation = null;
            this.pbxRightFrontCenter.Name = "pbxRightFrontCenter";
            this.pbxRightFrontCenter.TabStop = false;
            this.pbxRightFrontCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxRightFrontCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxRightFrontCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxRightBackCenter
            // 
            this.pbxRightBackCenter.AccessibleDescription = null;
            this.pbxRightBackCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxRightBackCenter, "pbxRightBackCenter");
            this.pbxRightBackCenter.BackColor = System.Drawing.Color.Red;
            this.pbxRightBackCenter.BackgroundImage = null;
            this.pbxRightBackCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxRightBackCenter.Font = null;
            this.pbxRightBackCenter.ImageLocation = null;
            this.pbxRightBackCenter.Name = "pbxRightBackCenter";
            this.pbxRightBackCenter.TabStop = false;
            this.pbxRightBackCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxRightBackCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxRightBackCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneCenter
            // 
            this.pbxYaneCenter.AccessibleDescription = null;
            this.pbxYaneCenter.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneCenter, "pbxYaneCenter");
            this.pbxYaneCenter.BackColor = System.Drawing.Color.Red;
            this.pbxYaneCenter.BackgroundImage = null;
            this.pbxYaneCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneCenter.Font = null;
            this.pbxYaneCenter.ImageLocation = null;
            this.pbxYaneCenter.Name = "pbxYaneCenter";
            this.pbxYaneCenter.TabStop = false;
            this.pbxYaneCenter.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneCenter.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneCenter.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxVerticalLeftInterval
            // 
            this.pbxVerticalLeftInterval.AccessibleDescription = null;
            this.pbxVerticalLeftInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxVerticalLeftInterval, "pbxVerticalLeftInterval");
            this.pbxVerticalLeftInterval.BackColor = System.Drawing.Color.Red;
            this.pbxVerticalLeftInterval.BackgroundImage = null;
            this.pbxVerticalLeftInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxVerticalLeftInterval.Font = null;
            this.pbxVerticalLeftInterval.ImageLocation = null;
            this.pbxVerticalLeftInterval.Name = "pbxVerticalLeftInterval";
            this.pbxVerticalLeftInterval.TabStop = false;
            this.pbxVerticalLeftInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxVerticalLeftInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxVerticalLeftInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxVerticalCenterFrontInterval
            // 
            this.pbxVerticalCenterFrontInterval.AccessibleDescription = null;
            this.pbxVerticalCenterFrontInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxVerticalCenterFrontInterval, "pbxVerticalCenterFrontInterval");
            this.pbxVerticalCenterFrontInterval.BackColor = System.Drawing.Color.Red;
            this.pbxVerticalCenterFrontInterval.BackgroundImage = null;
            this.pbxVerticalCenterFrontInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxVerticalCenterFrontInterval.Font = null;
            this.pbxVerticalCenterFrontInterval.ImageLocation = null;
            this.pbxVerticalCenterFrontInterval.Name = "pbxVerticalCenterFrontInterval";
            this.pbxVerticalCenterFrontInterval.TabStop = false;
            this.pbxVerticalCenterFrontInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxVerticalCenterFrontInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxVerticalCenterFrontInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxVerticalCenterBackInterval
            // 
            this.pbxVerticalCenterBackInterval.AccessibleDescription = null;
            this.pbxVerticalCenterBackInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxVerticalCenterBackInterval, "pbxVerticalCenterBackInterval");
            this.pbxVerticalCenterBackInterval.BackColor = System.Drawing.Color.Red;
            this.pbxVerticalCenterBackInterval.BackgroundImage = null;
            this.pbxVerticalCenterBackInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxVerticalCenterBackInterval.Font = null;
            this.pbxVerticalCenterBackInterval.ImageLocation = null;
            this.pbxVerticalCenterBackInterval.Name = "pbxVerticalCenterBackInterval";
            this.pbxVerticalCenterBackInterval.TabStop = false;
            this.pbxVerticalCenterBackInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxVerticalCenterBackInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxVerticalCenterBackInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoLeftBackInterval
            // 
            this.pbxSokoLeftBackInterval.AccessibleDescription = null;
            this.pbxSokoLeftBackInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoLeftBackInterval, "pbxSokoLeftBackInterval");
            this.pbxSokoLeftBackInterval.BackColor = System.Drawing.Color.Red;
            this.pbxSokoLeftBackInterval.BackgroundImage = null;
            this.pbxSokoLeftBackInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoLeftBackInterval.Font = null;
            this.pbxSokoLeftBackInterval.ImageLocation = null;
            this.pbxSokoLeftBackInterval.Name = "pbxSokoLeftBackInterval";
            this.pbxSokoLeftBackInterval.TabStop = false;
            this.pbxSokoLeftBackInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoLeftBackInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoLeftBackInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoLeftFrontInterval
            // 
            this.pbxSokoLeftFrontInterval.AccessibleDescription = null;
            this.pbxSokoLeftFrontInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoLeftFrontInterval, "pbxSokoLeftFrontInterval");
            this.pbxSokoLeftFrontInterval.BackColor = System.Drawing.Color.Red;
            this.pbxSokoLeftFrontInterval.BackgroundImage = null;
            this.pbxSokoLeftFrontInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoLeftFrontInterval.Font = null;
            this.pbxSokoLeftFrontInterval.ImageLocation = null;
            this.pbxSokoLeftFrontInterval.Name = "pbxSokoLeftFrontInterval";
            this.pbxSokoLeftFrontInterval.TabStop = false;
            this.pbxSokoLeftFrontInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoLeftFrontInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoLeftFrontInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoRightFrontInterval
            // 
            this.pbxSokoRightFrontInterval.AccessibleDescription = null;
            this.pbxSokoRightFrontInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoRightFrontInterval, "pbxSokoRightFrontInterval");
            this.pbxSokoRightFrontInterval.BackColor = System.Drawing.Color.Red;
            this.pbxSokoRightFrontInterval.BackgroundImage = null;
            this.pbxSokoRightFrontInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoRightFrontInterval.Font = null;
            this.pbxSokoRightFrontInterval.ImageLocation = null;
            this.pbxSokoRightFrontInterval.Name = "pbxSokoRightFrontInterval";
            this.pbxSokoRightFrontInterval.TabStop = false;
            this.pbxSokoRightFrontInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoRightFrontInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoRightFrontInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoRightBackInterval
            // 
            this.pbxSokoRightBackInterval.AccessibleDescription = null;
            this.pbxSokoRightBackInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoRightBackInterval, "pbxSokoRightBackInterval");
            this.pbxSokoRightBackInterval.BackColor = System.Drawing.Color.Red;
            this.pbxSokoRightBackInterval.BackgroundImage = null;
            this.pbxSokoRightBackInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoRightBackInterval.Font = null;
            this.pbxSokoRightBackInterval.ImageLocation = null;
            this.pbxSokoRightBackInterval.Name = "pbxSokoRightBackInterval";
            this.pbxSokoRightBackInterval.TabStop = false;
            this.pbxSokoRightBackInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoRightBackInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoRightBackInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoLeft
            // 
            this.pbxSokoLeft.AccessibleDescription = null;
            this.pbxSokoLeft.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoLeft, "pbxSokoLeft");
            this.pbxSokoLeft.BackColor = System.Drawing.Color.Red;
            this.pbxSokoLeft.BackgroundImage = null;
            this.pbxSokoLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoLeft.Font = null;
            this.pbxSokoLeft.ImageLocation = null;
            this.pbxSokoLeft.Name = "pbxSokoLeft";
            this.pbxSokoLeft.TabStop = false;
            this.pbxSokoLeft.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoLeft.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoLeft.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoCenterFront
            // 
            this.pbxSokoCenterFront.AccessibleDescription = null;
            this.pbxSokoCenterFront.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoCenterFront, "pbxSokoCenterFront");
            this.pbxSokoCenterFront.BackColor = System.Drawing.Color.Red;
            this.pbxSokoCenterFront.BackgroundImage = null;
            this.pbxSokoCenterFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoCenterFront.Font = null;
            this.pbxSokoCenterFront.ImageLocation = null;
            this.pbxSokoCenterFront.Name = "pbxSokoCenterFront";
            this.pbxSokoCenterFront.TabStop = false;
            this.pbxSokoCenterFront.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoCenterFront.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoCenterFront.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxSokoRight
            // 
            this.pbxSokoRight.AccessibleDescription = null;
            this.pbxSokoRight.AccessibleName = null;
            resources.ApplyResources(this.pbxSokoRight, "pbxSokoRight");
            this.pbxSokoRight.BackColor = System.Drawing.Color.Red;
            this.pbxSokoRight.BackgroundImage = null;
            this.pbxSokoRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSokoRight.Font = null;
            this.pbxSokoRight.ImageLocation = null;
            this.pbxSokoRight.Name = "pbxSokoRight";
            this.pbxSokoRight.TabStop = false;
            this.pbxSokoRight.Click += new System.EventHandler(this.pbx_Click);
            this.pbxSokoRight.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxSokoRight.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneLeftBackInterval
            // 
            this.pbxYaneLeftBackInterval.AccessibleDescription = null;
            this.pbxYaneLeftBackInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneLeftBackInterval, "pbxYaneLeftBackInterval");
            this.pbxYaneLeftBackInterval.BackColor = System.Drawing.Color.Red;
            this.pbxYaneLeftBackInterval.BackgroundImage = null;
            this.pbxYaneLeftBackInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneLeftBackInterval.Font = null;
            this.pbxYaneLeftBackInterval.ImageLocation = null;
            this.pbxYaneLeftBackInterval.Name = "pbxYaneLeftBackInterval";
            this.pbxYaneLeftBackInterval.TabStop = false;
            this.pbxYaneLeftBackInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneLeftBackInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneLeftBackInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneLeftFrontInterval
            // 
            this.pbxYaneLeftFrontInterval.AccessibleDescription = null;
            this.pbxYaneLeftFrontInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneLeftFrontInterval, "pbxYaneLeftFrontInterval");
            this.pbxYaneLeftFrontInterval.BackColor = System.Drawing.Color.Red;
            this.pbxYaneLeftFrontInterval.BackgroundImage = null;
            this.pbxYaneLeftFrontInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneLeftFrontInterval.Font = null;
            this.pbxYaneLeftFrontInterval.ImageLocation = null;
            this.pbxYaneLeftFrontInterval.Name = "pbxYaneLeftFrontInterval";
            this.pbxYaneLeftFrontInterval.TabStop = false;
            this.pbxYaneLeftFrontInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneLeftFrontInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneLeftFrontInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneRightFrontInterval
            // 
            this.pbxYaneRightFrontInterval.AccessibleDescription = null;
            this.pbxYaneRightFrontInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneRightFrontInterval, "pbxYaneRightFrontInterval");
            this.pbxYaneRightFrontInterval.BackColor = System.Drawing.Color.Red;
            this.pbxYaneRightFrontInterval.BackgroundImage = null;
            this.pbxYaneRightFrontInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneRightFrontInterval.Font = null;
            this.pbxYaneRightFrontInterval.ImageLocation = null;
            this.pbxYaneRightFrontInterval.Name = "pbxYaneRightFrontInterval";
            this.pbxYaneRightFrontInterval.TabStop = false;
            this.pbxYaneRightFrontInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneRightFrontInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneRightFrontInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneRightBackInterval
            // 
            this.pbxYaneRightBackInterval.AccessibleDescription = null;
            this.pbxYaneRightBackInterval.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneRightBackInterval, "pbxYaneRightBackInterval");
            this.pbxYaneRightBackInterval.BackColor = System.Drawing.Color.Red;
            this.pbxYaneRightBackInterval.BackgroundImage = null;
            this.pbxYaneRightBackInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneRightBackInterval.Font = null;
            this.pbxYaneRightBackInterval.ImageLocation = null;
            this.pbxYaneRightBackInterval.Name = "pbxYaneRightBackInterval";
            this.pbxYaneRightBackInterval.TabStop = false;
            this.pbxYaneRightBackInterval.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneRightBackInterval.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneRightBackInterval.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneLeft
            // 
            this.pbxYaneLeft.AccessibleDescription = null;
            this.pbxYaneLeft.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneLeft, "pbxYaneLeft");
            this.pbxYaneLeft.BackColor = System.Drawing.Color.Red;
            this.pbxYaneLeft.BackgroundImage = null;
            this.pbxYaneLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneLeft.Font = null;
            this.pbxYaneLeft.ImageLocation = null;
            this.pbxYaneLeft.Name = "pbxYaneLeft";
            this.pbxYaneLeft.TabStop = false;
            this.pbxYaneLeft.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneLeft.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneLeft.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneCenterFront
            // 
            this.pbxYaneCenterFront.AccessibleDescription = null;
            this.pbxYaneCenterFront.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneCenterFront, "pbxYaneCenterFront");
            this.pbxYaneCenterFront.BackColor = System.Drawing.Color.Red;
            this.pbxYaneCenterFront.BackgroundImage = null;
            this.pbxYaneCenterFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneCenterFront.Font = null;
            this.pbxYaneCenterFront.ImageLocation = null;
            this.pbxYaneCenterFront.Name = "pbxYaneCenterFront";
            this.pbxYaneCenterFront.TabStop = false;
            this.pbxYaneCenterFront.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneCenterFront.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneCenterFront.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneRight
            // 
            this.pbxYaneRight.AccessibleDescription = null;
            this.pbxYaneRight.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneRight, "pbxYaneRight");
            this.pbxYaneRight.BackColor = System.Drawing.Color.Red;
            this.pbxYaneRight.BackgroundImage = null;
            this.pbxYaneRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneRight.Font = null;
            this.pbxYaneRight.ImageLocation = null;
            this.pbxYaneRight.Name = "pbxYaneRight";
            this.pbxYaneRight.TabStop = false;
            this.pbxYaneRight.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneRight.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneRight.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxYaneCenterBack
            // 
            this.pbxYaneCenterBack.AccessibleDescription = null;
            this.pbxYaneCenterBack.AccessibleName = null;
            resources.ApplyResources(this.pbxYaneCenterBack, "pbxYaneCenterBack");
            this.pbxYaneCenterBack.BackColor = System.Drawing.Color.Red;
            this.pbxYaneCenterBack.BackgroundImage = null;
            this.pbxYaneCenterBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxYaneCenterBack.Font = null;
            this.pbxYaneCenterBack.ImageLocation = null;
            this.pbxYaneCenterBack.Name = "pbxYaneCenterBack";
            this.pbxYaneCenterBack.TabStop = false;
            this.pbxYaneCenterBack.Click += new System.EventHandler(this.pbx_Click);
            this.pbxYaneCenterBack.MouseEnter += new System.EventHandler(this.pbx_MouseEnter);
            this.pbxYaneCenterBack.MouseLeave += new System.EventHandler(this.pbx_MouseLeave);
            // 
            // pbxAnnounce
            // 
            this.pbxAnnounce.AccessibleDescription = null;
            this.pbxAnnounce.AccessibleName = null;
            resources.ApplyResources(this.pbxAnnounce, "pbxAnnounce");
            this.pbxAnnounce.BackgroundImage = null;
            this.pbxAnnounce.Font = null;
            this.pbxAnnounce.Image = global::BRIVIMEX.ES.SWAT.DispDirection.Properties.Resources.BRIVIMEXIcon;
            this.pbxAnnounce.ImageLocation = null;
            this.pbxAnnounce.Name = "pbxAnnounce";
            this.pbxAnnounce.TabStop = false;
            // 
            // FrmDispDirection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlDisp);
            this.Font = null;
            this.MaximizeBox = false;
            this.Name = "FrmDispDirection";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmDispDirection_Load);
            this.Activated += new System.EventHandler(this.FrmDispDirection_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDispDirection_FormClosed);
            this.pnlDisp.ResumeLayout(false);
            this.pnlDisp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalRightInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenterBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeftBackCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeftFrontCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRightFrontCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRightBackCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalLeftInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalCenterFrontInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerticalCenterBackInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeftBackInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeftFrontInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRightFrontInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRightBackInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoCenterFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSokoRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeftBackInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeftFrontInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRightFrontInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRightBackInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenterFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxYaneCenterBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAnnounce)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion        
        
        private System.Windows.Forms.Panel pnlDisp;        
        private System.Windows.Forms.PictureBox pbxAnnounce;
        private System.Windows.Forms.PictureBox pbxVerticalRightInterval;
        private System.Windows.Forms.PictureBox pbxSokoCenterBack;
        private System.Windows.Forms.PictureBox pbxSokoCenter;
        private System.Windows.Forms.PictureBox pbxLeftBackCenter;        
        private System.Windows.Forms.PictureBox pbxLeftFrontCenter;
        private System.Windows.Forms.PictureBox pbxRightFrontCenter;
        private System.Windows.Forms.PictureBox pbxRightBackCenter;
        private System.Windows.Forms.PictureBox pbxYaneCenter;
        private System.Windows.Forms.PictureBox pbxVerticalLeftInterval;
        private System.Windows.Forms.PictureBox pbxVerticalCenterFrontInterval;
        private System.Windows.Forms.PictureBox pbxVerticalCenterBackInterval;
        private System.Windows.Forms.PictureBox pbxSokoLeftBackInterval;
        private System.Windows.Forms.PictureBox pbxSokoLeftFrontInterval;
        private System.Windows.Forms.PictureBox pbxSokoRightFrontInterval;
        private System.Windows.Forms.PictureBox pbxSokoRightBackInterval;
        private System.Windows.Forms.PictureBox pbxSokoLeft;
        private System.Windows.Forms.PictureBox pbxSokoCenterFront;
        private System.Windows.Forms.PictureBox pbxSokoRight;
        private System.Windows.Forms.PictureBox pbxYaneLeftBackInterval;
        private System.Windows.Forms.PictureBox pbxYaneLeftFrontInterval;
        private System.Windows.Forms.PictureBox pbxYaneRightFrontInterval;
        private System.Windows.Forms.PictureBox pbxYaneRightBackInterval;
        private System.Windows.Forms.PictureBox pbxYaneLeft;
        private System.Windows.Forms.PictureBox pbxYaneCenterFront;
        private System.Windows.Forms.PictureBox pbxYaneRight;
        private System.Windows.Forms.PictureBox pbxYaneCenterBack;
        private System.Windows.Forms.ComboBox cmbAngleChange;
        private System.Windows.Forms.Label label1;
    }
}
