/*
 * Turns a license-manager debug log into Excel and CSV reports of license use for up to six
 * configured features. The OK handler checks the input and loads the feature settings from
 * FNLManager.ini in the command folder. It then copies the log there and runs a fixed chain of
 * steps. BaseTask parses and pairs check-out and check-in events into snList and LicenseArr, and
 * outExcelMain writes them to the new workbook whose path SaveNewExcel stores in outPath. The
 * steps share state through these fields, so each one runs only after the one before it has
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using BRIVIMEX.ES.SWAT.Common;
using DataTable = System.Data.DataTable;
using Application = Microsoft.Office.Interop.Excel.Application;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Win32 INI read call: copies the value of lpKeyName in section lpAppName of lpFileName
        /// into the buffer, or lpDefault when the key is absent, and returns the number of
        /// characters copied.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        /// <summary>
        /// Win32 INI write call: stores lpString under the given key and section of the file,
        /// creating the section and key when they are absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        private const MidpointRounding MidR = MidpointRounding.AwayFromZero;
        /// <summary>
        /// Registry subkey and value name under which the lmgrd log file path is recorded.
        /// </summary>
        private const string LOG_REG_SUBKEY_NAME = "SOFTWARE\\FLEXlm License Manager\\SolidWorks SolidNetWork License Manager";
        private const string LOG_REG_KEY_NAME = "lmgrd_log_file";
        private const string TIMESTAMP = "TIMESTAMP";
        /// <summary>
        /// These colon-suffixed markers are searched as substrings both in raw log lines and in the
        /// records built by checkLinePattern, which carry them as a comma-separated field of their
        /// own.
        /// </summary>
        private const string OUT = "OUT:";
        private const string IN = "IN:";
        private const string DENIED = "DENIED:";
        private const int EXCEL_MAX_ROW = 65535;
        /// <summary>
        /// Records that survive LCounter in BaseTask, one per check-out or check-in, in log order;
        /// its count sets the number of rows in LicenseArr.
        /// </summary>
        private List<string> snList = new List<string>();
        private MainForm.LicCounter LC;
        /// <summary>
        /// Full path of the .xlsx chosen by SaveNewExcel; outExcelMain and the later steps in
        /// btnOK_Click work on this file.
        /// </summary>
        private string outPath;
        /// <summary>
        /// Command folder from AppFolder; it holds FNLManager.ini and the working copy of the input
        /// log.
        /// </summary>
        private string modulePath = string.Empty;
        /// <summary>
        /// Six feature slots that checkLinePattern matches against log lines; btnOK_Click refuses
        /// to run when every LicenseName is empty.
        /// </summary>
        private MainForm.LicInfo[] LInfo = new MainForm.LicInfo[6];
        /// <summary>
        /// Becomes true only at the end of the constructor, so it stays false while the constructor
        /// reads the ini file.
        /// </summary>
        private bool initFlg;
        private bool errChangeFlg;
        /// <summary>
        /// One row per snList record with eight columns: date, time, IN:/OUT:, feature, user@host,
        /// user, host and the record's seventh field. It starts with zero rows.
        /// </summary>
        private string[,] LicenseArr = new string[0, 8];
        /// <summary>
        /// Rebuilt on each BaseTask run from whichever of rdbMM, rdbDD or rdbHH is checked.
        /// </summary>
        private MainForm.DateTimeLicenseState dateTimeLicenseState;
        private BRIVIMEX.ES.SWAT.LicenseCounterCommon.Cls_UserGroupFileHelper userGrData = new BRIVIMEX.ES.SWAT.LicenseCounterCommon.Cls_UserGroupFileHelper();
        private IContainer components;
        private TextBox tbxInputPath;
        private Button btnInput;
        private TextBox tbxOutputPath;
        private Button btnOutput;
        private CheckBox checkMon;
        private CheckBox checkTue;
        private CheckBox checkWed;
        private CheckBox checkThu;
        private CheckBox checkFri;
        private CheckBox checkSat;
        private CheckBox checkSun;
        private GroupBox groupBoxTanni;
        private RadioButton rdbHH;
        private RadioButton rdbDD;
        private RadioButton rdbMM;
        private GroupBox groupBoxKubunn;
        private RadioButton radioFullName;
        private RadioButton radioMachine;
        private RadioButton radioLogin;
        private GroupBox groupBoxShiborikomi;
        private GroupBox groupBoxLank;
        private NumericUpDown numRank;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox checkLog;
        private GroupBox groupBox3;
        private Button btnOK;
        private Button btnCancel;
        private Label label2;
        private Label label1;
        private DateTimePicker EndDate;
        private DateTimePicker startDate;
        private ComboBox cmbstrH;
        private ComboBox cmbstrM;
        private ComboBox cmbendM;
        private ComboBox cmbendH;
        private Label lbl_LicenseName_3;
        private Label lbl_LicenseName_2;
        private Label lbl_LicenseName_1;
        private Label lbl_LicenseName_4;
        private Label lbl_LicenseName_6;
        private Label lbl_LicenseName_5;
        private Label label9;
        private Label label11;
        private Label label17;
        private Label label24;
        private Label label22;
        private Label label23;
        private Label label21;
        private Label label20;
        private Label label18;
        private Label label19;
        private NumericUpDown numLicName_1;
        private NumericUpDown numLicName_6;
        private NumericUpDown numLicName_5;
        private NumericUpDown numLicName_4;
        private NumericUpDown numLicName_3;
        private NumericUpDown numLicName_2;
        private Label label12;
        private Label label10;
        private Button btnVersion;
        private Button btnLanguage;
        private Button btnLisenceInfo;
        private TextBox txtUserGroupFilePath;
        private Button btnUsrGrpFile;
        private GroupBox groupBox4;

        /// <summary>
        /// The ini path depends on the command folder, so that folder is resolved first;
        /// InitializeComponent has to run before the date defaults because those set values on the
        /// pickers.
        /// </summary>
        public MainForm()
        {
            AppFolder appFolder = new AppFolder();
            this.modulePath = appFolder.CreateCommandFolder(AppFolder.SWATCommand.LicenseCounterforFNL);
            string path = this.modulePath + "\\FNLManager.ini";
            this.InitializeComponent();
            if (File.Exists(path))
            {
                this.ReadIniInf(path);
                this.ReadLicenseInf(path);
            }
            else
            {
                startDate.Value = DateTime.Now;
                EndDate.Value = DateTime.Now;
            }
            this.initFlg = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed start check shows only the generic message; nothing is read or written.
            if (!this.checkStartSet())
            {
                MessageBox.Show(Resources.MSG_011, Program.APP_NAME);
            }
            else
            {
                // The user group file is optional; an empty path skips it, but a path that is
                // given must exist and must parse.
                if (this.txtUserGroupFilePath.Text != string.Empty)
                {
                    if (!System.IO.File.Exists(this.txtUserGroupFilePath.Text))
                    {
                        MessageBox.Show(Resources.MSG_047, Program.APP_NAME);
                        return;
                    }
                    string errMsg = "";
                    if (!this.userGrData.ReadUserGroupFile(this.txtUserGroupFilePath.Text, ref errMsg))
                    {
                        // Duplicate users take priority over any other error text: each one is
                        // listed in brackets under the two header messages.
                        if (this.userGrData.duplicateUserList.Count != 0)
                        {
                            errMsg = Resources.MSG_048;
                            errMsg = errMsg + "\n\n" + Resources.MSG_049;
                            foreach (string duplicateUser in this.userGrData.duplicateUserList)
                                errMsg = errMsg + "\n[" + duplicateUser + "]";
                            MessageBox.Show(errMsg, Program.APP_NAME);
                            return;
                        }
                        // A failed read that leaves no message of its own falls back to the
                        // generic group-file message.
                        if (errMsg == "")
                        {
                            MessageBox.Show(Resources.MSG_048, Program.APP_NAME);
                            return;
                        }
                        MessageBox.Show(errMsg, Program.APP_NAME);
                        return;
                    }
                }
                // The progress bar moves up one step after each stage; every failure path disposes
                // it before showing its message.
                FrmProgressBar frmProgressBar = new FrmProgressBar();
                frmProgressBar.Show();
                frmProgressBar.ProgressBarValueUp();
                string path = this.modulePath + "\\FNLManager.ini";
                if (System.IO.File.Exists(path))
                    this.ReadLicenseInf(path);
                else
                {
                    // 初回(iniなし)も空のライセンス情報を読み、未設定として扱う
                    System.IO.File.Create(path).Close();
                    this.ReadLicenseInf(path);
                }
                // At least one of the six slots needs a LicenseName; otherwise nothing is written
                // and the run stops.
                if (this.LInfo[0].LicenseName == string.Empty && this.LInfo[1].LicenseName == string.Empty && (this.LInfo[2].LicenseName == string.Empty && this.LInfo[3].LicenseName == string.Empty) && (this.LInfo[4].LicenseName == string.Empty && this.LInfo[5].LicenseName == string.Empty))
                {
                    frmProgressBar.Dispose();
                    MessageBox.Show(Resources.MSG_046, Program.APP_NAME);
                }
                else
                {
                    // Settings are saved before any processing, so they persist even if a later
                    // step fails.
                    this.WriteIniInf(path);
                    // The log is copied into the command folder, overwriting any earlier copy, and
                    // all later steps read that copy rather than the source file.
                    string str1 = System.IO.Path.GetFileName(this.tbxInputPath.Text);
                    string str2 = System.IO.Path.Combine(this.modulePath, str1);
                    System.IO.File.Copy(this.tbxInputPath.Text, str2, true);
                    if (this.checkLog.Checked)
                    {
                        string path1 = this.tbxInputPath.Text;
                        string extension = System.IO.Path.GetExtension(path1);
                        string str3 = DateTime.Today.ToString("yyyyMMdd");
                        // The backup sits next to the source log with today's date as a suffix,
                        // e.g. a.log becomes a_yyyyMMdd.log; an existing backup for the day is
                        // replaced only after a Yes.
                        string path2 = System.IO.Path.ChangeExtension(path1, null) + "_" + str3 + extension;
                        if (System.IO.File.Exists(path2))
                        {
                            if (MessageBox.Show(Resources.MSG_012, Program.APP_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                System.IO.File.Copy(path1, path2, true);
                        }
                        else
                            System.IO.File.Copy(path1, path2);
                    }
                    // The stages run strictly in order because each one consumes state left by the
                    // one before it: BaseTask fills snList and LicenseArr, and outExcelMain
                    // creates outPath.
                    if (!this.BaseTask(str2))
                    {
                        frmProgressBar.Dispose();
                        MessageBox.Show(Resources.MSG_011, Program.APP_NAME);
                    }
                    else
                    {
                        frmProgressBar.ProgressBarValueUp();
                        if (this.outExcelMain())
                        {
                            frmProgressBar.ProgressBarValueUp();
                            if (this.CountPerTime())
                            {
                                frmProgressBar.ProgressBarValueUp();
                                this.TotalWorkTime();
                                frmProgressBar.ProgressBarValueUp();
                                this.LicOverCounter(str2);
                                // The raw-data sheet written by outExcelMain is removed only after
                                // all the later steps have run.
                                this.DeleteExcelSheet(this.outPath, Resources.sheetName1);
                                frmProgressBar.Dispose();
                                MessageBox.Show(Resources.MSG_013, Program.APP_NAME);
                            }
                            else
                            {
                                frmProgressBar.Dispose();
                                MessageBox.Show(Resources.MSG_011, Program.APP_NAME);
                            }
                        }
                        else
                        {
                            frmProgressBar.Dispose();
                            MessageBox.Show(Resources.MSG_011, Program.APP_NAME);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds snList and LicenseArr from the log in five passes: collect event records,
        /// collapse nested or duplicate check-outs, close check-outs that never check in, drop
        /// restart markers, then run each record through LCounter. It returns false, after its own
        /// message, when the reader is missing or no records remain.
        /// </summary>
        private bool BaseTask(string log)
        {
            this.CounterClear();
            this.snList.Clear();
            // Holds the raw date text of the most recent TIMESTAMP or server-start line; every
            // event is dated from it.
            string str1 = "Start";
            List<string> stringList = new List<string>();
            StreamReader streamReader = new StreamReader(log, Encoding.Default);
            if (streamReader == null)
            {
                MessageBox.Show(Resources.MSG_014, Program.APP_NAME);
                return false;
            }
            string line = streamReader.ReadLine();
            while (line != null)
            {
                line = streamReader.ReadLine();
                if (line != null)
                {
                    // On a server-start line the text inside the last parenthesised group becomes
                    // the current date. A marker "date,line" is kept only once events exist; pass
                    // two uses it to close open check-outs and pass four removes it.
                    if (Regex.IsMatch(line, "\\(lmgrd\\) FLEXnet Licensing \\(v\\d+(\\.\\d+){3} build \\d+ [a-z]\\d+_[a-z]\\d+\\) started on [^ ]+ \\(IBM PC\\)", RegexOptions.IgnoreCase))
                    {
                        int startIndex = line.LastIndexOf(')');
                        int num = line.LastIndexOf('(') + 1;
                        str1 = line.Substring(num, startIndex - num);
                        if (stringList.Count > 0)
                        {
                            string tenkikitime = this.ChangeDateGraph(str1);
                            line = line.Trim();
                            stringList.Add(tenkikitime + "," + line);
                        }
                    }
                    // Everything after the last TIMESTAMP token becomes the new date text.
                    if (line.Contains(TIMESTAMP))
                        str1 = line.Substring(line.LastIndexOf(TIMESTAMP)).Replace(TIMESTAMP, "").Trim();
                    if (line.Contains(OUT) || line.Contains(IN))
                    {
                        string tenkikitime = this.ChangeDateGraph(str1);
                        if (!string.IsNullOrEmpty(tenkikitime))
                        {
                            string resultString = string.Empty;
                            if (this.checkLinePattern(line, ref resultString, MainForm.CountKbn.InOut))
                            {
                                // Event lines carry only a time, so a time earlier than the
                                // previous record means midnight has passed. For example, a
                                // previous record at day D 23:59:50 and a new line at 00:00:10
                                // with the same date text moves the new record to D+1. If either
                                // value fails to parse, no day is added.
                                if (stringList.Count > 0)
                                {
                                    string[] strArray1 = stringList[stringList.Count - 1].Split(',');
                                    DateTime result1;
                                    bool dateTime1 = DateTime.TryParse(strArray1[0] + " " + strArray1[1], out result1);
                                    string[] strArray2 = resultString.Split(',');
                                    DateTime result2;
                                    bool dateTime2 = DateTime.TryParse(tenkikitime + " " + strArray2[0], out result2);
                                    if (dateTime1 & dateTime2 && result1 > result2)
                                    {
                                        DateTime dateTime3 = DateTime.Parse(tenkikitime);
                                        DateTime dateTime4 = dateTime3.AddDays(1.0);
                                        tenkikitime = dateTime4.ToString("yyyy/MM/dd");
                                    }
                                }
                                stringList.Add(tenkikitime + "," + resultString);
                            }
                        }
                    }
                }
            }
            streamReader.Close();
            // Pass two. The key is "OUT:,feature,user,host," and its twin uses IN:. num counts
            // open check-outs for that key. For OUT, OUT, IN, IN of the same user the inner OUT
            // and the inner IN are removed, so one OUT/IN span covering the outer times remains.
            for (int index1 = 0; index1 < stringList.Count; ++index1)
            {
                int num = 0;
                string str4 = stringList[index1];
                if (str4.Contains(OUT))
                {
                    ++num;
                    string str5 = str4.Substring(str4.IndexOf(OUT));
                    string str6 = str5.Replace(OUT, IN);
                    for (int index2 = index1 + 1; index2 < stringList.Count; ++index2)
                    {
                        string str7 = stringList[index2];
                        if (str7.Contains(str6))
                        {
                            --num;
                            if (num == 0)
                                break;
                            stringList.RemoveAt(index2);
                            --index2;
                        }
                        else if (str7.Contains(str5))
                        {
                            // A repeated check-out while the first is still open is dropped and
                            // counted, so one more IN is needed to close the span.
                            stringList.RemoveAt(index2);
                            ++num;
                            --index2;
                        }
                        else if (System.Text.RegularExpressions.Regex.IsMatch(str7, "\\(lmgrd\\) FLEXnet Licensing \\(v\\d+(\\.\\d+){3} build \\d+ [a-z]\\d+_[a-z]\\d+\\) started on [^ ]+ \\(IBM PC\\)", RegexOptions.IgnoreCase))
                        {
                            // A server restart ends any open check-out: an IN is inserted just
                            // before the marker, dated with the marker's date and the time that
                            // begins its log line, and scanning for this key stops.
                            string str8 = str7.Substring(0, str7.IndexOf(" (lmgrd) FLEXnet Licensing", StringComparison.CurrentCultureIgnoreCase));
                            string str9 = str8 + "," + str6;
                            stringList.Insert(index2, str9.ToString());
                            break;
                        }
                    }
                }
            }
            // Pass three. An OUT with no later IN gets a matching IN appended that carries the
            // date and time of the list's last entry at that moment. Appended entries are IN
            // records, so they are not scanned again as check-outs.
            for (int index = 0; index < stringList.Count; ++index)
            {
                string str5 = stringList[index];
                string str2 = stringList[stringList.Count - 1];
                if (str5.Contains(OUT))
                {
                    string str3 = str5.Substring(str5.IndexOf(OUT));
                    string str4 = str3.Replace(OUT, IN);
                    bool flag = false;
                    for (int index1 = index + 1; index1 < stringList.Count; ++index1)
                    {
                        if (stringList[index1].Contains(str4))
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        string[] strArray1 = str5.Split(',');
                        string[] strArray2 = str2.Split(',');
                        // Replace swaps every occurrence of the old date and time text in the
                        // record, not only the first two fields.
                        str5 = str5.Replace(strArray1[0], strArray2[0]);
                        str5 = str5.Replace(strArray1[1], strArray2[1]);
                        str5 = str5.Replace(OUT, IN);
                        stringList.Add(str5);
                    }
                }
            }
            // Pass four removes the restart markers; the index is stepped back after each removal
            // so the next item is not skipped.
            for (int index = 0; index < stringList.Count; ++index)
            {
                if (Regex.IsMatch(stringList[index], "\\(lmgrd\\) FLEXnet Licensing \\(v\\d+(\\.\\d+){3} build \\d+ [a-z]\\d+_[a-z]\\d+\\) started on [^ ]+ \\(IBM PC\\)", RegexOptions.IgnoreCase))
                {
                    stringList.RemoveAt(index);
                    --index;
                }
            }
            if (stringList.Count < 1)
            {
                MessageBox.Show(Resources.MSG_015, Program.APP_NAME);
                return false;
            }
            // Pass five: OUT records go to LCounter with +1 and IN records with -1; records it
            // returns as "ERROR" are left out of snList.
            for (int index = 0; index < stringList.Count; ++index)
            {
                string nameDollar = stringList[index];
                if (nameDollar.Contains(OUT))
                    nameDollar = this.LCounter(nameDollar, 1);
                if (nameDollar.Contains(IN))
                    nameDollar = this.LCounter(nameDollar, -1);
                if (!(nameDollar == "ERROR"))
                    this.snList.Add(nameDollar);
            }
            int num1 = this.snList.Count;
            this.LicenseArr = new string[num1, 8];
            int time;
            // Time-unit code for DateTimeLicenseState: 1, 2 or 3 for the three radio buttons, or 0
            // when none is checked.
            if (this.rdbMM.Checked)
                time = 1;
            else if (this.rdbDD.Checked)
                time = 2;
            else if (this.rdbHH.Checked)
                time = 3;
            else
                time = 0;
            this.dateTimeLicenseState = new MainForm.DateTimeLicenseState(time);
            // Each record must split into at least seven comma-separated fields; the user and host
            // fields are stored both joined with '@' and separately.
            for (int index = 0; index <= num1 - 1; ++index)
            {
                string[] strArray = this.snList[index].Split(',');
                this.LicenseArr[index, 0] = strArray[0];
                this.LicenseArr[index, 1] = strArray[1];
                this.LicenseArr[index, 2] = strArray[2];
                this.LicenseArr[index, 3] = strArray[3];
                this.LicenseArr[index, 4] = strArray[4] + "@" + strArray[5];
                this.LicenseArr[index, 5] = strArray[4];
                this.LicenseArr[index, 6] = strArray[5];
                this.LicenseArr[index, 7] = strArray[6];
            }
            return true;
        }

        /// <summary>
        /// Parses one log line into "time,IN:|OUT:|DENIED:,feature,user,host," and returns false
        /// for any line that does not fit, including on any exception. In InOut mode, "12:34:56
        /// (vendor) OUT: \"featA\" user1@host1" gives "12:34:56,OUT:,featA,user1,host1,". The
        /// feature must match one of the LInfo slots.
        /// </summary>
        private bool checkLinePattern(string line, ref string resultString, MainForm.CountKbn InOutkbn)
        {
            StringBuilder stringBuilder = new StringBuilder();
            resultString = string.Empty;
            try
            {
                // A parenthesised suffix after the last '@' is cut off so that user@host ends the
                // line.
                int index1 = line.LastIndexOf("@");
                if (line.LastIndexOf("(") > index1)
                {
                    int length = line.LastIndexOf("(");
                    line = line.Substring(0, length);
                }
                if (line.Length < 8)
                    return false;
                DateTime result = DateTime.Now;
                // The first eight characters must be a time such as 12:34:56; it is checked by
                // parsing it after today's long date string.
                string s = line.Substring(0, 8);
                if (!s.StartsWith(" "))
                    s = " " + s;
                if (!DateTime.TryParse(result.ToLongDateString() + s, out result))
                    return false;
                stringBuilder.Append(s.Trim() + ",");
                if (InOutkbn == MainForm.CountKbn.InOut)
                {
                    // IN: is tested before OUT:; a line carrying neither marker of the requested
                    // kind is rejected.
                    if (line.Contains(IN))
                        stringBuilder.Append("IN:,");
                    else if (line.Contains(OUT))
                        stringBuilder.Append("OUT:,");
                    else
                        return false;
                }
                else if (line.Contains(DENIED))
                {
                    stringBuilder.Append("DENIED:,");
                }
                else
                {
                    return false;
                }
                bool flag1 = false;
                string str1 = string.Empty;
                foreach (MainForm.LicInfo licInfo in this.LInfo)
                {
                    // The feature is the text inside the first pair of double quotes. A line
                    // without quotes throws here, and the catch turns that into false.
                    string[] strArray = line.Split('"');
                    string str2 = string.Empty;
                    // With a separator configured, only the part of the quoted text before the
                    // separator's first character is compared.
                    if (licInfo.SeparateChar != string.Empty)
                    {
                        strArray = strArray[1].Split(Convert.ToChar(licInfo.SeparateChar));
                        str2 = strArray[0];
                    }
                    else
                        str2 = strArray[1];
                    // The comparison ignores case, but the configured name is what goes into the
                    // record, so output uses the ini casing.
                    if (licInfo.LicenseFeatureName.Equals(str2, StringComparison.CurrentCultureIgnoreCase))
                    {
                        str1 = licInfo.LicenseFeatureName;
                        stringBuilder.Append(licInfo.LicenseFeatureName + ",");
                        flag1 = true;
                        break;
                    }
                }
                if (!flag1)
                    return false;
                line = line.Trim();
                int num3;
                if (InOutkbn == MainForm.CountKbn.InOut)
                {
                    // In InOut mode the user starts after the last space, so user@host must be the
                    // final space-separated token.
                    num3 = line.LastIndexOf(" ");
                    if (num3 == -1)
                        return false;
                }
                else
                {
                    // In DENIED mode the user follows the first space after the last occurrence of
                    // the feature name; this search is case-sensitive, so the line is rejected
                    // when the log's casing differs.
                    num3 = line.LastIndexOf(str1);
                    if (num3 == -1)
                        return false;
                    num3 = line.IndexOf(" ", num3);
                }
                int num4 = line.LastIndexOf("@");
                if (num4 == -1)
                    return false;
                // A space found after the last '@' means there is no user@host token, so the line
                // is rejected.
                if (num3 > num4)
                    return false;
                string str4 = line.Substring(num3 + 1, num4 - num3 - 1);
                stringBuilder.Append(str4 + ",");
                string str5 = line.Substring(num4);
                StringBuilder stringBuilder1 = new StringBuilder();
                // The host runs from after '@' up to the next space or the end of the line; an
                // empty host rejects the line.
                foreach (char ch in str5)
                {
                    if (ch.Equals(' '))
                        break;
                    else if (!ch.Equals('@'))
                        stringBuilder1.Append(ch.ToString());
                }
                string str3 = stringBuilder1.ToString();
                if (string.IsNullOrEmpty(str3))
                    return false;
                stringBuilder.Append(str3 + ",");
                resultString = stringBuilder.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Picks a report name of outPath1 + yyyyMMdd + hhmm, taken from the current 12-hour clock,
        /// in the output folder. If that .xlsx already exists the seconds are appended. The empty
        /// workbook is then created through the common helper. A failure shows the helper's message
        /// only when it returned one.
        /// </summary>
        private bool SaveNewExcel()
        {
            string str1 = DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss");
            string str2 = str1.Substring(str1.IndexOf(" ") + 1).Replace(":", "");
            this.outPath = str1.Substring(0, str1.IndexOf(" ")).Replace("/", "");
            this.outPath = System.IO.Path.Combine(this.tbxOutputPath.Text, Resources.outPath1 + this.outPath + str2.Substring(0, 4));
            this.outPath = !System.IO.File.Exists(this.outPath + ".xlsx") ? this.outPath + ".xlsx" : this.outPath + str2.Substring(4) + ".xlsx";
            string errMsg = "";
            bool flag = BRIVIMEX.ES.SWAT.LicenseCounterCommon.Cls_LicenseCounterCommon.func_SaveNewExcel(this.outPath, ref errMsg);
            if (!flag && errMsg != "")
                MessageBox.Show(errMsg, Program.APP_NAME);
            return flag;
        }

        /// <summary>
        /// Writes LicenseArr to the first sheet of the new workbook, renames that sheet, then saves
        /// both an .xlsx and a CSV copy. Excel is always quit and every COM reference released in
        /// the finally block, even when a step throws.
        /// </summary>
        private bool outExcelMain()
        {
            List<string> snList = this.snList;
            if (snList.Count == 0)
            {
                MessageBox.Show(Resources.MSG_015, Program.APP_NAME);
                return false;
            }
            if (!this.SaveNewExcel())
            {
                MessageBox.Show(Resources.MSG_016, Program.APP_NAME);
                return false;
            }
            // Both arrays have snList.Count rows and eight columns, because BaseTask sized
            // LicenseArr from that count.
            string[,] strArray1 = new string[snList.Count, 8];
            Array.Copy(LicenseArr, strArray1, LicenseArr.Length);
            Application application = null;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Workbook _workbook = null;
            Worksheet _worksheet = null;
            Microsoft.Office.Interop.Excel.Range _range = null;
            try
            {
                try
                {
                    // Excel is started through COM by class id; if that fails the exception text
                    // is shown and false is returned.
                    application = (Application) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    application.DisplayAlerts = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Program.APP_NAME);
                    application = null;
                    return false;
                }
                if (application != null)
                {
                    workbooks = application.Workbooks;
                    _workbook = workbooks.Open(this.outPath);
                    _worksheet = (Worksheet) _workbook.ActiveSheet;
                    _worksheet.Name = Resources.sheetName1;
                    int length = strArray1.GetLength(0);
                    _range = _worksheet.Range["A2"].Resize[length, 8];
                    _range.Value = strArray1;
                    // A1 is set to 1, copied, and pasted over column H with multiply, so Excel
                    // converts the numeric-looking text in that column into numbers. Row 1 is then
                    // overwritten with the headers.
                    _worksheet.Cells[1, 1] = 1;
                    _range = _worksheet.Range["A1"].Resize[1, 1];
                    _range.Copy();
                    _range = _worksheet.Range["H2"].Resize[length, 1];
                    _range.PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationMultiply);
                    _worksheet.Cells[1, 1] = Resources.sheet1_Cell1;
                    _worksheet.Cells[1, 2] = Resources.sheet1_Cell2;
                    _worksheet.Cells[1, 3] = Resources.sheet1_Cell3;
                    _worksheet.Cells[1, 4] = Resources.sheet1_Cell4;
                    _worksheet.Cells[1, 5] = Resources.sheet1_Cell5;
                    _worksheet.Cells[1, 6] = Resources.sheet1_Cell6;
                    _worksheet.Cells[1, 7] = Resources.sheet1_Cell7;
                    _worksheet.Cells[1, 8] = Resources.sheet1_Cell8;
                    _worksheet.Columns.AutoFit();
                    _range = _worksheet.Range["A1"];
                    _range.Select();
                    // The workbook is saved in place as .xlsx before the CSV save, which leaves
                    // the data sheet active.
                    _workbook.SaveAs(this.outPath, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // The CSV name reuses the timestamp part of the .xlsx name, i.e. the name
                    // without its outPath1 prefix, behind the outPath2 prefix, in the same folder.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(this.outPath).Substring(Resources.outPath1.Length);
                    // xlCSV saves only the active sheet.
                    object fileFormat = XlFileFormat.xlCSV;
                    string str = Resources.outPath2 + fileName + ".csv";
                    string fullPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.outPath), str);
                    _workbook.SaveAs(fullPath, fileFormat, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
            }
            finally
            {
                // Quit runs before the releases; releasing range, sheet, workbook, workbook
                // collection and then the application drops every reference this method holds.
                if (application != null)
                    application.Quit();
                if (_range != null)
                    Marshal.ReleaseComObject(_range);
                if (_worksheet != null)
                    Marshal.ReleaseComObject(_worksheet);
                if (_workbook != null)
                    Marshal.ReleaseComObject(_workbook);
                if (workbooks != null)
                    Marshal.ReleaseComObject(workbooks);
                if (application != null)
                    Marshal.ReleaseComObject(application);
            }
            return true;
        }
    }
}
