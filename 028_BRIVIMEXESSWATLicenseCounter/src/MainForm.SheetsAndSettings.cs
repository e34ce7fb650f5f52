/*
 * Saves and restores every input control of the form to an INI file through the Win32
 * profile-string calls, checks the inputs before a run, and resets the counters kept on LC. While
 * the report is written, it removes per-category license columns whose configured count is zero
 * and sorts name/time pairs by time, largest first. It also writes ranked blocks with percentage
 * shares into an Excel worksheet and releases the Range wrappers it fetches with ReleaseComObject.
 * ReadIniInf and WriteIniInf use one section and one key set, so a key renamed in one must be
 * renamed in the other.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms; // ToolTip を利用するため
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Excel = Microsoft.Office.Interop.Excel;
using BRIVIMEX.ES.SWAT.LicenseCounterCommon;  // 共通関数・変数クラスの使用
using System.Management; //インストールしているパッケージのバージョンを取るため
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// For the category in categoryType (compared case-insensitively with SW, SWPDM, SWCOMP and
        /// SWSIM), passes the header address of every column whose license count control is zero to
        /// delEntireData and returns the letter of the last column that should remain. Any other
        /// category string leaves both counters at zero and yields "A".
        /// </summary>
        private string DelNoneLicRecColumns(string categoryType, ref Excel.Worksheet sheet)
        {
            // Passed unchanged to every delEntireData call; nothing here sets it to true.
            bool blHiddenFlg = false;
            int nDel = 0;
            int nColCount = 0;
            // Each branch checks its columns from the rightmost letter down to B. If a deletion
            // shifts the cells to its right, visiting right to left keeps the letters still to be
            // checked from moving.
            if (categoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // Five count controls map to columns B through F. nColCount must equal the number
                // of checks in the branch, or the returned letter is off.
                nColCount = 5;
                if (this.numLicPrmWithSimPrm.Value == 0)
                {
                    delEntireData("F1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPrmWithSimPro.Value == 0)
                {
                    delEntireData("E1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPrm.Value == 0)
                {
                    delEntireData("D1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPro.Value == 0)
                {
                    delEntireData("C1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicSt.Value == 0)
                {
                    delEntireData("B1", blHiddenFlg, ref sheet);
                    nDel++;
                }
            }
            else if (categoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                // Eight count controls, columns B through I.
                nColCount = 8;
                if (this.numLicPDMProVW.Value == 0)
                {
                    delEntireData("I1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMProCBW.Value == 0)
                {
                    delEntireData("H1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMProCB.Value == 0)
                {
                    delEntireData("G1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMProCEW.Value == 0)
                {
                    delEntireData("F1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMProCE.Value == 0)
                {
                    delEntireData("E1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMStdVW.Value == 0)
                {
                    delEntireData("D1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMStdCB.Value == 0)
                {
                    delEntireData("C1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicPDMStdCE.Value == 0)
                {
                    delEntireData("B1", blHiddenFlg, ref sheet);
                    nDel++;
                }
            }
            else if (categoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                // Six count controls, columns B through G.
                nColCount = 6;
                if (this.numLicCOMPEPSY.Value == 0)
                {
                    delEntireData("G1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicCOMPSY.Value == 0)
                {
                    delEntireData("F1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicCOMPPY.Value == 0)
                {
                    delEntireData("E1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicCOMPPT.Value == 0)
                {
                    delEntireData("D1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicCOMPCK.Value == 0)
                {
                    delEntireData("C1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicCOMP.Value == 0)
                {
                    delEntireData("B1", blHiddenFlg, ref sheet);
                    nDel++;
                }
            }
            else if (categoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // Four count controls, columns B through E.
                nColCount = 4;
                if (this.numLicSimFlw.Value == 0)
                {
                    delEntireData("E1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicSimPrm.Value == 0)
                {
                    delEntireData("D1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicSimPro.Value == 0)
                {
                    delEntireData("C1", blHiddenFlg, ref sheet);
                    nDel++;
                }
                if (this.numLicSimStd.Value == 0)
                {
                    delEntireData("B1", blHiddenFlg, ref sheet);
                    nDel++;
                }
            }
            // nDel can never exceed nColCount, so this value is always between 0 and 8 and one
            // branch below always assigns a letter; null is never returned. Example: SW with two
            // zero counts gives 5 - 2 = 3, mapped to "D".
            int nEndColNameNumber = nColCount - nDel;
            string sEndColName = null;
            // The letter is the remaining count counted on from A, so column A plus the surviving
            // columns end at this letter.
            if (nEndColNameNumber == 0)
            {
                sEndColName = "A";
            }
            else if (nEndColNameNumber == 1)
            {
                sEndColName = "B";
            }
            else if (nEndColNameNumber == 2)
            {
                sEndColName = "C";
            }
            else if (nEndColNameNumber == 3)
            {
                sEndColName = "D";
            }
            else if (nEndColNameNumber == 4)
            {
                sEndColName = "E";
            }
            else if (nEndColNameNumber == 5)
            {
                sEndColName = "F";
            }
            else if (nEndColNameNumber == 6)
            {
                sEndColName = "G";
            }
            else if (nEndColNameNumber == 7)
            {
                sEndColName = "H";
            }
            else if (nEndColNameNumber == 8)
            {
                sEndColName = "I";
            }
            return sEndColName;
        }


        /// <summary>
        /// 指定した行以下で指定したカラムにrowが含まれているかどうか
        /// </summary>
        /// <param name="sheet">対象シート</param>
        /// <param name="i">対象行</param>
        /// <param name="clm">検査カラム</param>
        /// <returns></returns>
        private int GetNullRows(ref Excel.Worksheet sheet, int i, string clm)
        {
            Excel.Range cell;

            // The address is the column letter followed by the row number, so clm must be a bare
            // column name such as "C".
            cell = sheet.Range[clm + i];
            int j;

            // Walks down the column from row i and stops at the first cell whose Value2 is null; j
            // ends on that empty row. Each visited Range is released before the next is fetched,
            // so only one wrapper is live at a time.
            for (j = i; cell != null && cell.Value2 != null; cell = sheet.Range[clm + j])
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
                j++;
            }
            // 必ず解放する
            if (cell != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); }
            // The result is the number of filled cells from row i onward minus one, and -1 when
            // row i itself is empty. Example: i = 2 with rows 2, 3 and 4 filled stops at j = 5 and
            // returns 5 - 2 - 1 = 2.
            return j - i - 1;
        }

        #region 初期化
        /// <summary>
        /// カウンタ初期化
        /// </summary>
        private void CounterClear()
        {
            /// Lisence count初期化
            LC.solidworks = 0;

            // Every counter listed here goes back to zero, grouped like the license categories; a
            // field on LC not listed here keeps its previous value between runs.
            LC.swofficepro = 0;
            LC.swofficepremium = 0;
            LC.swofficepremium_cwpro = 0;
            LC.swofficepremium_cwadvpro = 0;

            LC.swpdmstd_cadeditor = 0;
            LC.swpdmstd_contributor = 0;
            LC.swpdmstd_viewer = 0;
            LC.swepdm_cadeditor = 0;
            LC.swepdm_cadeditorandweb = 0;
            LC.swepdm_contributor = 0;
            LC.swepdm_contributorandweb = 0;
            LC.swepdm_viewer = 0;

            LC.swcomposer = 0;
            LC.swcomposer_check = 0;
            LC.swcomposer_pathplanning = 0;
            LC.swcomposer_sync = 0;
            LC.swcomposer_syncenterprise = 0;
            LC.swcomposer_playerpro = 0;

            LC.cae_cwstd = 0;
            LC.cae_cwpro = 0;
            LC.cae_cwadvpro = 0;
            LC.cae_cosmosfloworkspe = 0;
        }
        #endregion

        #region 開始ボタン条件チェック
        /// <summary>
        /// 必須入力項目チェック
        /// </summary>
        private bool checkStartSet() // 必須入力項目チェック
        {
            // Checks stop at the first failure, which shows one message box and returns false, so
            // the user sees one problem at a time. Emptiness is tested before existence, so an
            // empty box gets its own message rather than a not-found one.
            if (tbxInputPath.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_018, Program.APP_NAME);
                return false;
            }
            if (tbxOutputPath.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_019, Program.APP_NAME);
                return false;
            }
            if (!File.Exists(tbxInputPath.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_020, Program.APP_NAME);
                return false;
            }
            if (!Directory.Exists(tbxOutputPath.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_021, Program.APP_NAME);
                return false;
            }

            // checkDateTerm alone decides whether to stop here; this method shows no message of
            // its own for a false result.
            if (!checkDateTerm(startDate)) { return false; }

            // Blank or whitespace-only hour and minute boxes are rejected before checkTimeTerm
            // looks at their values.
            if (string.IsNullOrEmpty(cmbstrH.Text.Trim()) || string.IsNullOrEmpty(cmbstrM.Text.Trim())
               || string.IsNullOrEmpty(cmbendH.Text.Trim()) || string.IsNullOrEmpty(cmbendM.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_022, Program.APP_NAME);
                return false;
            }
            if (!checkTimeTerm(cmbstrH, true)) { return false; }
            // At least one weekday must be selected; with none, toWeekString would return an empty
            // string.
            if (checkSun.Checked == false && checkMon.Checked == false
                && checkTue.Checked == false && checkWed.Checked == false
                && checkThu.Checked == false && checkFri.Checked == false && checkSat.Checked == false)
            {
                System.Windows.Forms.MessageBox.Show(Resources.MSG_023, Program.APP_NAME);
                return false;
            }
            return true;
        }
        #endregion

        #region 曜日配列文字列に変更

        /// <summary>
        /// 対象曜日を配列用文字列に変換
        /// </summary>
        /// <returns>string</returns>
        private string toWeekString()
        {
            // Appends the English name of each checked day with no separator, always in
            // Sunday-to-Saturday order. Example: Monday and Wednesday checked gives
            // "MondayWednesday"; nothing checked gives an empty string.
            string targetDay = string.Empty;
            if (checkSun.Checked == true) { targetDay += "Sunday"; } //日曜日
            if (checkMon.Checked == true) { targetDay += "Monday"; } //月曜日
            if (checkTue.Checked == true) { targetDay += "Tuesday"; }//火曜日
            if (checkWed.Checked == true) { targetDay += "Wednesday"; }//水曜日
            if (checkThu.Checked == true) { targetDay += "Thursday"; }//木曜日
            if (checkFri.Checked == true) { targetDay += "Friday"; } //金曜日
            if (checkSat.Checked == true) { targetDay += "Saturday"; }//土曜日
            return targetDay;
        }
        #endregion

        #region 	日付を一定の変換形式に合わせる
        /// <summary>
        /// 日付チェック
        /// 日付を一定の変換形式に合わせる
        /// </summary>
        /// <param name="sDate">チェック対象日付文字列</param>
        /// <returns>結果日付文字列</returns>
        private string ChangeDateGraph(string sDate)
        {
            // The initial value is overwritten by TryParse in either outcome and never reaches the
            // result.
            DateTime dtValue = DateTime.Now;
            // TryParse uses the current culture, so the accepted input forms depend on the
            // machine's regional settings.
            if (DateTime.TryParse(sDate, out dtValue))
            {
                // In a custom format string "/" stands for the current culture's date separator,
                // so the output does not always contain slashes.
                return dtValue.ToString("yyyy/MM/dd");
            }
            // Unparsable or null input gives an empty string instead of an exception.
            return "";
        }
        #endregion

        #region INIファイル読込
        /// <summary>
        /// iniファイルから数値を取得。
        /// </summary>
        private void ReadIniInf(string iniPath)
        {
            string val1 = string.Empty;
            // One 256-character buffer is reused for every key. Each GetPrivateProfileString call
            // overwrites it, and a value longer than the buffer comes back cut short.
            StringBuilder str = new StringBuilder(256);

            // The log path is loaded only while the box is empty, so a path already in the box is
            // kept.
            if (tbxInputPath.Text == "")
            {
                // A missing key or file yields the default "", which the code below treats as not
                // set.
                GetPrivateProfileString("InputValue", "LogFilePath", "", str, (uint)str.Capacity, iniPath);
                val1 = str.ToString();
                // アプリケーション直下を格納していたらクリアしておく
                if (!string.IsNullOrEmpty(val1) && Path.GetDirectoryName(val1).Equals(modulePath))
                {
                    // Reached when the saved path's folder equals modulePath by exact,
                    // case-sensitive string comparison; such a path is dropped and the box stays
                    // empty.
                    val1 = string.Empty;
                }
                tbxInputPath.Text = val1;
            }
            // The output folder, like the user group path at the end, is copied as stored, so an
            // absent key empties the box.
            GetPrivateProfileString("InputValue", "OutputFolder", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            tbxOutputPath.Text = val1;

            GetPrivateProfileString("InputValue", "DateStart", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            // ConvertDate falls back to the current date and time for a missing or unparsable
            // value.
            startDate.Value = ConvertDate(val1);
            GetPrivateProfileString("InputValue", "DateEnd", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            EndDate.Value = ConvertDate(val1);

            GetPrivateProfileString("InputValue", "Sun", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            // Days are only ever checked here, never unchecked; a "0" or missing key leaves the
            // box in whatever state it already had.
            if (val1 == "1") { checkSun.Checked = true; }
            GetPrivateProfileString("InputValue", "Mon", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkMon.Checked = true; }
            GetPrivateProfileString("InputValue", "Tue", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkTue.Checked = true; }
            GetPrivateProfileString("InputValue", "Wed", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkWed.Checked = true; }
            GetPrivateProfileString("InputValue", "Thu", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkThu.Checked = true; }
            GetPrivateProfileString("InputValue", "Fri", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkFri.Checked = true; }
            GetPrivateProfileString("InputValue", "Sat", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (val1 == "1") { checkSat.Checked = true; }

            GetPrivateProfileString("InputValue", "StartHour", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            // IsTimeByKind validates the text first, and int.Parse then drops leading zeros, so
            // "07" is shown as "7". An invalid or empty value leaves the combo unchanged.
            if (!string.IsNullOrEmpty(val1) && IsTimeByKind(TimeKind.Hour, val1, false))
            {
                this.cmbstrH.Text = int.Parse(val1).ToString();
            }
            GetPrivateProfileString("InputValue", "StartMin", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (!string.IsNullOrEmpty(val1) && IsTimeByKind(TimeKind.Minutes, val1, false))
            {
                string strMin = int.Parse(val1).ToString();
                // Zero minutes are shown as "00", while other minutes lose their leading zero. For
                // example, "05" becomes "5" and "00" stays "00".
                this.cmbstrM.Text = strMin.Equals("0") ? "00" : strMin;
            }
            GetPrivateProfileString("InputValue", "FinishHour", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (!string.IsNullOrEmpty(val1) && IsTimeByKind(TimeKind.Hour, val1, false))
            {
                this.cmbendH.Text = int.Parse(val1).ToString();
            }
            GetPrivateProfileString("InputValue", "FinishMin", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            if (!string.IsNullOrEmpty(val1) && IsTimeByKind(TimeKind.Minutes, val1, false))
            {
                string strMin = int.Parse(val1).ToString();
                this.cmbendM.Text = strMin.Equals("0") ? "00" : strMin;
            }

            GetPrivateProfileString("InputValue", "Ranking", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            // Each count falls back to "0" when its key is empty; a non-empty value is assigned as
            // text to the control without any check here.
            numRank.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_Stand", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicSt.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_Pro", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPro.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_Prem", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPrm.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PremWithSimPro", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPrmWithSimPro.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PremWithSimPrem", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPrmWithSimPrm.Text = string.IsNullOrEmpty(val1) ? "0" : val1;

            GetPrivateProfileString("InputValue", "Lic_PDMStdCE", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMStdCE.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMStdCB", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMStdCB.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMStdVW", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMStdVW.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMProCE", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMProCE.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMProCEAW", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            // The control numLicPDMProCEW is stored under key Lic_PDMProCEAW, and numLicPDMProCBW
            // under Lic_PDMProCBAW; WriteIniInf uses the same pairs.
            numLicPDMProCEW.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMProCB", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMProCB.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMProCBAW", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMProCBW.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_PDMProVW", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicPDMProVW.Text = string.IsNullOrEmpty(val1) ? "0" : val1;

            GetPrivateProfileString("InputValue", "Lic_Comp", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMP.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_CompChk", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMPCK.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_CompPathPla", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMPPT.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_CompPyPro", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMPPY.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_CompSync", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMPSY.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_CompEPSync", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicCOMPEPSY.Text = string.IsNullOrEmpty(val1) ? "0" : val1;

            GetPrivateProfileString("InputValue", "Lic_SimStd", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicSimStd.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_SimPro", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicSimPro.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_SimPrem", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicSimPrm.Text = string.IsNullOrEmpty(val1) ? "0" : val1;
            GetPrivateProfileString("InputValue", "Lic_FlowSim", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            numLicSimFlw.Text = string.IsNullOrEmpty(val1) ? "0" : val1;

            GetPrivateProfileString("InputValue", "UserGroupFilePath", "", str, (uint)str.Capacity, iniPath);
            val1 = str.ToString();
            txtUserGroupFilePath.Text = val1;
        }
        #endregion

        #region 日付変換

        /// <summary>
        /// 入力された日付文字列を日付クラスに変換し返す
        /// パースできない場合は本日の日付クラスを返す
        /// </summary>
        /// <param name="sValue">日付文字列</param>
        /// <returns>日付クラス</returns>
        private DateTime ConvertDate(string sValue)
        {
            // The fallback is DateTime.Now including its time of day, not midnight.
            DateTime dtResult = DateTime.Now;
            if (string.IsNullOrEmpty(sValue))
            {
                return dtResult;
            }
            // TryParse overwrites dtResult even when it fails, so the failure path returns a fresh
            // DateTime.Now rather than dtResult.
            if (DateTime.TryParse(sValue, out dtResult))
            {
                return dtResult;
            }
            return DateTime.Now;
        }
        #endregion

        #region INIファイル書込
        /// <summary>
        /// 現在のフォームの数値をiniファイルに書き込む
        /// </summary>
        private void WriteIniInf(string iniPath)
        {
            // Writes the same section and keys that ReadIniInf reads, one call per key. Empty
            // texts are written too, and ReadIniInf reads them back as its defaults.
            string w_dirPath = null;
            w_dirPath = tbxInputPath.Text;
            WritePrivateProfileString("InputValue", "LogFilePath", w_dirPath, iniPath);
            w_dirPath = tbxOutputPath.Text;
            WritePrivateProfileString("InputValue", "OutputFolder", w_dirPath, iniPath);
            // The pickers' displayed text is stored; ReadIniInf parses it back through ConvertDate
            // with the current culture, so a culture change between save and load can make it fall
            // back to today.
            w_dirPath = startDate.Text;
            WritePrivateProfileString("InputValue", "DateStart", w_dirPath, iniPath);
            w_dirPath = EndDate.Text;
            WritePrivateProfileString("InputValue", "DateEnd", w_dirPath, iniPath);

            // Each day is written as "1" or "0"; ReadIniInf acts only on "1".
            if (checkSun.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Sun", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Sun", w_dirPath, iniPath); }
            if (checkMon.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Mon", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Mon", w_dirPath, iniPath); }
            if (checkTue.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Tue", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Tue", w_dirPath, iniPath); }
            if (checkWed.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Wed", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Wed", w_dirPath, iniPath); }
            if (checkThu.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Thu", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Thu", w_dirPath, iniPath); }
            if (checkFri.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Fri", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Fri", w_dirPath, iniPath); }
            if (checkSat.Checked) { w_dirPath = "1"; WritePrivateProfileString("InputValue", "Sat", w_dirPath, iniPath); }
            else { w_dirPath = "0"; WritePrivateProfileString("InputValue", "Sat", w_dirPath, iniPath); }

            // The combo text is stored as shown; ReadIniInf checks it again with IsTimeByKind on
            // load.
            w_dirPath = this.cmbstrH.Text;
            WritePrivateProfileString("InputValue", "StartHour", w_dirPath, iniPath);
            w_dirPath = this.cmbstrM.Text;
            WritePrivateProfileString("InputValue", "StartMin", w_dirPath, iniPath);
            w_dirPath = this.cmbendH.Text;
            WritePrivateProfileString("InputValue", "FinishHour", w_dirPath, iniPath);
            w_dirPath = this.cmbendM.Text;
            WritePrivateProfileString("InputValue", "FinishMin", w_dirPath, iniPath);

            // Counts are stored by their Text, matching ReadIniInf, which assigns them back
            // through Text.
            w_dirPath = this.numRank.Text;
            WritePrivateProfileString("InputValue", "Ranking", w_dirPath, iniPath);
            w_dirPath = this.numLicSt.Text;
            WritePrivateProfileString("InputValue", "Lic_Stand", w_dirPath, iniPath);
            w_dirPath = this.numLicPro.Text;
            WritePrivateProfileString("InputValue", "Lic_Pro", w_dirPath, iniPath);
            w_dirPath = this.numLicPrm.Text;
            WritePrivateProfileString("InputValue", "Lic_Prem", w_dirPath, iniPath);
            w_dirPath = this.numLicPrmWithSimPro.Text;
            WritePrivateProfileString("InputValue", "Lic_PremWithSimPro", w_dirPath, iniPath);
            w_dirPath = this.numLicPrmWithSimPrm.Text;
            WritePrivateProfileString("InputValue", "Lic_PremWithSimPrem", w_dirPath, iniPath);

            w_dirPath = this.numLicPDMStdCE.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMStdCE", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMStdCB.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMStdCB", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMStdVW.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMStdVW", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMProCE.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMProCE", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMProCEW.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMProCEAW", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMProCB.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMProCB", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMProCBW.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMProCBAW", w_dirPath, iniPath);
            w_dirPath = this.numLicPDMProVW.Text;
            WritePrivateProfileString("InputValue", "Lic_PDMProVW", w_dirPath, iniPath);

            w_dirPath = this.numLicCOMP.Text;
            WritePrivateProfileString("InputValue", "Lic_Comp", w_dirPath, iniPath);
            w_dirPath = this.numLicCOMPCK.Text;
            WritePrivateProfileString("InputValue", "Lic_CompChk", w_dirPath, iniPath);
            w_dirPath = this.numLicCOMPPT.Text;
            WritePrivateProfileString("InputValue", "Lic_CompPathPla", w_dirPath, iniPath);
            w_dirPath = this.numLicCOMPPY.Text;
            WritePrivateProfileString("InputValue", "Lic_CompPyPro", w_dirPath, iniPath);
            w_dirPath = this.numLicCOMPSY.Text;
            WritePrivateProfileString("InputValue", "Lic_CompSync", w_dirPath, iniPath);
            w_dirPath = this.numLicCOMPEPSY.Text;
            WritePrivateProfileString("InputValue", "Lic_CompEPSync", w_dirPath, iniPath);

            w_dirPath = this.numLicSimStd.Text;
            WritePrivateProfileString("InputValue", "Lic_SimStd", w_dirPath, iniPath);
            w_dirPath = this.numLicSimPro.Text;
            WritePrivateProfileString("InputValue", "Lic_SimPro", w_dirPath, iniPath);
            w_dirPath = this.numLicSimPrm.Text;
            WritePrivateProfileString("InputValue", "Lic_SimPrem", w_dirPath, iniPath);
            w_dirPath = this.numLicSimFlw.Text;
            WritePrivateProfileString("InputValue", "Lic_FlowSim", w_dirPath, iniPath);

            w_dirPath = this.txtUserGroupFilePath.Text;
            WritePrivateProfileString("InputValue", "UserGroupFilePath", w_dirPath, iniPath);
        }
        #endregion

        #region ライセンスをソート

        /// <summary>
        /// ライセンスの配列をソートする
        /// </summary>
        /// <param name="LicArr">ライセンスの配列</param>
        private void SortLicTime(ref string[,] LicArr)
        {
            // Sorts the rows by the numeric value in column 1, largest first, carrying the name in
            // column 0 along. After any swap i is set to -1, so the loop's increment restarts the
            // scan at row 0; the sort ends only after a full pass with no swap. A single row is
            // left as is.
            for (int i = 0; i < LicArr.GetUpperBound(0); i++)
            {
                string w_LicName = LicArr[i, 0];
                // Both rows are parsed with decimal.Parse on every comparison, so a non-numeric
                // time throws a FormatException.
                decimal w_LicTime = decimal.Parse(LicArr[i, 1]);
                string w_LicNameb = LicArr[i + 1, 0];
                decimal w_LicTimeb = decimal.Parse(LicArr[i + 1, 1]);
                // Equal values never swap, so ties keep their input order. Example: times 3, 5, 4
                // swap to 5, 3, 4, restart, then swap to 5, 4, 3, and a final pass finds no
                // change.
                if (w_LicTime < w_LicTimeb)
                {
                    LicArr[i, 0] = w_LicNameb;
                    LicArr[i, 1] = w_LicTimeb.ToString();
                    LicArr[i + 1, 0] = w_LicName;
                    LicArr[i + 1, 1] = w_LicTime.ToString();
                    i = -1;
                }
            }
        }
        #endregion

        #region 指定した順位で報告書出力

        /// <summary>
        /// 指定した順位で報告書出力
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="LicList"></param>
        /// <param name="nRow"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        private int WriteRank(ref Excel.Worksheet sheet, string[,] LicList, int nRow, string Name)
        {
            // 初回以外は空出しを行う
            if (nRow != 0)
            {
                // A non-zero nRow is the value returned by the previous call, one less than the
                // last row it wrote; adding 2 leaves one blank row before the new header.
                nRow = nRow + 2;
            }
            int i = 0;
            // numRank is the number of ranked rows; a value of 0 sends every entry straight to the
            // etc row.
            int w_rank = (int)this.numRank.Value;
            decimal w_LicTotalTime = 0;
            Excel.Range objRange;

            // Assignments through objRange[row, column] set cell values with one-based indexes;
            // the header goes one row below nRow.
            objRange = sheet.Cells;
            objRange[nRow + 1, 1] = Resources.sheet5_Cell1;
            objRange[nRow + 1, 2] = Resources.sheet5_Cell2;
            // Name is put in front of the last two header captions.
            objRange[nRow + 1, 3] = Name + Resources.sheet5_Cell3;
            objRange[nRow + 1, 4] = Name + Resources.sheet5_Cell4;
            // The grand total is summed first so that each ranked row can show its share of it; an
            // empty LicList writes only the header.
            for (i = 0; i <= LicList.GetUpperBound(0); i++)
            {
                w_LicTotalTime = w_LicTotalTime + decimal.Parse(LicList[i, 1]);
            }
            decimal w_RankTime;
            w_RankTime = 0;
            decimal w_RankPer;
            w_RankPer = 0;
            // 数値出力
            for (i = 0; i <= LicList.GetUpperBound(0); i++)
            {
                // Rank limit reached: one row sums up the rest, holding the total time not yet
                // listed and 100 minus the summed rounded percentages. It holds 0 when nothing has
                // been added, as with a rank of 0.
                if (i >= w_rank)
                {
                    objRange[nRow + i + 2, 1] = Resources.sheet5_Cell5;
                    objRange[nRow + i + 2, 2] = "etc";
                    objRange[nRow + i + 2, 3] = w_LicTotalTime - w_RankTime;
                    if (w_RankPer > 0)
                    {
                        objRange[nRow + i + 2, 4] = 100 - w_RankPer;
                    }
                    else
                    {
                        objRange[nRow + i + 2, 4] = 0;
                    }
                    // Both break paths add 1 here before leaving, which the final addition below
                    // relies on.
                    nRow = nRow + 1;
                    break;
                }
                else
                {
                    // Ranked rows write the name, time and percentage as strings, while the etc
                    // row writes decimals.
                    objRange[nRow + i + 2, 1] = (i + 1) + Resources.sheet5_Cell6;
                    objRange[nRow + i + 2, 2] = LicList[i, 0];
                    objRange[nRow + i + 2, 3] = LicList[i, 1];
                    w_RankTime = w_RankTime + decimal.Parse(LicList[i, 1]);

                    // The share is time over total times 100, rounded to one decimal with
                    // midpoints away from zero, so 1 of 3 gives 33.3. When the total is zero, the
                    // raw time is written instead.
                    decimal tmpRate = decimal.Parse(LicList[i, 1]);
                    if (w_LicTotalTime > 0)
                    {
                        tmpRate = tmpRate / w_LicTotalTime * 100;
                        tmpRate = Math.Round(tmpRate, 1, System.MidpointRounding.AwayFromZero);
                    }

                    objRange[nRow + i + 2, 4] = tmpRate.ToString();

                    w_RankPer = w_RankPer + tmpRate;
                    // Once the rounded shares reach 100 the loop stops early, and no etc row is
                    // written even if entries remain.
                    if (w_RankPer >= 100)
                    {
                        nRow = nRow + 1;
                        break;
                    }
                }
            }
            // Releases this method's wrapper for sheet.Cells; every cell assignment above goes
            // through it, so it must stay alive until the loop ends.
            if (objRange != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(objRange); }
            // On every exit the returned row is one less than the last row written. Example: nRow
            // 0, five entries and rank 3 put the header in row 1, ranks in rows 2 to 4 and etc in
            // row 5, and return 1 + 3 = 4. Running out of entries instead leaves i at the entry
            // count.
            nRow = nRow + i;
            return nRow;
        }
        #endregion

        #region ログオンユーザ取得

        /// <summary>
        /// ログオンユーザ取得
        /// </summary>
        private string GetSnlLog()
        {
            string logStr = "";
            RegistryKey rk;
            // Opens the subkey named by LOG_REG_SUBKEY_NAME under HKEY_LOCAL_MACHINE for reading;
            // a missing subkey gives null and leaves the result empty.
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(LOG_REG_SUBKEY_NAME);
            if (rk != null)
            {
                // The default "" covers a missing value; a value stored with a non-string type
                // makes the cast throw InvalidCastException.
                logStr = (string)rk.GetValue(LOG_REG_KEY_NAME, "");
                rk.Close(); // 解放
            }
            return logStr;
        }
        #endregion
    }
}
