/*
 * Reads a license manager log, pairs each license check-out (OUT:) with a check-in (IN:), and
 * writes the resulting usage per product family into Excel workbooks. The constructor prepares a
 * module folder, pre-fills the log path and restores saved settings from SNLManager.ini. Pressing
 * OK validates the input and an optional user-group file, saves the settings and copies the log
 * into the module folder. BaseTask then parses that copy into four lists and matching eight-column
 * arrays, using checkLinePattern to turn each raw line into a comma-joined record. Those arrays
 * and the per-family output paths that SaveNewExcel records feed the Excel, per-time, total-time,
 * denial and sheet-cleanup steps, which run in that order while a progress dialog is advanced
 * between them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;

using System.Runtime.InteropServices;
using BRIVIMEX.ES.SWAT.LicenseCounterCommon;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        // 丸め方の方法を指定します。 0.5の場合、
        // 「AwayFromZero」：0から離れた方の値。
        //    小数点以下のデータが”5”のとき、整数部の絶対値が大きくなるように
        //     丸める (1.5 → 2、-1.5 → -2)
        // 「ToEven」：小数点から遠い方の小数点より1桁目が偶数になる数値。
        //  偶数丸めの場合は偶数の値となるように丸める  (0.5 → 0、1.5 → 2)
        private const MidpointRounding MidR = MidpointRounding.AwayFromZero;

        #region LicenseSearchLogRe定義

        /// <summary>
        /// 説明: Flex LM sub key
        /// </summary>
        private const string LOG_REG_SUBKEY_NAME = @"SOFTWARE\FLEXlm License Manager\SolidWorks SolidNetWork License Manager";

        /// <summary>
        ///  説明: Flex LM Keyname
        /// </summary>
        private const string LOG_REG_KEY_NAME = "lmgrd_log_file";

        /// <summary>
        /// 説明: Flex LM ライセンスログ TIMESTAMP
        /// </summary>
        private const string TIMESTAMP = "TIMESTAMP";
        /// <summary>
        /// 説明: Flex LM ライセンスログ OUT
        /// </summary>
        private const string OUT = "OUT:";
        /// <summary>
        /// 説明: Flex LM ライセンスログ IN
        /// </summary>
        private const string IN = "IN:";
        /// <summary>
        /// 説明: Flex LM ライセンスログ DENIED
        /// </summary>
        private const string DENIED = "DENIED:";

        /// <summary>
        /// 説明: エクセル一行の最大値
        /// </summary>
        private const int EXCEL_MAX_ROW = 65535;
        #endregion

        /// <summary>
        /// 集計データの種類
        /// </summary>
        private enum CountKbn
        {
            /// <summary>
            /// 全体データ
            /// </summary>
            All = 1
            ,
            /// <summary>
            /// IN and OUTだけの集計データ
            /// </summary>
            InOut = 0
            ,
            /// <summary>
            /// DENIEDだけの集計データ
            /// </summary>
            Denied = 2
        };

        /// <summary>
        ///ライセンスライセンス情報分析
        /// </summary>
        private LicCounter LC;
        /// <summary>
        /// エクセル出力パス
        /// </summary>
        private String outPath;
        /// <summary>
        /// The constructor sets this to true as its last step, after InitializeComponent has run
        /// and the saved settings or default dates are in the controls.
        /// </summary>
        private bool initFlg;

        private bool errChangeFlg = false;

        /// <summary>
        /// BaseTask builds this anew on every run from the aggregation-unit radio buttons: 1 for
        /// rdbMM, 2 for rdbDD, 3 for rdbHH, or 0 when none is checked.
        /// </summary>
        private DateTimeLicenseState dateTimeLicenseState;

        /// <summary>
        /// The designer container and the controls below are created by InitializeComponent, so the
        /// constructor cannot touch any of them before that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label6;
        private Label label8;
        private Label label7;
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
        private NumericUpDown numLicSt;
        private NumericUpDown numLicSimFlw;
        private NumericUpDown numLicSimPrm;
        private NumericUpDown numLicSimPro;
        private NumericUpDown numLicPrm;
        private NumericUpDown numLicPro;
        private Label label12;
        private Label label10;
        private Button btnVersion;
        private Button btnLanguage;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private NumericUpDown numLicPrmWithSimPrm;
        private NumericUpDown numLicPrmWithSimPro;
        private Label label33;
        private Label label32;
        private TabPage tabPage2;
        private NumericUpDown numLicPDMStdCE;
        private Label label13;
        private Label label28;
        private NumericUpDown numLicPDMProVW;
        private NumericUpDown numLicPDMProCBW;
        private NumericUpDown numLicPDMProCB;
        private Label label35;
        private Label label34;
        private Label label27;
        private Label label14;
        private Label label26;
        private NumericUpDown numLicPDMProCEW;
        private NumericUpDown numLicPDMStdCB;
        private Label label15;
        private Label label25;
        private NumericUpDown numLicPDMProCE;
        private NumericUpDown numLicPDMStdVW;
        private Label label16;
        private TabPage tabPage3;
        private NumericUpDown numLicCOMP;
        private Label label36;
        private NumericUpDown numLicCOMPCK;
        private Label label37;
        private Label label42;
        private Label label38;
        private Label label41;
        private Label label39;
        private Label label40;
        private NumericUpDown numLicCOMPEPSY;
        private Label label43;
        private NumericUpDown numLicCOMPSY;
        private NumericUpDown numLicCOMPPT;
        private NumericUpDown numLicCOMPPY;
        private TabPage tabPage4;
        private Label label30;
        private Label label29;
        private Label label31;
        private NumericUpDown numLicSimStd;
        private GroupBox groupBox4;
        private TextBox txtUserGroupFilePath;
        private Button btnUsrGrpFile;
        /// <summary>
        /// Win32 INI reader: copies the value of lpKeyName in section lpAppName of file lpFileName
        /// into lpReturnedString, at most nSize characters, or lpDefault when the key is absent,
        /// and returns the number of characters copied.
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
        /// Win32 INI writer: stores lpString under lpKeyName in section lpAppName of lpFileName and
        /// returns nonzero on success.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        // 各アプリ用リストの作成
        private List<string> snListSW = new List<string>();
        /// <summary>
        /// Like snListSW, these hold entries of the form date,time,IN: or
        /// OUT:,license,user,host,... for the license names BaseTask assigns to the PDM, Composer
        /// and Simulation families. BaseTask clears all four at the start of each run.
        /// </summary>
        private List<string> snListSWPDM = new List<string>();
        private List<string> snListSWCOMP = new List<string>();
        private List<string> snListSWSIM = new List<string>();

        /// <summary>
        /// These start with zero rows so they are never null before the first run. BaseTask
        /// reallocates each with one row per list entry and eight columns: 0 date, 1 time, 2 IN: or
        /// OUT:, 3 license name, 4 user@host, 5 user, 6 host, 7 the seventh comma field of the
        /// LCounter result.
        /// </summary>
        private string[,] LicenseArrSW = new string[0, 8];
        private string[,] LicenseArrSWPDM = new string[0, 8];
        private string[,] LicenseArrSWCOMP = new string[0, 8];
        private string[,] LicenseArrSWSIM = new string[0, 8];

        /// <summary>
        /// These are the workbook paths that SaveNewExcel records per category. btnOK_Click skips
        /// every counting step for a family whose path is still empty or whose list has no entries.
        /// </summary>
        private string outPathSW = string.Empty;
        private string outPathSWPDM = string.Empty;
        private string outPathSWCOMP = string.Empty;
        private string outPathSWSIM = string.Empty;

        // モジュールパス
        private string modulePath = string.Empty;


        /// <summary>
        /// checkLinePattern searches these names in this order, each wrapped in double quotes, and
        /// takes the first match. Each of the 23 names belongs to exactly one of BaseTask's four
        /// family groups: 5 for SW, 8 for PDM, 6 for Composer and 4 for Simulation.
        /// </summary>
        private string[] licenseList = {"solidworks",
                                            "swofficepro",
                                            "swofficepremium",
                                            "swofficepremium_cwpro",
                                            "swofficepremium_cwadvpro",
                                            "swepdm_cadeditor",
                                            "swepdm_cadeditorandweb",
                                            "swepdm_contributor",
                                            "swepdm_contributorandweb",
                                            "swepdm_viewer",
                                            "swpdmstd_cadeditor",
                                            "swpdmstd_contributor",
                                            "swpdmstd_viewer",
                                            "swcomposer",
                                            "swcomposer_check",
                                            "swcomposer_pathplanning",
                                            "swcomposer_sync",
                                            "swcomposer_syncenterprise",
                                            "swcomposer_playerpro",
                                            "cae_cwstd",
                                            "cae_cwpro",
                                            "cae_cwadvpro",
                                            "cae_cosmosfloworkspe"};
        #region ユーザーグループファイルデータ
        /// <summary>
        /// btnOK_Click fills this from the optional user-group file, and its duplicateUserList
        /// decides which error message is shown.
        /// </summary>
        Cls_UserGroupFileHelper userGrData = new Cls_UserGroupFileHelper();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The constructor's order matters: the module folder path is needed to build the ini path,
        /// and InitializeComponent must run before any control is filled.
        /// </summary>
        public MainForm()
        {
            // モジュールパスの作成
            AppFolder af = new AppFolder();
            // The returned folder holds both SNLManager.ini and the working copy of the log that
            // btnOK_Click makes.
            modulePath = af.CreateCommandFolder(AppFolder.SWATCommand.LicenseCounter);

            // 設定ファイル
            string path = modulePath + "\\SNLManager.ini";

            InitializeComponent();

            // The input box is pre-filled only when the path from GetSnlLog names an existing
            // file. Otherwise it keeps its designer value.
            string logPath = GetSnlLog();
            if (File.Exists(logPath))
            {
                tbxInputPath.Text = logPath;
            }
            // When saved settings exist, ReadIniInf restores them into the controls. Otherwise
            // only the two date pickers are initialised.
            if (File.Exists(path))
            {
                ReadIniInf(path);
            }
            else
            {
                // Without an ini file, both pickers start at the current moment, so the initial
                // range starts and ends on the same day.
                this.startDate.Value = DateTime.Now;
                this.EndDate.Value = DateTime.Now;
            }
            //集計開始 initフラグを trueにする。
            initFlg = true;
        }

        #endregion

        #region 集計開始ボタンClick時の処理
        /// <summary>
        /// 集計開始ボタンClickイベント
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //開始日が終了日より後の場合はエラー
            bool chkResult = checkStartSet();
            // If checkStartSet rejects the settings, MSG_011 is shown and nothing else runs; no
            // progress dialog, ini or file copy has been touched yet.
            if (chkResult == false)
            {
                MessageBox.Show(Properties.Resources.MSG_011, Program.APP_NAME);
                return;
            }
            // The user-group file is optional: an empty box skips this whole check, while a
            // non-empty box must name an existing file or the run stops with MSG_042.
            if (txtUserGroupFilePath.Text != string.Empty)
            {
                if (!System.IO.File.Exists(txtUserGroupFilePath.Text))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_042, Program.APP_NAME);
                    return;
                }
                else
                {
                    string errMsg = "";
                    // ReadUserGroupFile reports problems through its return value, errMsg and
                    // duplicateUserList. Any failure stops the run before the progress dialog
                    // appears.
                    chkResult = userGrData.ReadUserGroupFile(txtUserGroupFilePath.Text, ref errMsg);
                    if (!chkResult)
                    {
                        // Duplicates take precedence over errMsg. For example, two duplicate users
                        // a and b produce MSG_043, a blank line, MSG_044, and then [a] and [b]
                        // each on its own line.
                        if (userGrData.duplicateUserList.Count != 0)
                        {
                            errMsg = Properties.Resources.MSG_043;
                            errMsg += "\n\n" + Properties.Resources.MSG_044;
                            foreach (string str in userGrData.duplicateUserList)
                            {
                                errMsg += "\n[" + str + "]";
                            }
                            MessageBox.Show(errMsg, Program.APP_NAME);
                            return;
                        }

                        // When the helper failed without filling errMsg, the generic MSG_043 is
                        // shown instead of an empty box.
                        if (errMsg == "")
                        {
                            MessageBox.Show(Properties.Resources.MSG_043, Program.APP_NAME);
                            return;
                        }
                        else
                        {
                            MessageBox.Show(errMsg, Program.APP_NAME);
                            return;
                        }
                    }
                }
            }
            // 進捗ダイアログ呼び出し
            FrmProgressBar frm = new FrmProgressBar();

            // The dialog is shown modelessly, and each ProgressBarValueUp call below advances it
            // one step. Every failure path after BaseTask disposes it before showing MSG_011.
            frm.Show();

            //進捗ダイアログ:10
            frm.ProgressBarValueUp();

            #region 初期設定
            //モジュールパスの作成
            string settingPath = modulePath + "\\SNLManager.ini";

            // File.Create returns an open stream, which is closed at once so WriteIniInf can open
            // the new empty ini without a sharing conflict.
            if (!File.Exists(settingPath))
            {
                File.Create(settingPath).Close();
            }

            //必要な項目のデータを外部ファイルに入れる
            WriteIniInf(settingPath);
            #endregion

            #region ライセンスログをモジュールパスのフォルダにコピーする
            // The log is copied into the module folder under its own file name, overwriting any
            // earlier copy. lgPath, not the original, is what BaseTask and LicOverCounter read
            // afterwards.
            string lgPath = Path.GetFileName(tbxInputPath.Text);
            //モジュールパスの作成
            lgPath = Path.Combine(modulePath, lgPath);
            ////SWAT共通ライセンスログをコピる
            File.Copy(tbxInputPath.Text, lgPath, true);
            #endregion

            #region ライセンスログを操作マニュアルフォルダに保存する
            // When checkLog is on, a dated copy is placed beside the original by inserting
            // _yyyyMMdd before the extension; for example, a log named server.log becomes
            // server_yyyyMMdd.log with today's digits. An existing copy from the same day is
            // replaced only if the user answers Yes to MSG_012.
            if (checkLog.Checked)
            {
                //ファイル情報
                string lgTgtpath = tbxInputPath.Text;
                //拡張子を除いたパス
                string lgBasePath = Path.ChangeExtension(lgTgtpath, null);
                //集計年月日フォーマット
                string outFileTodayLg = DateTime.Today.ToString("yyyy" + "MM" + "dd");//"20150122";
                //ファイル名と拡張子の間に挿入する「yyyyMMdd」
                string lgOutPath = lgBasePath + "_" + outFileTodayLg + Path.GetExtension(lgTgtpath);

                //ファイルの存在をチェック
                if (File.Exists(lgOutPath))
                {
                    //YesNoのメッセージボックスを表示して
                    if (MessageBox.Show(Properties.Resources.MSG_012, Program.APP_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //Yesの時はファイルをコピぅ
                        File.Copy(lgTgtpath, lgOutPath, true);
                    }
                }
                else
                {
                    // No overwrite flag is needed because the dated file was just found not to
                    // exist.
                    File.Copy(lgTgtpath, lgOutPath);
                }
            }
            #endregion

            //ライセンス集計
            //集計が失敗した場合、フォーム、エクセル破棄して終了
            bool result = BaseTask(lgPath);
            // If BaseTask failed because no records remained, it has already shown MSG_015, so the
            // user sees that message and then MSG_011.
            if (!result)
            {
                //プログレスバー消して
                frm.Dispose();
                MessageBox.Show(Properties.Resources.MSG_011, Program.APP_NAME);
                return;
            }

            //進捗ダイアログ:50
            frm.ProgressBarValueUp();

            #region エクセルを作る
            //Excelの作成
            result = false;
            // This runs only after BaseTask has filled the lists. The paths tested below are the
            // per-family fields that SaveNewExcel fills.
            result = outExcelMain();
            if (!result)
            {
                //プログレスバー消して
                frm.Dispose();
                MessageBox.Show(Properties.Resources.MSG_011, Program.APP_NAME);
                return;
            }
            //進捗ダイアログ:60
            frm.ProgressBarValueUp();
            #endregion

            #region 集計
            //毎に集計
            result = false;
            // Each call replaces result, so the check below sees only the family that ran last. If
            // no family has both entries and a path, result stays false and the run ends with
            // MSG_011.
            if (snListSW.Count > 0 && outPathSW != string.Empty)
            {
                result = CountPerTime("SW", LicenseArrSW, outPathSW, 5);//グラフ集計
            }
            if (snListSWPDM.Count > 0 && outPathSWPDM != string.Empty)
            {
                result = CountPerTime("SWPDM", LicenseArrSWPDM, outPathSWPDM, 8);//グラフ集計
            }
            if (snListSWCOMP.Count > 0 && outPathSWCOMP != string.Empty)
            {
                result = CountPerTime("SWCOMP", LicenseArrSWCOMP, outPathSWCOMP, 6);//グラフ集計
            }
            if (snListSWSIM.Count > 0 && outPathSWSIM != string.Empty)
            {
                result = CountPerTime("SWSIM", LicenseArrSWSIM, outPathSWSIM, 4);//グラフ集計
            }
            if (result == false)
            {
                //プログレスバー消して
                frm.Dispose();
                MessageBox.Show(Properties.Resources.MSG_011, Program.APP_NAME);
                return;
            }

            //進捗ダイアログ:70
            frm.ProgressBarValueUp();

            //タイプ、利用時間の合計を算出
            if (snListSW.Count > 0 && outPathSW != string.Empty)
            {
                // The return value of TotalWorkTime is not checked. The last argument here and in
                // CountPerTime equals the number of license names BaseTask assigns to that family:
                // 5, 8, 6 and 4.
                TotalWorkTime("SW", LicenseArrSW, outPathSW, 5);//集計
            }
            if (snListSWPDM.Count > 0 && outPathSWPDM != string.Empty)
            {
                TotalWorkTime("SWPDM", LicenseArrSWPDM, outPathSWPDM, 8);//集計
            }
            if (snListSWCOMP.Count > 0 && outPathSWCOMP != string.Empty)
            {
                TotalWorkTime("SWCOMP", LicenseArrSWCOMP, outPathSWCOMP, 6);//集計
            }
            if (snListSWSIM.Count > 0 && outPathSWSIM != string.Empty)
            {
                TotalWorkTime("SWSIM", LicenseArrSWSIM, outPathSWSIM, 4);//集計
            }
            //進捗ダイアログ:80
            frm.ProgressBarValueUp();

            // ライセンスが不足しデニされた回数,デニされた時間,デニされた回数合計,
            // 最大不足ライセンス数,最大不足ライセンス起案時間 を計算
            if (snListSW.Count > 0 && outPathSW != string.Empty)
            {
                // Unlike the earlier steps, LicOverCounter receives the path of the copied log
                // rather than the parsed lists, together with the family's array and workbook.
                LicOverCounter(lgPath, LicenseArrSW, outPathSW);//集計 
            }
            if (snListSWPDM.Count > 0 && outPathSWPDM != string.Empty)
            {
                LicOverCounter(lgPath, LicenseArrSWPDM, outPathSWPDM);//集計
            }
            if (snListSWCOMP.Count > 0 && outPathSWCOMP != string.Empty)
            {
                LicOverCounter(lgPath, LicenseArrSWCOMP, outPathSWCOMP);//集計
            }
            if (snListSWSIM.Count > 0 && outPathSWSIM != string.Empty)
            {
                LicOverCounter(lgPath, LicenseArrSWSIM, outPathSWSIM);//集計
            }

            // エクセルのシートの削除
            if (snListSW.Count > 0 && outPathSW != string.Empty)
            {
                // Sheet deletion runs last for each workbook, after every other step has written
                // to it.
                DeleteExcelSheet(outPathSW, Properties.Resources.sheetName1);
            }
            if (snListSWPDM.Count > 0 && outPathSWPDM != string.Empty)
            {
                DeleteExcelSheet(outPathSWPDM, Properties.Resources.sheetName1);
            }
            if (snListSWCOMP.Count > 0 && outPathSWCOMP != string.Empty)
            {
                DeleteExcelSheet(outPathSWCOMP, Properties.Resources.sheetName1);
            }
            if (snListSWSIM.Count > 0 && outPathSWSIM != string.Empty)
            {
                DeleteExcelSheet(outPathSWSIM, Properties.Resources.sheetName1);
            }
            #endregion

            //プログレスバー消して
            frm.Dispose();
            //終了ダイアログ表示
            MessageBox.Show(Properties.Resources.MSG_013, Program.APP_NAME);
        }
        #endregion

        #region ライセンス集計メイン
        /// <summary>
        /// ライセンス集計メイン
        /// </summary>
        /// <param name="log">Flex LM のライセンスログ</param>
        /// <returns>成否</returns>
        private bool BaseTask(string log)
        {
            //ライセンスカウンタ初期化
            CounterClear();
            // 各アプリ用リストの初期化
            snListSW.Clear();
            // BaseTask resets the counters and lists from any earlier run, then reads the log into
            // one list of records and fixes OUT/IN pairing in three passes. It then sorts the
            // records into the four family lists via LCounter and copies each list into its
            // eight-column array.
            snListSWPDM.Clear();
            snListSWCOMP.Clear();
            snListSWSIM.Clear();

            //時間リセット
            string timeStamp = "Start";


            // ライセンスログの取得
            List<string> list = new List<string>();
            // Encoding.Default reads the log using the system's ANSI code page.
            StreamReader sr = new StreamReader(log, Encoding.Default);
            if (sr == null)
            {
                MessageBox.Show(Properties.Resources.MSG_014, Program.APP_NAME);
                return false;
            }
            string line = sr.ReadLine();

            while (line != null)
            {
                line = sr.ReadLine();


                // The start-up banner of the license manager (lmgrd) marks a new server session.
                // Its text also carries the start time used as the date source for the lines that
                // follow.
                if (line != null)
                {
                    //ライセンスログ開始行判断
                    if (Regex.IsMatch(line,
        @"\(lmgrd\) FLEXnet Licensing \(v\d+(\.\d+){3} build \d+ [a-z]\d+_[a-z]\d+\) started on [^ ]+ \(IBM PC\)",
                                     RegexOptions.IgnoreCase))
                    {
                        // ライセンスログ開始時間取得
                        int endIndex = line.LastIndexOf(')');
                        // The timestamp is the text inside the final pair of parentheses on the
                        // banner line.
                        int startIndex = line.LastIndexOf('(') + 1;
                        timeStamp = line.Substring(startIndex, endIndex - startIndex);

                        // The banner is kept in the list as a session boundary only once an IN/OUT
                        // record exists before it. It is stored as date plus the trimmed raw line,
                        // which the pairing pass below recognises with the same pattern.
                        if (list.Count > 0)
                        {
                            // 日付管理
                            String tmpDate = ChangeDateGraph(timeStamp);

                            //前後の空白を削除
                            line = line.Trim();
                            //日付+チェックした1行を追加
                            list.Add(tmpDate + "," + line);
                        }
                    }
                    //行にTimestampを判断
                    if (line.Contains(TIMESTAMP))
                    {
                        //timestamp切り取り
                        timeStamp = line.Substring(line.LastIndexOf(TIMESTAMP)).Replace(TIMESTAMP, "").Trim();
                    }

                    //ライセンスログチェック OUT and IN
                    if (line.Contains(OUT) || line.Contains(IN))
                    {
                        //日付取得
                        String tmpDate = ChangeDateGraph(timeStamp);
                        // A line whose date ChangeDateGraph cannot produce from the current
                        // timestamp is dropped entirely.
                        if (!string.IsNullOrEmpty(tmpDate))
                        {
                            //ライセンスログ取得
                            string result = string.Empty;
                            // On success, result has the form time,IN: or OUT:,license,user,host,
                            // with a trailing comma, and the stored record becomes date,time,....
                            if (checkLinePattern(line, ref result, CountKbn.InOut))
                            {
                                //日跨ぎを考慮
                                if (list.Count > 0)
                                {
                                    //前行の行の日時
                                    string[] arrBfLin = list[list.Count - 1].Split(',');
                                    // Log lines carry only a time, so midnight is detected by
                                    // comparison with the previous record. For example, if the
                                    // previous record is date D at 23:59:50 and this line is
                                    // 0:00:10 with timestamp date D, the earlier record parses as
                                    // later, so this record is dated D+1. Later lines compare
                                    // against that D+1 record and are moved forward as well. A
                                    // banner record does not parse as a date and time, so no shift
                                    // happens right after a restart.
                                    DateTime bfDt;
                                    //パースできる場合は値を入れる
                                    bool bfParseFlg = DateTime.TryParse(arrBfLin[0] + " " + arrBfLin[1], out bfDt);
                                    //今回の行の日時
                                    string[] arrTgtLin = result.Split(',');
                                    DateTime tgtDt;
                                    //パースできる場合は値を入れる
                                    bool tgtParseFlg = DateTime.TryParse(tmpDate + " " + arrTgtLin[0], out tgtDt);

                                    //前行の日時＞今回の行の日時
                                    if (bfParseFlg && tgtParseFlg && bfDt > tgtDt)
                                    {
                                        //日付を１日足して
                                        DateTime dt = DateTime.Parse(tmpDate);
                                        dt = dt.AddDays(1);
                                        // The shifted date is written back in yyyy/MM/dd form,
                                        // which the TryParse above reads again for the next line.
                                        tmpDate = dt.ToString("yyyy/MM/dd");
                                    }
                                }


                                //日付+チェックした1行を追加
                                list.Add(tmpDate + "," + result);

                            }
                        }
                    }
                }
            }
            sr.Close();

            // This pass makes each OUT have one matching IN. cnt counts open check-outs of the
            // same license, user and host. Repeated OUTs are removed and raise cnt, and
            // intermediate INs are removed until cnt returns to 0. For example, OUT, OUT, IN, IN
            // for one user collapses to the first OUT and the last IN.
            for (int i = 0; i < list.Count; i++)
            {
                int cnt = 0;
                String str = String.Empty;
                str = list[i];
                if (str.Contains(OUT))
                {
                    cnt = cnt + 1;
                    //-----------------------------------------------------
                    String out2 = string.Empty;
                    out2 = str.Substring(str.IndexOf(OUT));
                    //-----------------------------------------------------

                    string check = out2.Replace(OUT, IN);
                    // The scan starts just after i. Every removal is followed by j-- so the record
                    // that slid into position j is not skipped.
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        str = list[j];
                        if (str.Contains(check))
                        {//対象OUTに対してIN
                            cnt = cnt - 1;
                            if (cnt == 0)
                            {//同一ライセンス同一ユーザならBreak
                                break;
                            }
                            //前後に同じユーザが OUTが続く場合はダブルカウントにならないように１つ除外にする
                            list.RemoveAt(j);
                            //一個削除したから、index 一個巻戻りする。
                            j--;
                        }
                        else if (str.Contains(out2))
                        {//同一ライセンス、同ユーザが複数回有った場合
                            //次のカウンが上がるので、remove add をする
                            list.RemoveAt(j);
                            cnt = cnt + 1;
                            //上記２行で１回スキップされているので、一個index 巻戻りする。
                            j--;
                        }
                        else if (Regex.IsMatch(str,
            @"\(lmgrd\) FLEXnet Licensing \(v\d+(\.\d+){3} build \d+ [a-z]\d+_[a-z]\d+\) started on [^ ]+ \(IBM PC\)",
                                    RegexOptions.IgnoreCase))
                        {//次のログまでにINが無かった場合ここに入る
                            //次のログの先頭にINを作成する
                            //OUTの行から日付をセットする
                            String tmpDateLine = str.Substring(0, str.IndexOf(" " + "(lmgrd) FLEXnet Licensing",StringComparison.CurrentCultureIgnoreCase));
                            //取得した日付の後ろに、INと、ライセンス名、。。をつける
                            tmpDateLine = tmpDateLine + "," + check;
                            //上記出力文字列を次のログの１行前期に挿入
                            list.Insert(j, tmpDateLine.ToString());


                            // The scan stops at the first restart, so OUTs from the next session
                            // are paired on their own.
                            break;
                        }
                    }
                }
            }


            // Any OUT still without a later IN gets one appended at the end of the list. It reuses
            // the OUT record with the date and time of the list's last record, so it counts as
            // checked in at the last moment the log shows.
            for (int i = 0; i < list.Count; i++)
            {
                string str = list[i];
                // strLast is re-read on every iteration because appended IN records extend the
                // list. The loop also visits those records but skips them because they contain no
                // OUT:.
                string strLast = list[list.Count - 1];
                if (str.Contains(OUT))
                {
                    //--------------------------------------------------------
                    string out2 = str.Substring(str.IndexOf(OUT));
                    //--------------------------------------------------------
                    // OUTをINに置き換え
                    out2 = out2.Replace(OUT, IN);
                    bool flg = false;
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[j].Contains(out2))
                        {

                            flg = true;
                            break;
                        }
                    }
                    //ファイルの最後までにInが無い場合の出力
                    if (flg == false)
                    {
                        String[] tmpArrStr = str.Split(',');
                        String[] tmpArrLast = strLast.Split(',');
                        str = str.Replace(tmpArrStr[0], tmpArrLast[0]);
                        str = str.Replace(tmpArrStr[1], tmpArrLast[1]);
                        //OUTの後ろに、INをつける
                        str = str.Replace(OUT, IN);
                        list.Add(str);
                    }
                }
            }

            // Banners are only needed for pairing, so they are removed here. i-- keeps the next
            // record from being skipped after each removal.
            for (int i = 0; i < list.Count; i++)
            {
                if (Regex.IsMatch(list[i],
    @"\(lmgrd\) FLEXnet Licensing \(v\d+(\.\d+){3} build \d+ [a-z]\d+_[a-z]\d+\) started on [^ ]+ \(IBM PC\)",
                                    RegexOptions.IgnoreCase))
                {
                    //ログ開始行をリストから削除
                    list.RemoveAt(i);
                    i--;
                }
            }

            //取得件数確認
            if (list.Count < 1)
            {
                // MSG_015 is shown when no record survives parsing, and btnOK_Click then adds
                // MSG_011.
                MessageBox.Show(Properties.Resources.MSG_015, Program.APP_NAME);
                return false;
            }

            //ライセンス選択
            //上記で作ったリスト１行ずつループ）→全て、あるいは solidworks のみset　して、各上記リスト→Aryに展開

            for (int i = 0; i < list.Count; i++)
            {
                string str = list[i];
                if (str.Contains(OUT))
                {
                    // LCounter is called with +1 for a check-out and -1 for a check-in, and its
                    // returned string replaces the record.
                    str = LCounter(str, 1);
                }
                if (str.Contains(IN))
                {
                    str = LCounter(str, -1);
                }

                // Records that LCounter turns into ERROR are left out of every family list.
                if (str != "ERROR")
                {
                    string[] strList = str.Split(',');
                    // Field 3 is the license name. A name outside the four groups is skipped, but
                    // every name checkLinePattern accepts from licenseList belongs to one of them.
                    if (strList[3].Equals("solidworks") ||
                        strList[3].Equals("swofficepro") ||
                        strList[3].Equals("swofficepremium" ) ||
                        strList[3].Equals("swofficepremium_cwpro") ||
                        strList[3].Equals("swofficepremium_cwadvpro"))
                    {
                        snListSW.Add(str);

                    }
                    else if (strList[3].Equals("swpdmstd_cadeditor") ||
                    strList[3].Equals("swpdmstd_contributor") ||
                    strList[3].Equals("swpdmstd_viewer") ||
                    strList[3].Equals("swepdm_cadeditor") ||
                    strList[3].Equals("swepdm_cadeditorandweb") ||
                    strList[3].Equals("swepdm_contributor") ||
                    strList[3].Equals("swepdm_contributorandweb") ||
                    strList[3].Equals("swepdm_viewer"))
                    {
                        snListSWPDM.Add(str);
                    }
                    else if (strList[3].Equals("swcomposer") ||
                    strList[3].Equals("swcomposer_check") ||
                    strList[3].Equals("swcomposer_pathplanning") ||
                    strList[3].Equals("swcomposer_sync") ||
                    strList[3].Equals("swcomposer_syncenterprise") ||
                    strList[3].Equals("swcomposer_playerpro"))
                    {
                        snListSWCOMP.Add(str);
                    }
                    else if (strList[3].Equals("cae_cwstd") ||
                    strList[3].Equals("cae_cwpro") ||
                    strList[3].Equals("cae_cosmosfloworkspe") ||
                    strList[3].Equals("cae_cwadvpro"))
                    {
                        snListSWSIM.Add(str);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            //パフォーマンスが低いので配列に起きかえる
            //リスト count
            int countsw = snListSW.Count;
            // The lists are copied into fixed two-dimensional arrays for the counting steps that
            // follow.
            int countswpdm = snListSWPDM.Count;
            int countswcomp = snListSWCOMP.Count;
            int countswsim = snListSWSIM.Count;

            //配列
            LicenseArrSW = new string[countsw, 8];
            LicenseArrSWPDM = new string[countswpdm, 8];
            LicenseArrSWCOMP = new string[countswcomp, 8];
            LicenseArrSWSIM = new string[countswsim, 8];

            //日切り選択
            int int_dd = 0;
            // The first checked option wins in the order rdbMM, rdbDD, rdbHH.
            if (rdbMM.Checked) { int_dd = 1; }
            else if (rdbDD.Checked) { int_dd = 2; }
            else if (rdbHH.Checked) { int_dd = 3; }
            dateTimeLicenseState = new DateTimeLicenseState(int_dd);

            //ライセンス名によるリストから配列を作る
            for (int i = 0; i <= countsw - 1; i++)
            {
                // The split of date,time,kind,license,user,host,x gives fields 0 to 6. Column 4
                // joins user and host with @, for example user1@host1, while columns 5 and 6 keep
                // them separately.
                string[] str = snListSW[i].Split(',');
                //配列セット
                LicenseArrSW[i, 0] = str[0];
                LicenseArrSW[i, 1] = str[1];
                LicenseArrSW[i, 2] = str[2];
                LicenseArrSW[i, 3] = str[3];
                LicenseArrSW[i, 4] = str[4] + "@" + str[5];
                LicenseArrSW[i, 5] = str[4];
                LicenseArrSW[i, 6] = str[5];
                LicenseArrSW[i, 7] = str[6];
            }
            //ライセンス名によるリストから配列を作る(PDM)
            for (int i = 0; i <= countswpdm - 1; i++)
            {
                string[] str = snListSWPDM[i].Split(',');
                //配列セット
                LicenseArrSWPDM[i, 0] = str[0];
                LicenseArrSWPDM[i, 1] = str[1];
                LicenseArrSWPDM[i, 2] = str[2];
                LicenseArrSWPDM[i, 3] = str[3];
                LicenseArrSWPDM[i, 4] = str[4] + "@" + str[5];
                LicenseArrSWPDM[i, 5] = str[4];
                LicenseArrSWPDM[i, 6] = str[5];
                LicenseArrSWPDM[i, 7] = str[6];
            }
            //ライセンス名によるリストから配列を作る(Composer)
            for (int i = 0; i <= countswcomp - 1; i++)
            {
                string[] str = snListSWCOMP[i].Split(',');
                //配列セット
                LicenseArrSWCOMP[i, 0] = str[0];
                LicenseArrSWCOMP[i, 1] = str[1];
                LicenseArrSWCOMP[i, 2] = str[2];
                LicenseArrSWCOMP[i, 3] = str[3];
                LicenseArrSWCOMP[i, 4] = str[4] + "@" + str[5];
                LicenseArrSWCOMP[i, 5] = str[4];
                LicenseArrSWCOMP[i, 6] = str[5];
                LicenseArrSWCOMP[i, 7] = str[6];
            }
            //ライセンス名によるリストから配列を作る(SWSim)
            for (int i = 0; i <= countswsim - 1; i++)
            {
                string[] str = snListSWSIM[i].Split(',');
                //配列セット
                LicenseArrSWSIM[i, 0] = str[0];
                LicenseArrSWSIM[i, 1] = str[1];
                LicenseArrSWSIM[i, 2] = str[2];
                LicenseArrSWSIM[i, 3] = str[3];
                LicenseArrSWSIM[i, 4] = str[4] + "@" + str[5];
                LicenseArrSWSIM[i, 5] = str[4];
                LicenseArrSWSIM[i, 6] = str[5];
                LicenseArrSWSIM[i, 7] = str[6];
            }
            // true means at least one record survived pairing, even if all four family lists came
            // out empty.
            return true;
        }
        #endregion

        #region ライセンスログ有無チェック
        /// <summary>
        /// ライセンスログ有無チェック
        /// </summary>
        /// <param name="line">チェック対象文字列</param>
        /// <param name="resultString">OUT:とIN:との文字列</param>
        /// <param name="InOutkbn">チェック対象文字列区分：IN、OUT含んでいるか　全部</param>
        /// <returns></returns>
        private bool checkLinePattern(string line, ref string resultString,CountKbn InOutkbn)
        {
            StringBuilder sb1 = new StringBuilder();
            resultString = string.Empty;
            try
            {
                //＠より後ろの（以降を削除
                int atIndex = line.LastIndexOf("@");

                //　（より後ろに＠がある場合
                if (line.LastIndexOf("(") > atIndex)
                {
                    //（前で切る
                    atIndex = line.LastIndexOf("(");
                    // Text in parentheses after the last @ is cut away, so the host field ends
                    // cleanly. A ( that appears before the @ is left alone.
                    line = line.Substring(0, atIndex);
                }

                //8文字未満なら対象外
                if (8 > line.Length) { return false; }

                // リスト項目１（日付）
                if (line.Length >= 8)
                {
                    // The first eight characters must be a time such as " 9:05:12" or "10:15:30".
                    // It is checked by appending it to today's long date and parsing the result,
                    // and the trimmed time becomes the first field.
                    DateTime sample = DateTime.Now;
                    //日付取得
                    String strline = line.Substring(0, 8);
                    //１文字目が空欄じゃないならば空欄を前に入れる
                    if (!strline.StartsWith(" "))
                    {
                        strline = " " + strline;
                    }
                    //上記の日付取得ができるか
                    if (!DateTime.TryParse(sample.ToLongDateString() + strline, out sample))
                    {
                        return false;
                    }
                    //空欄前後削除して、日付を保存
                    sb1.Append(strline.Trim() + ",");
                }

                //OUT or IN
                if (CountKbn.InOut == InOutkbn)
                {
                    // IN: is tested before OUT:, so a line containing both is recorded as IN.
                    if (line.Contains(IN))
                    {
                        sb1.Append("IN:" + ",");

                    }
                    else if (line.Contains(OUT))
                    {
                        sb1.Append("OUT:" + ",");
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (line.Contains(DENIED))
                    {
                        sb1.Append("DENIED:" + ",");//DENIED 判別用
                    }
                    else
                    {
                        return false;
                    }
                }

                // ライセンス名
                bool flgLnc = false;
                // The name is matched with its quotes, so a quoted swofficepremium_cwpro is never
                // taken for swofficepremium. Lines naming no listed license are rejected.
                string licensensmae = string.Empty;
                foreach (string s in licenseList)
                {
                    // 引用符ごと比べる(swofficepremium_cwpro を swofficepremium と取り違えない)
                    if (line.Contains("\"" + s + "\""))
                    {
                        licensensmae = s;
                        sb1.Append(s + ",");
                        flgLnc = true;
                        break;
                    }
                }
                if (flgLnc == false)
                {
                    return false;
                }

                string strtime = string.Empty;
                int lastIndex = -1;
                int addrindex = -1;
                // For IN/OUT lines, the user name starts after the last space of the trimmed line
                // and runs up to the last @.
                line = line.Trim();
                if (CountKbn.InOut == InOutkbn)
                {
                    //OUT:、IN: を切り取る
                    lastIndex = line.LastIndexOf(" ");
                    if (lastIndex == -1) { return false; }
                }
                else
                {
                    // For DENIED lines, the name is located without quotes. Adding its length plus
                    // 1 reaches the character after the closing quote, so the substring below
                    // starts one further, at the user name.
                    lastIndex = line.LastIndexOf(licensensmae);
                    if (lastIndex == -1) { return false; }
                    lastIndex = lastIndex + licensensmae.Length + 1;

                }

                addrindex = line.LastIndexOf("@");
                if (addrindex == -1) { return false; }

                // The user position must come before the @. Otherwise the line has no user@host
                // tail and is rejected.
                if (lastIndex > addrindex) { return false; }
                //ユーザー名切り取り
                strtime = line.Substring(lastIndex + 1, addrindex - lastIndex - 1);
                sb1.Append(strtime + ",");


                //ホスト名切り取り
                string atdimon_tmp = line.Substring(addrindex);
                // The host is everything after the last @ up to the first space, with @ characters
                // dropped. An empty host rejects the line.
                StringBuilder atdimon = new StringBuilder();
                foreach (char c in atdimon_tmp)
                {
                    if (c.Equals(' ')) { break; }
                    if (!c.Equals('@')) { atdimon.Append(c.ToString()); }
                }
                atdimon_tmp = atdimon.ToString();
                if (string.IsNullOrEmpty(atdimon_tmp)) { return false; }
                sb1.Append(atdimon_tmp + ",");

                // resultString stays empty on every false return because it was cleared at the
                // start.
                resultString = sb1.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region　新規エクセルを作る
        /// <summary>
        /// 新規エクセルを作る
        /// </summary>
        /// <returns></returns>
        private bool SaveNewExcel(string categoryName)
        {
            //　現在時刻取得
            String tmpString = DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss");

            // hh is the 12-hour clock, so at 14:07:09 tmpTime becomes 020709.
            String tmpTime = tmpString.Substring(tmpString.IndexOf(" ") + 1);
            tmpTime = tmpTime.Replace(":", "");

            //　日付保持
            outPath = tmpString.Substring(0, tmpString.IndexOf(" "));
            // The date part loses its separators to become yyyyMMdd digits. The file name is
            // outPath1, the category, _, the date digits and hhmm, for example
            // ...SWPDM_<date>0207.
            outPath = outPath.Replace(@"/", "");

            //　ファイル名
            outPath = Path.Combine(tbxOutputPath.Text, Properties.Resources.outPath1 + categoryName + "_" + outPath + tmpTime.Substring(0, 4));

            //　ファイルが無かった場合はxlsxをつける
            if (!File.Exists(outPath + ".xlsx"))
            {
                // If that name is already taken, the seconds are appended, giving ...0207 followed
                // by 09 and then .xlsx.
                outPath = outPath + ".xlsx";
            }
            else
            {
                //　ファイルが有った場合は秒と.xlsxを追加 
                outPath = outPath + tmpTime.Substring(4) + ".xlsx";
            }

            // The category name is compared case-insensitively to decide which per-family path
            // field receives the new name. Any other category only updates outPath.
            if (categoryName.Equals("SOLIDWORKS", StringComparison.CurrentCultureIgnoreCase))
            {
                outPathSW = outPath;
            }
            else if (categoryName.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                outPathSWPDM = outPath;
            }
            else if (categoryName.Equals("SWComposer", StringComparison.CurrentCultureIgnoreCase))
            {
                outPathSWCOMP = outPath;

            }
            else if (categoryName.Equals("SWSimulation", StringComparison.CurrentCultureIgnoreCase))
            {
                outPathSWSIM = outPath;
            }

            //　新規エクセル作成し。
            string strMsg = "";
            // A failure message is shown only when the helper supplied one. A failure with an
            // empty message still returns false, but silently.
            bool result = Cls_LicenseCounterCommon.func_SaveNewExcel(outPath, ref strMsg);
            if (result == false && strMsg != "")
            {
                MessageBox.Show(strMsg, Program.APP_NAME);

            }
            return result;
        }

        #endregion

    }



}
