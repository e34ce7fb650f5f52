namespace BRIVIMEX.ES.SWAT.LicenseCounter {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Management;
    using System.Resources;
    using System.Runtime;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tbxInputPath = new TextBox();
            this.btnInput = new Button();
            this.tbxOutputPath = new TextBox();
            this.btnOutput = new Button();
            this.checkMon = new CheckBox();
            this.checkTue = new CheckBox();
            this.checkWed = new CheckBox();
            this.checkThu = new CheckBox();
            this.checkFri = new CheckBox();
            this.checkSat = new CheckBox();
            this.checkSun = new CheckBox();
            this.groupBoxTanni = new GroupBox();
            this.rdbHH = new RadioButton();
            this.rdbDD = new RadioButton();
            this.rdbMM = new RadioButton();
            this.groupBoxKubunn = new GroupBox();
            this.radioFullName = new RadioButton();
            this.radioMachine = new RadioButton();
            this.radioLogin = new RadioButton();
            this.groupBoxShiborikomi = new GroupBox();
            this.label24 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.cmbendM = new ComboBox();
            this.cmbstrM = new ComboBox();
            this.cmbendH = new ComboBox();
            this.cmbstrH = new ComboBox();
            this.groupBoxLank = new GroupBox();
            this.label18 = new Label();
            this.label17 = new Label();
            this.numRank = new NumericUpDown();
            this.groupBox1 = new GroupBox();
            this.label12 = new Label();
            this.label10 = new Label();
            this.label19 = new Label();
            this.EndDate = new DateTimePicker();
            this.startDate = new DateTimePicker();
            this.groupBox2 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.checkLog = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.btnLisenceInfo = new Button();
            this.numLicName_1 = new NumericUpDown();
            this.numLicName_6 = new NumericUpDown();
            this.numLicName_5 = new NumericUpDown();
            this.numLicName_4 = new NumericUpDown();
            this.numLicName_3 = new NumericUpDown();
            this.numLicName_2 = new NumericUpDown();
            this.lbl_LicenseName_6 = new Label();
            this.lbl_LicenseName_5 = new Label();
            this.lbl_LicenseName_4 = new Label();
            this.lbl_LicenseName_3 = new Label();
            this.lbl_LicenseName_2 = new Label();
            this.label11 = new Label();
            this.label9 = new Label();
            this.lbl_LicenseName_1 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnVersion = new Button();
            this.btnLanguage = new Button();
            this.txtUserGroupFilePath = new TextBox();
            this.btnUsrGrpFile = new Button();
            this.groupBox4 = new GroupBox();
            this.groupBoxTanni.SuspendLayout();
            this.groupBoxKubunn.SuspendLayout();
            this.groupBoxShiborikomi.SuspendLayout();
            this.groupBoxLank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRank)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_2)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxInputPath
            // 
            this.tbxInputPath.BackColor = SystemColors.Window;
            this.tbxInputPath.ForeColor = SystemColors.WindowText;
            resources.ApplyResources(this.tbxInputPath, "tbxInputPath");
            this.tbxInputPath.Name = "tbxInputPath";
            this.tbxInputPath.ReadOnly = true;
            this.tbxInputPath.TabStop = false;
            // 
            // btnInput
            // 
            resources.ApplyResources(this.btnInput, "btnInput");
            this.btnInput.Name = "btnInput";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new EventHandler(this.btnInput_Click);
            // 
            // tbxOutputPath
            // 
            this.tbxOutputPath.BackColor = SystemColors.Window;
            resources.ApplyResources(this.tbxOutputPath, "tbxOutputPath");
            this.tbxOutputPath.Name = "tbxOutputPath";
            this.tbxOutputPath.ReadOnly = true;
            this.tbxOutputPath.TabStop = false;
            // 
            // btnOutput
            // 
            resources.ApplyResources(this.btnOutput, "btnOutput");
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new EventHandler(this.btnOutput_Click);
            // 
            // checkMon
            // 
            resources.ApplyResources(this.checkMon, "checkMon");
            this.checkMon.Name = "checkMon";
            this.checkMon.UseVisualStyleBackColor = true;
            // 
            // checkTue
            // 
            resources.ApplyResources(this.checkTue, "checkTue");
            this.checkTue.Name = "checkTue";
            this.checkTue.UseVisualStyleBackColor = true;
            // 
            // checkWed
            // 
            resources.ApplyResources(this.checkWed, "checkWed");
            this.checkWed.Name = "checkWed";
            this.checkWed.UseVisualStyleBackColor = true;
            // 
            // checkThu
            // 
            resources.ApplyResources(this.checkThu, "checkThu");
            this.checkThu.Name = "checkThu";
            this.checkThu.UseVisualStyleBackColor = true;
            // 
            // checkFri
            // 
            resources.ApplyResources(this.checkFri, "checkFri");
            this.checkFri.Name = "checkFri";
            this.checkFri.UseVisualStyleBackColor = true;
            // 
            // checkSat
            // 
            resources.ApplyResources(this.checkSat, "checkSat");
            this.checkSat.Name = "checkSat";
            this.checkSat.UseVisualStyleBackColor = true;
            // 
            // checkSun
            // 
            resources.ApplyResources(this.checkSun, "checkSun");
            this.checkSun.Name = "checkSun";
            this.checkSun.UseVisualStyleBackColor = true;
            // 
            // groupBoxTanni
            // 
            this.groupBoxTanni.Controls.Add(this.rdbHH);
            this.groupBoxTanni.Controls.Add(this.rdbDD);
            this.groupBoxTanni.Controls.Add(this.rdbMM);
            resources.ApplyResources(this.groupBoxTanni, "groupBoxTanni");
            this.groupBoxTanni.Name = "groupBoxTanni";
            this.groupBoxTanni.TabStop = false;
            // 
            // rdbHH
            // 
            resources.ApplyResources(this.rdbHH, "rdbHH");
            this.rdbHH.Name = "rdbHH";
            this.rdbHH.UseVisualStyleBackColor = true;
            // 
            // rdbDD
            // 
            resources.ApplyResources(this.rdbDD, "rdbDD");
            this.rdbDD.Name = "rdbDD";
            this.rdbDD.UseVisualStyleBackColor = true;
            // 
            // rdbMM
            // 
            resources.ApplyResources(this.rdbMM, "rdbMM");
            this.rdbMM.Checked = true;
            this.rdbMM.Name = "rdbMM";
            this.rdbMM.TabStop = true;
            this.rdbMM.UseVisualStyleBackColor = true;
            // 
            // groupBoxKubunn
            // 
            this.groupBoxKubunn.Controls.Add(this.radioFullName);
            this.groupBoxKubunn.Controls.Add(this.radioMachine);
            this.groupBoxKubunn.Controls.Add(this.radioLogin);
            resources.ApplyResources(this.groupBoxKubunn, "groupBoxKubunn");
            this.groupBoxKubunn.Name = "groupBoxKubunn";
            this.groupBoxKubunn.TabStop = false;
            // 
            // radioFullName
            // 
            resources.ApplyResources(this.radioFullName, "radioFullName");
            this.radioFullName.Checked = true;
            this.radioFullName.Name = "radioFullName";
            this.radioFullName.TabStop = true;
            this.radioFullName.UseVisualStyleBackColor = true;
            // 
            // radioMachine
            // 
            resources.ApplyResources(this.radioMachine, "radioMachine");
            this.radioMachine.Name = "radioMachine";
            this.radioMachine.UseVisualStyleBackColor = true;
            // 
            // radioLogin
            // 
            resources.ApplyResources(this.radioLogin, "radioLogin");
            this.radioLogin.Name = "radioLogin";
            this.radioLogin.UseVisualStyleBackColor = true;
            // 
            // groupBoxShiborikomi
            // 
            this.groupBoxShiborikomi.Controls.Add(this.label24);
            this.groupBoxShiborikomi.Controls.Add(this.label22);
            this.groupBoxShiborikomi.Controls.Add(this.label23);
            this.groupBoxShiborikomi.Controls.Add(this.label21);
            this.groupBoxShiborikomi.Controls.Add(this.label20);
            this.groupBoxShiborikomi.Controls.Add(this.cmbendM);
            this.groupBoxShiborikomi.Controls.Add(this.cmbstrM);
            this.groupBoxShiborikomi.Controls.Add(this.cmbendH);
            this.groupBoxShiborikomi.Controls.Add(this.cmbstrH);
            this.groupBoxShiborikomi.Controls.Add(this.checkMon);
            this.groupBoxShiborikomi.Controls.Add(this.checkTue);
            this.groupBoxShiborikomi.Controls.Add(this.checkWed);
            this.groupBoxShiborikomi.Controls.Add(this.checkThu);
            this.groupBoxShiborikomi.Controls.Add(this.checkFri);
            this.groupBoxShiborikomi.Controls.Add(this.checkSat);
            this.groupBoxShiborikomi.Controls.Add(this.checkSun);
            resources.ApplyResources(this.groupBoxShiborikomi, "groupBoxShiborikomi");
            this.groupBoxShiborikomi.Name = "groupBoxShiborikomi";
            this.groupBoxShiborikomi.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmbendM
            // 
            this.cmbendM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbendM.FormattingEnabled = true;
            resources.ApplyResources(this.cmbendM, "cmbendM");
            this.cmbendM.Items.AddRange(new object[] {
                resources.GetString("cmbendM.Items"),
                resources.GetString("cmbendM.Items1"),
                resources.GetString("cmbendM.Items2"),
                resources.GetString("cmbendM.Items3")});
            this.cmbendM.Name = "cmbendM";
            this.cmbendM.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbendM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbM_Validating);
            // 
            // cmbstrM
            // 
            this.cmbstrM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbstrM.FormattingEnabled = true;
            resources.ApplyResources(this.cmbstrM, "cmbstrM");
            this.cmbstrM.Items.AddRange(new object[] {
                resources.GetString("cmbstrM.Items"),
                resources.GetString("cmbstrM.Items1"),
                resources.GetString("cmbstrM.Items2"),
                resources.GetString("cmbstrM.Items3")});
            this.cmbstrM.Name = "cmbstrM";
            this.cmbstrM.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbstrM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbM_Validating);
            // 
            // cmbendH
            // 
            this.cmbendH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbendH.FormattingEnabled = true;
            resources.ApplyResources(this.cmbendH, "cmbendH");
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
            this.cmbendH.Name = "cmbendH";
            this.cmbendH.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbendH.Validating += new System.ComponentModel.CancelEventHandler(this.cmbH_Validating);
            // 
            // cmbstrH
            // 
            this.cmbstrH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbstrH.FormattingEnabled = true;
            resources.ApplyResources(this.cmbstrH, "cmbstrH");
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
            this.cmbstrH.Name = "cmbstrH";
            this.cmbstrH.SelectedValueChanged += new EventHandler(this.cmbHM_SelectedValueChanged);
            this.cmbstrH.Validating += new System.ComponentModel.CancelEventHandler(this.cmbH_Validating);
            // 
            // groupBoxLank
            // 
            this.groupBoxLank.Controls.Add(this.label18);
            this.groupBoxLank.Controls.Add(this.label17);
            this.groupBoxLank.Controls.Add(this.numRank);
            resources.ApplyResources(this.groupBoxLank, "groupBoxLank");
            this.groupBoxLank.Name = "groupBoxLank";
            this.groupBoxLank.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // numRank
            // 
            resources.ApplyResources(this.numRank, "numRank");
            this.numRank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRank.Name = "numRank";
            this.numRank.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.EndDate);
            this.groupBox1.Controls.Add(this.startDate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // EndDate
            // 
            this.EndDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate, "EndDate");
            this.EndDate.Name = "EndDate";
            this.EndDate.Value = new DateTime(2012, 7, 26, 0, 0, 0, 0);
            this.EndDate.CloseUp += new EventHandler(this.dateTimePicker_CloseUp);
            // 
            // startDate
            // 
            this.startDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.startDate, "startDate");
            this.startDate.Name = "startDate";
            this.startDate.Value = new DateTime(2012, 7, 26, 0, 0, 0, 0);
            this.startDate.CloseUp += new EventHandler(this.dateTimePicker_CloseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkLog);
            this.groupBox2.Controls.Add(this.btnOutput);
            this.groupBox2.Controls.Add(this.tbxInputPath);
            this.groupBox2.Controls.Add(this.btnInput);
            this.groupBox2.Controls.Add(this.tbxOutputPath);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkLog
            // 
            resources.ApplyResources(this.checkLog, "checkLog");
            this.checkLog.Name = "checkLog";
            this.checkLog.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnLisenceInfo);
            this.groupBox3.Controls.Add(this.numLicName_1);
            this.groupBox3.Controls.Add(this.numLicName_6);
            this.groupBox3.Controls.Add(this.numLicName_5);
            this.groupBox3.Controls.Add(this.numLicName_4);
            this.groupBox3.Controls.Add(this.numLicName_3);
            this.groupBox3.Controls.Add(this.numLicName_2);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_6);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_5);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_4);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_3);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lbl_LicenseName_1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnLisenceInfo
            // 
            resources.ApplyResources(this.btnLisenceInfo, "btnLisenceInfo");
            this.btnLisenceInfo.Name = "btnLisenceInfo";
            this.btnLisenceInfo.UseVisualStyleBackColor = true;
            this.btnLisenceInfo.Click += new EventHandler(this.btnLisenceInfo_Click);
            // 
            // numLicName_1
            // 
            resources.ApplyResources(this.numLicName_1, "numLicName_1");
            this.numLicName_1.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLicName_1.Name = "numLicName_1";
            this.numLicName_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numLicName_6
            // 
            resources.ApplyResources(this.numLicName_6, "numLicName_6");
            this.numLicName_6.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_6.Name = "numLicName_6";
            // 
            // numLicName_5
            // 
            resources.ApplyResources(this.numLicName_5, "numLicName_5");
            this.numLicName_5.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_5.Name = "numLicName_5";
            // 
            // numLicName_4
            // 
            resources.ApplyResources(this.numLicName_4, "numLicName_4");
            this.numLicName_4.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_4.Name = "numLicName_4";
            // 
            // numLicName_3
            // 
            resources.ApplyResources(this.numLicName_3, "numLicName_3");
            this.numLicName_3.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_3.Name = "numLicName_3";
            // 
            // numLicName_2
            // 
            resources.ApplyResources(this.numLicName_2, "numLicName_2");
            this.numLicName_2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numLicName_2.Name = "numLicName_2";
            // 
            // lbl_LicenseName_6
            // 
            this.lbl_LicenseName_6.BackColor = SystemColors.Window;
            this.lbl_LicenseName_6.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_6, "lbl_LicenseName_6");
            this.lbl_LicenseName_6.Name = "lbl_LicenseName_6";
            // 
            // lbl_LicenseName_5
            // 
            this.lbl_LicenseName_5.BackColor = SystemColors.Window;
            this.lbl_LicenseName_5.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_5, "lbl_LicenseName_5");
            this.lbl_LicenseName_5.Name = "lbl_LicenseName_5";
            // 
            // lbl_LicenseName_4
            // 
            this.lbl_LicenseName_4.BackColor = SystemColors.Window;
            this.lbl_LicenseName_4.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_4, "lbl_LicenseName_4");
            this.lbl_LicenseName_4.Name = "lbl_LicenseName_4";
            // 
            // lbl_LicenseName_3
            // 
            this.lbl_LicenseName_3.BackColor = SystemColors.Window;
            this.lbl_LicenseName_3.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_3, "lbl_LicenseName_3");
            this.lbl_LicenseName_3.Name = "lbl_LicenseName_3";
            // 
            // lbl_LicenseName_2
            // 
            this.lbl_LicenseName_2.BackColor = SystemColors.Window;
            this.lbl_LicenseName_2.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_2, "lbl_LicenseName_2");
            this.lbl_LicenseName_2.Name = "lbl_LicenseName_2";
            // 
            // label11
            // 
            this.label11.BackColor = SystemColors.GrayText;
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            this.label9.BackColor = SystemColors.GrayText;
            this.label9.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lbl_LicenseName_1
            // 
            this.lbl_LicenseName_1.BackColor = SystemColors.Window;
            this.lbl_LicenseName_1.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_LicenseName_1, "lbl_LicenseName_1");
            this.lbl_LicenseName_1.Name = "lbl_LicenseName_1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnVersion
            // 
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new EventHandler(this.btnVersion_Click);
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.UseVisualStyleBackColor = true;
            this.btnLanguage.Click += new EventHandler(this.btnLanguage_Click);
            // 
            // txtUserGroupFilePath
            // 
            this.txtUserGroupFilePath.BackColor = SystemColors.Window;
            this.txtUserGroupFilePath.ForeColor = SystemColors.WindowText;
            resources.ApplyResources(this.txtUserGroupFilePath, "txtUserGroupFilePath");
            this.txtUserGroupFilePath.Name = "txtUserGroupFilePath";
            this.txtUserGroupFilePath.ReadOnly = true;
            this.txtUserGroupFilePath.TabStop = false;
            this.txtUserGroupFilePath.KeyDown += new KeyEventHandler(this.txtUserGroupFilePath_KeyDown);
            // 
            // btnUsrGrpFile
            // 
            resources.ApplyResources(this.btnUsrGrpFile, "btnUsrGrpFile");
            this.btnUsrGrpFile.Name = "btnUsrGrpFile";
            this.btnUsrGrpFile.UseVisualStyleBackColor = true;
            this.btnUsrGrpFile.Click += new EventHandler(this.btnUsrGrpFile_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtUserGroupFilePath);
            this.groupBox4.Controls.Add(this.btnUsrGrpFile);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnLanguage);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxLank);
            this.Controls.Add(this.groupBoxShiborikomi);
            this.Controls.Add(this.groupBoxKubunn);
            this.Controls.Add(this.groupBoxTanni);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.groupBoxTanni.ResumeLayout(false);
            this.groupBoxTanni.PerformLayout();
            this.groupBoxKubunn.ResumeLayout(false);
            this.groupBoxKubunn.PerformLayout();
            this.groupBoxShiborikomi.ResumeLayout(false);
            this.groupBoxShiborikomi.PerformLayout();
            this.groupBoxLank.ResumeLayout(false);
            this.groupBoxLank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRank)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLicName_2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private class DateTimeLicenseState {
            private int _mode;
            private Dictionary<string, MainForm.TimePart> _dateList;
            /// <summary>
            /// Returns null, not an exception, for a date key never seen, so callers must check the
            /// result.
            /// </summary>
            internal MainForm.TimePart this[string dateString] {
                get {
                    if (this._dateList.ContainsKey(dateString)) {
                        return this._dateList[dateString];
                    }
                    return null;
                }
            }

            /// <summary>
            /// The mode is passed on unchanged to every TimePart created here.
            /// </summary>
            internal DateTimeLicenseState(int mode) {
                this._mode = mode;
                this._dateList = new Dictionary<string, MainForm.TimePart>();
            }

            /// <summary>
            /// Groups a log record under its first field; the first record for a key creates a
            /// TimePart in this state's mode. logData must hold at least one element.
            /// </summary>
            internal void SetLogData(string[] logData) {
                MainForm.TimePart part = null;
                string key = logData[0];
                if (this._dateList.ContainsKey(key)) {
                    part = this._dateList[key];
                    part.SetLogData(logData);
                    this._dateList[key] = part;
                }
                else {
                    part = new MainForm.TimePart(this._mode);
                    part.SetLogData(logData);
                    this._dateList.Add(key, part);
                }
            }
        }

        private partial class TimePart {
            private int _mode;
            private Dictionary<string, MainForm.LicenseCount> _timeList;
            private MainForm.LicenseCount _preUseLicenseCount = new MainForm.LicenseCount();

            internal TimePart(int mode) {
                this._mode = mode;
                this._timeList = new Dictionary<string, MainForm.LicenseCount>();
            }

            /// <summary>
            /// Returns null for a time key that has no count yet.
            /// </summary>
            internal MainForm.LicenseCount this[string timeString] {
                get {
                    if (this._timeList.ContainsKey(timeString)) {
                        return this._timeList[timeString];
                    }
                    return null;
                }
            }
        }
    }
}
