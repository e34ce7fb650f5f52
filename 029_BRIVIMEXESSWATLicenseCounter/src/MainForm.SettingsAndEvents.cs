/*
 * Moves settings and inputs for a license-usage report between the form and INI files, validates
 * the date and time range controls, and builds per-license usage rankings on an Excel worksheet.
 * ReadLicenseInf fills the shared LInfo array and the name labels from one INI section, and
 * WriteIniInf saves the current control values to another. SortLicTime orders a name/time table by
 * time, highest first, before WriteRank writes it as a ranked block. modulePath is shared: the
 * license settings handler sets it and the log-file picker compares against it. The date and time
 * checks snap the edited range back into order when the end falls before the start.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using BRIVIMEX.ES.SWAT.Common;
using Microsoft.Win32;
using System.Reflection;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        #region IniFile

        /// <summary>
        /// ライセンス情報取得
        /// </summary>
        /// <param name="iniPath">Ini(パス)</param>
        private void ReadLicenseInf(string iniPath)
        {
            // Six fixed slots are read, so LInfo must already hold at least six elements. Each key
            // falls back to an empty string when it is missing from the file.
            string st = string.Empty;
            // One 256-character buffer is reused for every read. Each call replaces its contents,
            // so a longer value is cut to fit the buffer.
            StringBuilder sb = new StringBuilder(256);
            // Only license names are also shown on labels. The feature names and separator
            // characters read below are stored in LInfo alone.
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_1", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_1.Text = st;
            LInfo[0].LicenseName = st;
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_2", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_2.Text = st;
            LInfo[1].LicenseName = st;
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_3", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_3.Text = st;
            LInfo[2].LicenseName = st;
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_4", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_4.Text = st;
            LInfo[3].LicenseName = st;
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_5", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_5.Text = st;
            LInfo[4].LicenseName = st;
            GetPrivateProfileString("SettingLicenseInfo", "LicenseName_6", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            lbl_LicenseName_6.Text = st;
            LInfo[5].LicenseName = st;

            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_1", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[0].LicenseFeatureName = st;
            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_2", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[1].LicenseFeatureName = st;
            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_3", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[2].LicenseFeatureName = st;
            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_4", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[3].LicenseFeatureName = st;
            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_5", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[4].LicenseFeatureName = st;
            GetPrivateProfileString("SettingLicenseInfo", "FeatureName_6", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[5].LicenseFeatureName = st;

            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_1", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[0].SeparateChar = st;
            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_2", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[1].SeparateChar = st;
            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_3", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[2].SeparateChar = st;
            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_4", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[3].SeparateChar = st;
            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_5", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[4].SeparateChar = st;
            GetPrivateProfileString("SettingLicenseInfo", "SeparateChar_6", "", sb, (uint)sb.Capacity, iniPath);
            st = sb.ToString();
            LInfo[5].SeparateChar = st;
        }

        /// <summary>
        /// 日付変換
        /// </summary>
        /// <param name="sValue">日付文字列</param>
        private DateTime ConvertDate(string sValue)
        {
            // Both empty input and unparsable text give the current time rather than an exception.
            DateTime ret = DateTime.Now;
            if (string.IsNullOrEmpty(sValue))
            {
                return ret;
            }

            // Parsing follows the current culture. On failure TryParse leaves ret at
            // DateTime.MinValue, which is why the fallback below returns DateTime.Now again
            // instead of ret.
            if (DateTime.TryParse(sValue, out ret) == true)
            {
                return ret;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Ini(設定値)出力
        /// </summary>
        /// <param name="iniPath">Ini(パス)</param>
        private void WriteIniInf(string iniPath)
        {
            // 入力値
            string st = null;
            // Every value goes to the InputValue section exactly as the control displays it, with
            // no validation. The date pickers are saved as formatted text.
            st = tbxInputPath.Text;
            WritePrivateProfileString("InputValue", "LogFilePath", st, iniPath);
            st = tbxOutputPath.Text;
            WritePrivateProfileString("InputValue", "OutputFolder", st, iniPath);
            st = startDate.Text;
            WritePrivateProfileString("InputValue", "DateStart", st, iniPath);
            st = EndDate.Text;
            WritePrivateProfileString("InputValue", "DateEnd", st, iniPath);

            // Each weekday checkbox is stored as "1" when checked and "0" when not, one key per
            // day.
            if (checkSun.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Sun", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Sun", st, iniPath);
            }
            if (checkMon.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Mon", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Mon", st, iniPath);
            }
            if (checkTue.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Tue", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Tue", st, iniPath);
            }
            if (checkWed.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Wed", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Wed", st, iniPath);
            }
            if (checkThu.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Thu", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Thu", st, iniPath);
            }
            if (checkFri.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Fri", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Fri", st, iniPath);
            }
            if (checkSat.Checked)
            {
                st = "1";
                WritePrivateProfileString("InputValue", "Sat", st, iniPath);
            }
            else
            {
                st = "0";
                WritePrivateProfileString("InputValue", "Sat", st, iniPath);
            }

            st = cmbstrH.Text;
            WritePrivateProfileString("InputValue", "StartHour", st, iniPath);
            st = cmbstrM.Text;
            WritePrivateProfileString("InputValue", "StartMin", st, iniPath);
            st = cmbendH.Text;
            WritePrivateProfileString("InputValue", "FinishHour", st, iniPath);
            st = cmbendM.Text;
            WritePrivateProfileString("InputValue", "FinishMin", st, iniPath);
            // The numeric controls are saved through their Text property, so the stored value is
            // the displayed string.
            st = numRank.Text;
            WritePrivateProfileString("InputValue", "Ranking", st, iniPath);
            st = numLicName_1.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_1", st, iniPath);
            st = numLicName_2.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_2", st, iniPath);
            st = numLicName_3.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_3", st, iniPath);
            st = numLicName_4.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_4", st, iniPath);
            st = numLicName_5.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_5", st, iniPath);
            st = numLicName_6.Text;
            WritePrivateProfileString("InputValue", "Lic_LicenseName_6", st, iniPath);
            // ユーザ/グループ対比ファイル
            st = txtUserGroupFilePath.Text;
            WritePrivateProfileString("InputValue", "UserGroupFilePath", st, iniPath);
        }
        #endregion

        /// <summary>
        /// 時間の得点ソート処理
        /// </summary>
        private void SortLicTime(ref string[,] LicArr)
        {
            // The loop stops one short of the last row because each step compares row j with row
            // j+1. An empty table has an upper bound of -1, so nothing runs.
            for (int j = 0; j < LicArr.GetUpperBound(0); j++)
            {
                var hitoku = LicArr[j, 0]; // 氏名
                // Column 1 must hold text that decimal.Parse accepts, or the sort throws part-way
                // through.
                var zikan = decimal.Parse(LicArr[j, 1]); // 使用時間 
                var hitoku1 = LicArr[j + 1, 0]; // 氏名
                var zikan1 = decimal.Parse(LicArr[j + 1, 1]); // 使用時間

                // Rows are swapped only when the later time is larger, which orders the times from
                // highest to lowest. Rows with equal times keep their relative order.
                if (zikan < zikan1)
                {
                    LicArr[j, 0] = hitoku1;
                    LicArr[j, 1] = zikan1.ToString();

                    LicArr[j + 1, 0] = hitoku;
                    LicArr[j + 1, 1] = zikan.ToString();
                    // The loop increment turns -1 into 0, so every swap restarts the scan from the
                    // top. For example, times 2,5,3 become 5,2,3 and then 5,3,2, and a final pass
                    // with no swaps ends the loop.
                    j = -1;
                }
            }
        }

        /// <summary>
        /// ランキング作成の順位
        /// </summary>
        /// <param name="sheet">シート</param>
        /// <param name="LicList">得点配列</param>
        /// <param name="nRow">ワークシートの行数</param>
        /// <param name="Name">タイトル</param>
        /// <returns>処理後のワークシートの行数</returns>
        private int WriteRank(ref Excel.Worksheet sheet, string[,] LicList, int nRow, string Name)
        {
            // i is declared outside the loops because its value after the second loop decides the
            // returned row count.
            int i = 0;
            // Only the top 'ranking' entries get their own rows. The rest are folded into a single
            // "etc" row.
            int ranking = (int)numRank.Value;
            decimal ikagai = 0;

            //順位出力
            sheet.Cells[nRow + 1, 1] = Resources.sheet5_Cell1;
            // The header sits on the row after nRow. Data rows begin two rows below nRow.
            sheet.Cells[nRow + 1, 2] = Resources.sheet5_Cell2;
            sheet.Cells[nRow + 1, 3] = Name + Resources.sheet5_Cell3;
            sheet.Cells[nRow + 1, 4] = Name + Resources.sheet5_Cell4;

            // The first pass sums every time into ikagai. Each percentage below is a share of this
            // total.
            for (i = 0; i <= LicList.GetUpperBound(0); i++)
            {
                ikagai = decimal.Parse(LicList[i, 1]) + ikagai;
            }

            decimal zikan = 0;
            decimal buai = 0;
            for (i = 0; i <= LicList.GetUpperBound(0); i++)
            {
                // Once the rank limit is reached, one summary row holds the remaining time (total
                // minus the time already listed) and the remaining share (100 minus the listed
                // percentages), or 0 if nothing has been listed yet.
                if (i >= ranking)
                {
                    sheet.Cells[nRow + i + 2, 1] = Resources.sheet5_Cell5;
                    sheet.Cells[nRow + i + 2, 2] = "etc";
                    sheet.Cells[nRow + i + 2, 3] = (ikagai - zikan);

                    if (buai > 0)
                    {
                        sheet.Cells[nRow + i + 2, 4] = (100 - buai);
                    }
                    else
                    {
                        sheet.Cells[nRow + i + 2, 4] = 0;
                    }

                    nRow++;
                    break;
                }


                // The rank cell is the 1-based position followed by a resource suffix. The input
                // is expected to be sorted already, for example by SortLicTime.
                sheet.Cells[nRow + i + 2, 1] = (i + 1) + Resources.sheet5_Cell6;
                sheet.Cells[nRow + i + 2, 2] = LicList[i, 0];
                sheet.Cells[nRow + i + 2, 3] = LicList[i, 1];
                zikan = zikan + decimal.Parse(LicList[i, 1]);

                decimal cal = decimal.Parse(LicList[i, 1]);

                // With a zero total the division is skipped and cal stays the raw time. Otherwise
                // the share is rounded to one decimal place, with halves rounded away from zero.
                if (ikagai > 0)
                {
                    cal = (cal / ikagai) * 100;
                    cal = Math.Round(cal, 1, MidpointRounding.AwayFromZero);
                }

                sheet.Cells[nRow + i + 2, 4] = cal.ToString();

                // The running share is summed from rounded values. Once it reaches 100 the list
                // stops early, because nothing is left for an "etc" row.
                buai = buai + cal;
                if (buai >= 100)
                {
                    nRow++;
                    break;
                }

            }

            // For example, with nRow 0, a rank limit of 3 and five equal times, rows 2 to 4 show
            // 20.0 each and row 5 shows etc with 40. nRow becomes 1 and i stays 3, so the method
            // returns 4. On every path the result is one less than the last row written.
            nRow = nRow + i;

            return nRow;
        }
        // Snl.logファイル
        // Ver3.0以降は、レジストリから取得する
        private string GetSnlLog() // Snl.logファイル 
        {
            string ret = "";

            // The single-argument OpenSubKey opens the key read-only. A missing key leaves the
            // result empty.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(LOG_REG_SUBKEY_NAME);
            if (key != null)
            {
                // A missing value also gives an empty string. The cast expects the value to be
                // stored as a string.
                ret = (string)key.GetValue(LOG_REG_KEY_NAME, "");
                key.Close();
            }

            return ret;
        }

        /// <summary>
        /// [ボタン押下]ファイル参照ボタンクリック
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.filter1 + "(*.log)|*.log";
                ofd.Multiselect = false;                // 複数選択
                ofd.RestoreDirectory = true;            // カレントディレクトリを復元する
                ofd.CheckFileExists = true;             // ファイルの存在チェック
                ofd.CheckPathExists = true;             // パスの存在チェック

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string strFilePath = ofd.FileName;  // IMPORT元ファイル

                    // モジュールフォルダのファイル選択時にメッセージ表示
                    if (System.IO.Path.GetDirectoryName(strFilePath).Equals(modulePath) == true)
                    {
                        MessageBox.Show(Resources.MSG_024, Program.APP_NAME);
                        return;
                    }

                    // ファイルが拡張子「log」かどうか判定
                    if (System.IO.Path.GetExtension(strFilePath).ToLower().Equals(".log") == true)
                    {
                        tbxInputPath.Text = strFilePath;
                    }
                    else
                    {
                        MessageBox.Show(Resources.MSG_025, Program.APP_NAME);
                    }
                }
            }
        }

        /// <summary>
        /// [ボタン押下]ファイル参照ボタンクリック
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string strDir = fbd.SelectedPath;
                    // The chosen folder is only shown here. Nothing checks whether it can be
                    // written to.
                    tbxOutputPath.Text = strDir;
                }
            }
        }

        /// <summary>
        /// 取消ボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 年月日カレンダーアイテム決定
        /// </summary>
        private void dateTimePicker_CloseUp(object sender, EventArgs e)
        {
            // The result is ignored. The check corrects the picker and shows a message when the
            // range is reversed.
            checkDateTerm((DateTimePicker)sender);
        }

        /// <summary>
        /// 時分の値選択イベント
        /// </summary>
        private void cmbHM_SelectedValueChanged(object sender, EventArgs e)
        {
            // 初期表示時は誤入力チェック判定を行わず
            if (initFlg == true)
            {
                checkTimeTerm((ComboBox)sender, true);
            }
            else
            {
                checkTimeTerm((ComboBox)sender, false);
            }
        }

        /// <summary>
        /// バージョン情報表示
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            // appフォルダのパスを取得
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // ライセンスチェック
            LicenseChecker licence = new LicenseChecker(exePath);
            licence.Validate();

            // バージョン情報を表示
            VersionDispMenu versionDisp = new VersionDispMenu(licence.LicensedFrom, licence.LicensedTo);
            versionDisp.ShowDialog();
        }

        /// <summary>
        /// 言語設定
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            frmLanguage form = new frmLanguage();
            form.ShowDialog();
        }

        /// <summary>
        /// 時(開始)
        /// </summary>
        /// <param name="sender">イベント発生元(オブジェクト)</param>
        /// <param name="e"></param>
        private void cmbH_Validating(object sender, CancelEventArgs e)
        {
            string st = ((ComboBox)sender).Text;
            // Blank text passes, because IsTimeByKind treats an empty entry as valid. Only entries
            // that are filled in but out of range block the focus change.
            if (IsTimeByKind(TimeKind.Hour, st, true) == false)
            {
                // Cancelling Validating keeps focus on the combo box until the user enters a valid
                // value.
                e.Cancel = true;
                this.ActiveControl = (ComboBox)sender;
            }
        }

        /// <summary>
        /// 分(開始)
        /// </summary>
        /// <param name="sender">イベント発生元(オブジェクト)</param>
        /// <param name="e"></param>
        private void cmbM_Validating(object sender, CancelEventArgs e)
        {
            string st = ((ComboBox)sender).Text;
            if (IsTimeByKind(TimeKind.Minutes, st, true) == false)
            {
                e.Cancel = true;
                this.ActiveControl = (ComboBox)sender;
            }
        }

        /// <summary>
        /// 数値入力判定(時分)
        /// </summary>
        /// <param name="timeKind">時分判定結果</param>
        /// <param name="inputVal">入力値</param>
        /// <param name="showErrorMessage">エラーメッセージ表示管理フラグ</param>
        /// <returns></returns>
        private bool IsTimeByKind(TimeKind timeKind, string inputVal, bool showErrorMessage)
        {
            int i = 0;
            string msg = string.Empty;

            // スペースを排除
            inputVal = inputVal.Trim();

            // 入力判定：入力が無い場合は
            if (string.IsNullOrEmpty(inputVal) == true) { return true; }

            // 時か分かを判定
            if (timeKind == TimeKind.Hour)
            {
                // 時の最大値
                i = 23;
                msg = Resources.MSG_026;
            }
            else
            {
                // 分の最大値
                i = 59;
                msg = Resources.MSG_027;
            }

            // 数値判定及び設定値判定
            int value = 0;
            // The value must parse as a whole number within range. For example, "07" is a valid
            // hour and "24" is not; "60" fails as a minute, and text with a decimal point fails
            // for both.
            if ((int.TryParse(inputVal, out value) == true) && (value >= 0) && (value <= i))
            {
                return true;
            }
            else
            {
                if (showErrorMessage == true)
                {
                    MessageBox.Show(msg, Program.APP_NAME);
                }
                return false;
            }
        }

        /// <summary>
        /// ライセンス情報設定ボタン押下
        /// </summary>
        private void btnLisenceInfo_Click(object sender, EventArgs e)
        {
            // appフォルダのパスを取得
            AppFolder app = new AppFolder();
            // The shared modulePath field is refreshed here, and btnInput_Click later relies on it
            // to reject logs in this folder.
            modulePath = app.CreateCommandFolder(AppFolder.SWATCommand.LicenseCounterforFNL);

            // iniファイルのパス
            string sFilePath = modulePath + @"\FNLManager.ini";

            frm_SettingLisenceInfo frmSetting = new frm_SettingLisenceInfo();
            // The settings dialog is modal, so the INI file is re-read only after the user closes
            // it. This refreshes the labels and LInfo with any saved changes.
            frmSetting.ShowDialog();

            // iniファイルの存在チェック
            if (File.Exists(sFilePath) == true)
            {
                // ライセンス情報を読み込み
                ReadLicenseInf(sFilePath);
            }

        }

        /// <summary>
        /// 年月日選択(開始年月日・終了年月日)
        /// </summary>
        /// <param name="picker">DateTimePickerコントロール</param>
        /// <returns>判断結果(TRUE:正、FALSE:誤)</returns>
        private bool checkDateTerm(DateTimePicker picker)
        {
            string msg = string.Empty;

            // The message depends on which picker was changed, because the correction always moves
            // the picker that was edited.
            if (picker == this.startDate)
            {
                msg = Resources.MSG_028;
            }
            else
            {
                msg = Resources.MSG_029;
            }

            DateTime dateCompared = picker.Value;
            // Both values are round-tripped through their current-culture string form before the
            // comparison.
            DateTime st = DateTime.Parse(this.startDate.Value.ToString());
            DateTime et = DateTime.Parse(this.EndDate.Value.ToString());
            // 開始年月日のチェック
            if (et < st)
            {
                MessageBox.Show(msg, Program.APP_NAME);
                // The edited picker is set to the other picker's value, so the two become equal.
                // For example, a start of the 10th against an end of the 5th resets the start to
                // the 5th.
                picker.Value = (picker == this.startDate) ? et : st;
                this.ActiveControl = picker;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 時判断選択(開始時刻・終了時刻)
        /// </summary>
        /// <param name="cmbBox">コントロール</param>
        /// <param name="showErrorMessage">エラーメッセージ表示管理フラグ</param>
        /// <returns>判断結果(TRUE:正、FALSE:誤)</returns>
        private bool checkTimeTerm(ComboBox cmbBox, bool showErrorMessage)
        {
            string msg = string.Empty;
            bool isStart = false;

            // 入力値判定
            if (string.IsNullOrEmpty(this.cmbstrH.Text.Trim()) ||
                string.IsNullOrEmpty(this.cmbstrM.Text.Trim()) ||
                string.IsNullOrEmpty(this.cmbendH.Text.Trim()) ||
                string.IsNullOrEmpty(this.cmbendM.Text.Trim()))
            {
                return true;
            }

            // メッセージ表示判定
            if (cmbBox.Equals(this.cmbstrH) || cmbBox.Equals(this.cmbstrM))
            {
                isStart = true;
                msg = Resources.MSG_030;
            }
            else
            {
                isStart = false;
                msg = Resources.MSG_031;
            }
            // The hour and minute texts are joined as "H:M" and parsed as times of day. Text that
            // fails to parse throws here.
            string st = this.cmbstrH.Text.Trim() + ":" + this.cmbstrM.Text.Trim();
            string et = this.cmbendH.Text.Trim() + ":" + this.cmbendM.Text.Trim();
            DateTime dtSt = DateTime.Parse(st);
            DateTime dtEnd = DateTime.Parse(et);

            // 時刻チェック
            if (dtEnd < dtSt)
            {
                if (showErrorMessage == true)
                {
                    MessageBox.Show(msg, Program.APP_NAME);
                    // This flag records that a correction message was just shown. It suppresses
                    // the next equal-time message once.
                    errChangeFlg = true;
                }

                // The box that was not edited is moved. For example, changing the start to 10:30
                // while the end is 09:00 sets the end to 10:30 as well.
                if (isStart == true)
                {
                    this.cmbendH.Text = this.cmbstrH.Text.Trim();
                    this.cmbendM.Text = this.cmbstrM.Text.Trim();
                }
                else
                {
                    this.cmbstrH.Text = this.cmbendH.Text.Trim();
                    this.cmbstrM.Text = this.cmbendM.Text.Trim();
                }

                this.ActiveControl = cmbBox;
                return false;
            }

            // Equality is tested on the trimmed strings, not the parsed times, so "9" and "09"
            // count as different entries.
            if (this.cmbstrH.Text.Trim().Equals(this.cmbendH.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) == true && this.cmbstrM.Text.Trim().Equals(this.cmbendM.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) == true)
            {

                if (showErrorMessage == true && errChangeFlg == false)
                {
                    MessageBox.Show(Resources.MSG_045, Program.APP_NAME);
                }

                // The flag is cleared here, so only one equal-time message is ever suppressed
                // after a correction.
                errChangeFlg = false;
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユーザグループ対比ファイルボタンクリック
        /// </summary>
        private void btnUsrGrpFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The dialog filter and existence check are the only tests applied. Unlike the log
                // picker, no extension check follows.
                ofd.Filter = Resources.filter2 + "(*.xlsx)|*.xlsx";
                ofd.Multiselect = false; // 複数選択
                ofd.RestoreDirectory = true; // カレントディレクトリを復元する
                ofd.CheckFileExists = true; // ファイルの存在チェック
                ofd.CheckPathExists = true; // パスの存在チェック

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtUserGroupFilePath.Text = ofd.FileName;
                }
            }

        }
        #region Excel Sheet Delete
        /// <summary>
        /// Excelシートの削除
        /// </summary>
        /// <param name="excelFilePath">Excelファイル(絶対パス)</param>
        /// <param name="sheetName">シート名</param>
        private void DeleteExcelSheet(string excelFilePath, string sheetName)
        {
            Excel.Application app = null;
            Excel.Workbooks wbks = null;
            Excel.Workbook wbk = null;
            Excel.Worksheet sht = null;
            Excel.Sheets sheets = null;

            try
            {
                // Excelアプリケーションオブジェクトをつくる
                try
                {
                    // Excel is started through the class ID given here. If creation fails, the
                    // error is shown and app stays null, so the rest of the method is skipped and
                    // the finally block has nothing to quit.
                    app = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    // Turning off alerts lets Delete run without Excel's confirmation dialog. It
                    // also lets Quit close the workbook without a save prompt.
                    app.DisplayAlerts = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Program.APP_NAME);
                    if (app != null) Marshal.ReleaseComObject(app);
                    app = null;
                }
                if (app != null)
                {
                    wbks = app.Workbooks;
                    // An exception from Open propagates to the caller after the finally block has
                    // run.
                    wbk = wbks.Open(excelFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Sheetオブジェクトをつくる
                    sheets = wbk.Worksheets;

                    // Sheetの個数取得
                    int sheetNum = wbk.Worksheets.Count;

                    // Sheet削除
                    // 【注意】Sheetが1枚の時は例外エラーが発生するので、処理実行しない！
                    if (sheetNum > 1)
                    {
                        // Sheets are 1-based in Excel. Only the first sheet whose name matches
                        // exactly (case-sensitive) is deleted.
                        for (int i = 1; i <= sheetNum; i++)
                        {
                            sht = sheets.get__Default(i) as Excel.Worksheet;

                            // シートが存在しているかチェック
                            if (sheetName.Equals(sht.Name))
                            {
                                sht.Delete();
                                // The workbook is saved right after the deletion. When no sheet
                                // matches, nothing is saved.
                                wbk.Save();
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (app != null)
                {
                    // Quit runs before the references are released. They are released in the
                    // reverse order they were obtained, so Excel's process can exit.
                    app.Quit();
                }

                if (sht != null) Marshal.ReleaseComObject(sht);
                if (sheets != null) Marshal.ReleaseComObject(sheets);
                if (wbk != null) Marshal.ReleaseComObject(wbk);
                if (wbks != null) Marshal.ReleaseComObject(wbks);
                if (app != null) Marshal.ReleaseComObject(app);
            }
        }
        #endregion

        /// <summary>
        /// ユーザ/グループ対比ファイル名削除
        /// [ボタン押下]Del/バックスペースキー押下
        /// </summary>
        private void txtUserGroupFilePath_KeyDown(object sender, KeyEventArgs e)
        {
            // Either key clears the whole path rather than a single character, because the path
            // comes only from the file dialog.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (txtUserGroupFilePath.Text != "")
                {
                    txtUserGroupFilePath.Text = "";
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container when called from Dispose() and not from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }

    }
}
