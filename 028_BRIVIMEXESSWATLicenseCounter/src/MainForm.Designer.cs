namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// デザイナーのコントロール生成と配置(位置・大きさ・文字は MainForm.resx)
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.tbxInputPath = new TextBox();
            this.btnInput = new Button();
            this.label2 = new Label();
            this.tbxOutputPath = new TextBox();
            this.btnOutput = new Button();
            this.checkLog = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label12 = new Label();
            this.startDate = new DateTimePicker();
            this.label19 = new Label();
            this.label10 = new Label();
            this.EndDate = new DateTimePicker();
            this.groupBoxShiborikomi = new GroupBox();
            this.checkSun = new CheckBox();
            this.checkMon = new CheckBox();
            this.checkTue = new CheckBox();
            this.checkWed = new CheckBox();
            this.checkThu = new CheckBox();
            this.checkFri = new CheckBox();
            this.checkSat = new CheckBox();
            this.label20 = new Label();
            this.cmbstrH = new ComboBox();
            this.label21 = new Label();
            this.cmbstrM = new ComboBox();
            this.label22 = new Label();
            this.cmbendH = new ComboBox();
            this.label23 = new Label();
            this.cmbendM = new ComboBox();
            this.label24 = new Label();
            this.groupBoxTanni = new GroupBox();
            this.rdbMM = new RadioButton();
            this.rdbDD = new RadioButton();
            this.rdbHH = new RadioButton();
            this.groupBoxKubunn = new GroupBox();
            this.radioFullName = new RadioButton();
            this.radioLogin = new RadioButton();
            this.radioMachine = new RadioButton();
            this.groupBoxLank = new GroupBox();
            this.label17 = new Label();
            this.numRank = new NumericUpDown();
            this.label18 = new Label();
            this.groupBox3 = new GroupBox();
            this.label9 = new Label();
            this.label11 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.label3 = new Label();
            this.numLicSt = new NumericUpDown();
            this.label4 = new Label();
            this.numLicPro = new NumericUpDown();
            this.label5 = new Label();
            this.numLicPrm = new NumericUpDown();
            this.label32 = new Label();
            this.numLicPrmWithSimPro = new NumericUpDown();
            this.label33 = new Label();
            this.numLicPrmWithSimPrm = new NumericUpDown();
            this.tabPage2 = new TabPage();
            this.label13 = new Label();
            this.label14 = new Label();
            this.numLicPDMStdCE = new NumericUpDown();
            this.label15 = new Label();
            this.numLicPDMStdCB = new NumericUpDown();
            this.label16 = new Label();
            this.numLicPDMStdVW = new NumericUpDown();
            this.label25 = new Label();
            this.label26 = new Label();
            this.numLicPDMProCE = new NumericUpDown();
            this.label27 = new Label();
            this.numLicPDMProCEW = new NumericUpDown();
            this.label28 = new Label();
            this.numLicPDMProCB = new NumericUpDown();
            this.label34 = new Label();
            this.numLicPDMProCBW = new NumericUpDown();
            this.label35 = new Label();
            this.numLicPDMProVW = new NumericUpDown();
            this.tabPage3 = new TabPage();
            this.label36 = new Label();
            this.numLicCOMP = new NumericUpDown();
            this.label37 = new Label();
            this.numLicCOMPCK = new NumericUpDown();
            this.label38 = new Label();
            this.numLicCOMPPT = new NumericUpDown();
            this.label39 = new Label();
            this.numLicCOMPPY = new NumericUpDown();
            this.label40 = new Label();
            this.numLicCOMPSY = new NumericUpDown();
            this.label41 = new Label();
            this.numLicCOMPEPSY = new NumericUpDown();
            this.label42 = new Label();
            this.label43 = new Label();
            this.tabPage4 = new TabPage();
            this.label29 = new Label();
            this.numLicSimStd = new NumericUpDown();
            this.label6 = new Label();
            this.numLicSimPro = new NumericUpDown();
            this.label7 = new Label();
            this.numLicSimPrm = new NumericUpDown();
            this.label8 = new Label();
            this.numLicSimFlw = new NumericUpDown();
            this.label30 = new Label();
            this.label31 = new Label();
            this.groupBox4 = new GroupBox();
            this.txtUserGroupFilePath = new TextBox();
            this.btnUsrGrpFile = new Button();
            this.btnVersion = new Button();
            this.btnLanguage = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxShiborikomi.SuspendLayout();
            this.groupBoxTanni.SuspendLayout();
            this.groupBoxKubunn.SuspendLayout();
            this.groupBoxLank.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrmWithSimPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrmWithSimPrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdCE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdVW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCEW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProVW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPCK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPPY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPEPSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimStd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimPrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimFlw)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbxInputPath);
            this.groupBox2.Controls.Add(this.btnInput);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbxOutputPath);
            this.groupBox2.Controls.Add(this.btnOutput);
            this.groupBox2.Controls.Add(this.checkLog);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbxInputPath
            // 
            this.tbxInputPath.BackColor = SystemColors.Window;
            this.tbxInputPath.ReadOnly = true;
            this.tbxInputPath.TabStop = false;
            resources.ApplyResources(this.tbxInputPath, "tbxInputPath");
            this.tbxInputPath.Name = "tbxInputPath";
            // 
            // btnInput
            // 
            resources.ApplyResources(this.btnInput, "btnInput");
            this.btnInput.Name = "btnInput";
            this.btnInput.Click += new EventHandler(this.btnInput_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbxOutputPath
            // 
            this.tbxOutputPath.BackColor = SystemColors.Window;
            this.tbxOutputPath.ReadOnly = true;
            this.tbxOutputPath.TabStop = false;
            resources.ApplyResources(this.tbxOutputPath, "tbxOutputPath");
            this.tbxOutputPath.Name = "tbxOutputPath";
            // 
            // btnOutput
            // 
            resources.ApplyResources(this.btnOutput, "btnOutput");
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Click += new EventHandler(this.btnOutput_Click);
            // 
            // checkLog
            // 
            resources.ApplyResources(this.checkLog, "checkLog");
            this.checkLog.Name = "checkLog";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.startDate);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.EndDate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // startDate
            // 
            this.startDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.startDate, "startDate");
            this.startDate.Name = "startDate";
            this.startDate.CloseUp += new EventHandler(this.dateTimePicker_CloseUp);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // EndDate
            // 
            this.EndDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate, "EndDate");
            this.EndDate.Name = "EndDate";
            this.EndDate.CloseUp += new EventHandler(this.dateTimePicker_CloseUp);
            // 
            // groupBoxShiborikomi
            // 
            this.groupBoxShiborikomi.Controls.Add(this.checkSun);
            this.groupBoxShiborikomi.Controls.Add(this.checkMon);
            this.groupBoxShiborikomi.Controls.Add(this.checkTue);
            this.groupBoxShiborikomi.Controls.Add(this.checkWed);
            this.groupBoxShiborikomi.Controls.Add(this.checkThu);
            this.groupBoxShiborikomi.Controls.Add(this.checkFri);
            this.groupBoxShiborikomi.Controls.Add(this.checkSat);
            this.groupBoxShiborikomi.Controls.Add(this.label20);
            this.groupBoxShiborikomi.Controls.Add(this.cmbstrH);
            this.groupBoxShiborikomi.Controls.Add(this.label21);
            this.groupBoxShiborikomi.Controls.Add(this.cmbstrM);
            this.groupBoxShiborikomi.Controls.Add(this.label22);
            this.groupBoxShiborikomi.Controls.Add(this.cmbendH);
            this.groupBoxShiborikomi.Controls.Add(this.label23);
            this.groupBoxShiborikomi.Controls.Add(this.cmbendM);
            this.groupBoxShiborikomi.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBoxShiborikomi, "groupBoxShiborikomi");
            this.groupBoxShiborikomi.Name = "groupBoxShiborikomi";
            // 
            // checkSun
            // 
            resources.ApplyResources(this.checkSun, "checkSun");
            this.checkSun.Name = "checkSun";
            // 
            // checkMon
            // 
            resources.ApplyResources(this.checkMon, "checkMon");
            this.checkMon.Name = "checkMon";
            // 
            // checkTue
            // 
            resources.ApplyResources(this.checkTue, "checkTue");
            this.checkTue.Name = "checkTue";
            // 
            // checkWed
            // 
            resources.ApplyResources(this.checkWed, "checkWed");
            this.checkWed.Name = "checkWed";
            // 
            // checkThu
            // 
            resources.ApplyResources(this.checkThu, "checkThu");
            this.checkThu.Name = "checkThu";
            // 
            // checkFri
            // 
            resources.ApplyResources(this.checkFri, "checkFri");
            this.checkFri.Name = "checkFri";
            // 
            // checkSat
            // 
            resources.ApplyResources(this.checkSat, "checkSat");
            this.checkSat.Name = "checkSat";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmbstrH
            // 
            this.cmbstrH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbstrH.FormattingEnabled = true;
            this.cmbstrH.Items.AddRange(new object[] {
                resources.GetString("cmbstrH.Items"),
                resources.GetString("cmbstrH.Items1"),
                resources.GetString("cmbstrH.Items2"),
                resources.GetString("cmbstrH.Items3"),
                resources.GetString("cmbstrH.Items4"),
                resources.GetString("cmbstrH.Items5"),
                resources.GetString("cmbstrH.Items6"),
                resources.GetString("cmbstrH.Items7"),
                resources.GetString("cmbstrH.Items8"),
                resources.GetString("cmbstrH.Items9"),
                resources.GetString("cmbstrH.Items10"),
                resources.GetString("cmbstrH.Items11"),
                resources.GetString("cmbstrH.Items12"),
                resources.GetString("cmbstrH.Items13"),
                resources.GetString("cmbstrH.Items14"),
                resources.GetString("cmbstrH.Items15"),
                resources.GetString("cmbstrH.Items16"),
                resources.GetString("cmbstrH.Items17"),
                resources.GetString("cmbstrH.Items18"),
                resources.GetString("cmbstrH.Items19"),
                resources.GetString("cmbstrH.Items20"),
                resources.GetString("cmbstrH.Items21"),
                resources.GetString("cmbstrH.Items22"),
                resources.GetString("cmbstrH.Items23")});
            resources.ApplyResources(this.cmbstrH, "cmbstrH");
            this.cmbstrH.Name = "cmbstrH";
            this.cmbstrH.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbstrH.Validating += new System.ComponentModel.CancelEventHandler(this.cmbH_Validating);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cmbstrM
            // 
            this.cmbstrM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbstrM.FormattingEnabled = true;
            this.cmbstrM.Items.AddRange(new object[] {
                resources.GetString("cmbstrM.Items"),
                resources.GetString("cmbstrM.Items1"),
                resources.GetString("cmbstrM.Items2"),
                resources.GetString("cmbstrM.Items3")});
            resources.ApplyResources(this.cmbstrM, "cmbstrM");
            this.cmbstrM.Name = "cmbstrM";
            this.cmbstrM.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbstrM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbM_Validating);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmbendH
            // 
            this.cmbendH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbendH.FormattingEnabled = true;
            this.cmbendH.Items.AddRange(new object[] {
                resources.GetString("cmbendH.Items"),
                resources.GetString("cmbendH.Items1"),
                resources.GetString("cmbendH.Items2"),
                resources.GetString("cmbendH.Items3"),
                resources.GetString("cmbendH.Items4"),
                resources.GetString("cmbendH.Items5"),
                resources.GetString("cmbendH.Items6"),
                resources.GetString("cmbendH.Items7"),
                resources.GetString("cmbendH.Items8"),
                resources.GetString("cmbendH.Items9"),
                resources.GetString("cmbendH.Items10"),
                resources.GetString("cmbendH.Items11"),
                resources.GetString("cmbendH.Items12"),
                resources.GetString("cmbendH.Items13"),
                resources.GetString("cmbendH.Items14"),
                resources.GetString("cmbendH.Items15"),
                resources.GetString("cmbendH.Items16"),
                resources.GetString("cmbendH.Items17"),
                resources.GetString("cmbendH.Items18"),
                resources.GetString("cmbendH.Items19"),
                resources.GetString("cmbendH.Items20"),
                resources.GetString("cmbendH.Items21"),
                resources.GetString("cmbendH.Items22"),
                resources.GetString("cmbendH.Items23")});
            resources.ApplyResources(this.cmbendH, "cmbendH");
            this.cmbendH.Name = "cmbendH";
            this.cmbendH.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbendH.Validating += new System.ComponentModel.CancelEventHandler(this.cmbH_Validating);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmbendM
            // 
            this.cmbendM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbendM.FormattingEnabled = true;
            this.cmbendM.Items.AddRange(new object[] {
                resources.GetString("cmbendM.Items"),
                resources.GetString("cmbendM.Items1"),
                resources.GetString("cmbendM.Items2"),
                resources.GetString("cmbendM.Items3")});
            resources.ApplyResources(this.cmbendM, "cmbendM");
            this.cmbendM.Name = "cmbendM";
            this.cmbendM.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbendM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbM_Validating);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBoxTanni
            // 
            this.groupBoxTanni.Controls.Add(this.rdbMM);
            this.groupBoxTanni.Controls.Add(this.rdbDD);
            this.groupBoxTanni.Controls.Add(this.rdbHH);
            resources.ApplyResources(this.groupBoxTanni, "groupBoxTanni");
            this.groupBoxTanni.Name = "groupBoxTanni";
            // 
            // rdbMM
            // 
            this.rdbMM.Checked = true;
            this.rdbMM.TabStop = true;
            resources.ApplyResources(this.rdbMM, "rdbMM");
            this.rdbMM.Name = "rdbMM";
            // 
            // rdbDD
            // 
            resources.ApplyResources(this.rdbDD, "rdbDD");
            this.rdbDD.Name = "rdbDD";
            // 
            // rdbHH
            // 
            resources.ApplyResources(this.rdbHH, "rdbHH");
            this.rdbHH.Name = "rdbHH";
            // 
            // groupBoxKubunn
            // 
            this.groupBoxKubunn.Controls.Add(this.radioFullName);
            this.groupBoxKubunn.Controls.Add(this.radioLogin);
            this.groupBoxKubunn.Controls.Add(this.radioMachine);
            resources.ApplyResources(this.groupBoxKubunn, "groupBoxKubunn");
            this.groupBoxKubunn.Name = "groupBoxKubunn";
            // 
            // radioFullName
            // 
            this.radioFullName.Checked = true;
            this.radioFullName.TabStop = true;
            resources.ApplyResources(this.radioFullName, "radioFullName");
            this.radioFullName.Name = "radioFullName";
            // 
            // radioLogin
            // 
            resources.ApplyResources(this.radioLogin, "radioLogin");
            this.radioLogin.Name = "radioLogin";
            // 
            // radioMachine
            // 
            resources.ApplyResources(this.radioMachine, "radioMachine");
            this.radioMachine.Name = "radioMachine";
            // 
            // groupBoxLank
            // 
            this.groupBoxLank.Controls.Add(this.label17);
            this.groupBoxLank.Controls.Add(this.numRank);
            this.groupBoxLank.Controls.Add(this.label18);
            resources.ApplyResources(this.groupBoxLank, "groupBoxLank");
            this.groupBoxLank.Name = "groupBoxLank";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // numRank
            // 
            this.numRank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRank.Value = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(this.numRank, "numRank");
            this.numRank.Name = "numRank";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            // 
            // label9
            // 
            this.label9.BackColor = SystemColors.GrayText;
            this.label9.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            this.label11.BackColor = SystemColors.GrayText;
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.numLicSt);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.numLicPro);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.numLicPrm);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.numLicPrmWithSimPro);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.numLicPrmWithSimPrm);
            this.tabPage1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numLicSt
            // 
            this.numLicSt.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicSt, "numLicSt");
            this.numLicSt.Name = "numLicSt";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numLicPro
            // 
            this.numLicPro.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPro, "numLicPro");
            this.numLicPro.Name = "numLicPro";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numLicPrm
            // 
            this.numLicPrm.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPrm, "numLicPrm");
            this.numLicPrm.Name = "numLicPrm";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // numLicPrmWithSimPro
            // 
            this.numLicPrmWithSimPro.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPrmWithSimPro, "numLicPrmWithSimPro");
            this.numLicPrmWithSimPro.Name = "numLicPrmWithSimPro";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // numLicPrmWithSimPrm
            // 
            this.numLicPrmWithSimPrm.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPrmWithSimPrm, "numLicPrmWithSimPrm");
            this.numLicPrmWithSimPrm.Name = "numLicPrmWithSimPrm";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.numLicPDMStdCE);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.numLicPDMStdCB);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.numLicPDMStdVW);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.numLicPDMProCE);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.numLicPDMProCEW);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.numLicPDMProCB);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.numLicPDMProCBW);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.numLicPDMProVW);
            this.tabPage2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // numLicPDMStdCE
            // 
            this.numLicPDMStdCE.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMStdCE, "numLicPDMStdCE");
            this.numLicPDMStdCE.Name = "numLicPDMStdCE";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // numLicPDMStdCB
            // 
            this.numLicPDMStdCB.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMStdCB, "numLicPDMStdCB");
            this.numLicPDMStdCB.Name = "numLicPDMStdCB";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // numLicPDMStdVW
            // 
            this.numLicPDMStdVW.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMStdVW, "numLicPDMStdVW");
            this.numLicPDMStdVW.Name = "numLicPDMStdVW";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // numLicPDMProCE
            // 
            this.numLicPDMProCE.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMProCE, "numLicPDMProCE");
            this.numLicPDMProCE.Name = "numLicPDMProCE";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // numLicPDMProCEW
            // 
            this.numLicPDMProCEW.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMProCEW, "numLicPDMProCEW");
            this.numLicPDMProCEW.Name = "numLicPDMProCEW";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // numLicPDMProCB
            // 
            this.numLicPDMProCB.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMProCB, "numLicPDMProCB");
            this.numLicPDMProCB.Name = "numLicPDMProCB";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // numLicPDMProCBW
            // 
            this.numLicPDMProCBW.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMProCBW, "numLicPDMProCBW");
            this.numLicPDMProCBW.Name = "numLicPDMProCBW";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // numLicPDMProVW
            // 
            this.numLicPDMProVW.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicPDMProVW, "numLicPDMProVW");
            this.numLicPDMProVW.Name = "numLicPDMProVW";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.numLicCOMP);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.numLicCOMPCK);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.numLicCOMPPT);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.numLicCOMPPY);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.numLicCOMPSY);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.numLicCOMPEPSY);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // numLicCOMP
            // 
            this.numLicCOMP.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMP, "numLicCOMP");
            this.numLicCOMP.Name = "numLicCOMP";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // numLicCOMPCK
            // 
            this.numLicCOMPCK.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMPCK, "numLicCOMPCK");
            this.numLicCOMPCK.Name = "numLicCOMPCK";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // numLicCOMPPT
            // 
            this.numLicCOMPPT.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMPPT, "numLicCOMPPT");
            this.numLicCOMPPT.Name = "numLicCOMPPT";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // numLicCOMPPY
            // 
            this.numLicCOMPPY.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMPPY, "numLicCOMPPY");
            this.numLicCOMPPY.Name = "numLicCOMPPY";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // numLicCOMPSY
            // 
            this.numLicCOMPSY.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMPSY, "numLicCOMPSY");
            this.numLicCOMPSY.Name = "numLicCOMPSY";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // numLicCOMPEPSY
            // 
            this.numLicCOMPEPSY.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicCOMPEPSY, "numLicCOMPEPSY");
            this.numLicCOMPEPSY.Name = "numLicCOMPEPSY";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.numLicSimStd);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.numLicSimPro);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.numLicSimPrm);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.numLicSimFlw);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // numLicSimStd
            // 
            this.numLicSimStd.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicSimStd, "numLicSimStd");
            this.numLicSimStd.Name = "numLicSimStd";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numLicSimPro
            // 
            this.numLicSimPro.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicSimPro, "numLicSimPro");
            this.numLicSimPro.Name = "numLicSimPro";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numLicSimPrm
            // 
            this.numLicSimPrm.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicSimPrm, "numLicSimPrm");
            this.numLicSimPrm.Name = "numLicSimPrm";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // numLicSimFlw
            // 
            this.numLicSimFlw.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            resources.ApplyResources(this.numLicSimFlw, "numLicSimFlw");
            this.numLicSimFlw.Name = "numLicSimFlw";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtUserGroupFilePath);
            this.groupBox4.Controls.Add(this.btnUsrGrpFile);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            // 
            // txtUserGroupFilePath
            // 
            this.txtUserGroupFilePath.BackColor = SystemColors.Window;
            this.txtUserGroupFilePath.ReadOnly = true;
            this.txtUserGroupFilePath.TabStop = false;
            resources.ApplyResources(this.txtUserGroupFilePath, "txtUserGroupFilePath");
            this.txtUserGroupFilePath.Name = "txtUserGroupFilePath";
            this.txtUserGroupFilePath.KeyDown += new KeyEventHandler(this.txtUserGroupFilePath_KeyDown);
            // 
            // btnUsrGrpFile
            // 
            resources.ApplyResources(this.btnUsrGrpFile, "btnUsrGrpFile");
            this.btnUsrGrpFile.Name = "btnUsrGrpFile";
            this.btnUsrGrpFile.Click += new EventHandler(this.btnUsrGrpFile_Click);
            // 
            // btnVersion
            // 
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Click += new EventHandler(this.btnVersion_Click);
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.Click += new EventHandler(this.btnLanguage_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnLanguage);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxLank);
            this.Controls.Add(this.groupBoxKubunn);
            this.Controls.Add(this.groupBoxTanni);
            this.Controls.Add(this.groupBoxShiborikomi);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxShiborikomi.ResumeLayout(false);
            this.groupBoxShiborikomi.PerformLayout();
            this.groupBoxTanni.ResumeLayout(false);
            this.groupBoxTanni.PerformLayout();
            this.groupBoxKubunn.ResumeLayout(false);
            this.groupBoxKubunn.PerformLayout();
            this.groupBoxLank.ResumeLayout(false);
            this.groupBoxLank.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrmWithSimPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPrmWithSimPrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdCE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMStdVW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProCBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicPDMProVW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPCK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPPY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicCOMPEPSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimStd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimPrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicSimFlw)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
