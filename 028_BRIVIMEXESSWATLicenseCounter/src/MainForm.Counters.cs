/*
 * Scans a license-server log for denied-request lines, pairs each with the most recent date seen,
 * and writes them to a new worksheet in an existing workbook through Excel interop. LCounter adds
 * a delta to the LC field named by a comma-separated line's fourth field, clamps it at zero and
 * appends the new value. LCounter2 overwrites the matching field instead. LTimeCounter adds a time
 * span to a LicTimeKeeper. GetDelLicenseNum counts zero-valued numeric controls per product
 * category, and DelNoneLicRecRows deletes the matching sheet rows through delEntireData, using the
 * same four category groups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using BRIVIMEX.ES.SWAT.LicenseCounterCommon;
using System.IO;
using System.Text.RegularExpressions;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    /// <summary>
    /// 証等更新確認のアプリケーションのWinForm
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 期限切れの証等をカウント & Excelに出力
        /// </summary>
        /// <param name="log">ログファイルへのパス</param>
        private void LicOverCounter(string log, string[,] LicenseArr, string outPath)
        {
            // Holds one "date,lic" entry per recorded denial, in log order; a new entry is added
            // only when it differs from the last one.
            List<string> strList = new List<string>();

            // Reads with Encoding.Default, the system ANSI code page on .NET Framework, so the
            // log's bytes are decoded with the machine's local encoding.
            StreamReader reader = new StreamReader(log, Encoding.Default);

            // When this check passes, the message is shown and the method returns before anything
            // is written to Excel.
            if (reader == null)
            {
                MessageBox.Show(Resources.MSG_014, Program.APP_NAME);
                return;
            }

            // This first line is overwritten at the top of the loop before any pattern check, so
            // checks begin with the second line of the file.
            string line = reader.ReadLine();
            // Placeholder until a server start line or a TIMESTAMP line supplies a date;
            // ChangeDateGraph's result for this value decides whether denials before the first
            // dated line are kept.
            string strDate = "Start";

            // The read happens at the top of the body, so the final null read skips the checks,
            // and the next test of the condition ends the loop.
            while (line != null)
            {
                line = reader.ReadLine();
                if (line != null)
                {
                    // (lmgrd) FLEXnet Licensing (v11.12.1 build 94762 ia64_n3) started on ... (IBM PC) (12/7/2017)
                    if (Regex.IsMatch(line, @"\(lmgrd\) FLEXnet Licensing \(v\d+(\.\d+){3} build \d+ [a-z]\d+_[a-z]\d+\) started on [^ ]+ \(IBM PC\)", RegexOptions.IgnoreCase))
                    {
                        // The regex accepts, case-insensitively, a server start line with a
                        // four-part dotted version, a build number, a letter-digits_letter-digits
                        // platform token and an "(IBM PC)" tag. The date is the text between the
                        // last '(' and the last ')'; for a line ending "(abc)" the result is
                        // "abc".
                        int rIndex = line.LastIndexOf(')');
                        int lIndex = line.LastIndexOf('(') + 1;
                        strDate = line.Substring(lIndex, rIndex - lIndex);
                    }

                    // 7/31/2012 8:36:19 AM (SolidWorks) TIMESTAMP 7/30/2012
                    if (line.IndexOf(TIMESTAMP) >= 0)
                    {
                        // Keeps the text after the last TIMESTAMP token, removes any remaining
                        // token text and trims spaces. It runs after the start-line check, so if
                        // one line matched both, this date wins.
                        strDate = line.Substring(line.LastIndexOf(TIMESTAMP)).Replace(TIMESTAMP, "").Trim();
                    }

                    // 8:35:02 AM (SolidWorks) DENIED: "swofficepro"   (linger has expired 3/27/2013) <39843>
                    if (line.Contains(DENIED))
                    {
                        // Uses the date current at this point, which may have been set by this
                        // same line. A denial is never stamped with a later date.
                        string date = ChangeDateGraph(strDate);

                        // Denials whose date ChangeDateGraph turns into an empty string are
                        // dropped rather than recorded without a date.
                        if (!String.IsNullOrEmpty(date))
                        {
                            string lic = string.Empty;
                            // checkLinePattern decides whether the line is counted and fills lic
                            // by reference. The later split expects "date,lic" to give at least
                            // six comma-separated fields.
                            if (checkLinePattern(line, ref lic, CountKbn.Denied))
                            {
                                // Removes only back-to-back repeats. For example, the sequence X,
                                // X, Y, X is stored as X, Y, X, so an identical denial on a
                                // non-adjacent line is still listed.
                                if (strList.Count == 0)
                                {
                                    strList.Add(date + "," + lic);
                                }
                                else if (strList[strList.Count - 1] != date + "," + lic)
                                {
                                    strList.Add(date + "," + lic);
                                }
                            }
                        }
                    }
                }
            }

            // Closes the reader before Excel is started. Nothing is written when no denial was
            // recorded.
            reader.Close();

            if (strList.Count > 0)
            {
                int arrCount = strList.Count;
                // Six output columns per denial: the date, lic fields 1, 3 and 4, those two joined
                // with '@', and lic field 5 on its own.
                LicenseArr = new string[arrCount, 6];

                // Starts a separate Excel process. DisplayAlerts is turned off so the overwrite
                // prompt from SaveAs onto the opened path does not block the run.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.DisplayAlerts = false;
                Workbooks excelWorkBooks = excelApp.Workbooks;
                // Opens the existing file at outPath; every optional argument is left as
                // Type.Missing.
                Workbook excelWorkBook = excelWorkBooks.Open(
                    outPath,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing
                    );
                Microsoft.Office.Interop.Excel.Worksheet currentSheet;
                currentSheet = (Worksheet)excelWorkBook.ActiveSheet;
                Sheets sheets = excelWorkBook.Worksheets;
                // Adds a worksheet after the current active sheet. Excel makes the new sheet
                // active, so ActiveSheet is read again on the next line to point at it.
                sheets.Add(Type.Missing, currentSheet, Type.Missing, Type.Missing);
                currentSheet = (Worksheet)excelWorkBook.ActiveSheet;
                string sheetName = Resources.sheetName6;
                currentSheet.Name = sheetName;
                // Data starts at A2 because row 1 is filled with header text from resources after
                // the block write.
                Range range = currentSheet.get_Range("A2", Type.Missing);

                for (int i = 0; i <= arrCount - 1; i++)
                {
                    // Fields are split on ',' again. array[2] is not copied to any column, and
                    // array[4] and array[5] appear both joined and on their own.
                    string[] array = strList[i].Split(',');

                    LicenseArr[i, 0] = array[0];
                    LicenseArr[i, 1] = array[1];
                    // For example, date D with lic "a,b,c,d,e" splits to D,a,b,c,d,e and fills the
                    // row as D, a, c, d@e, d, e.
                    LicenseArr[i, 2] = array[3];
                    LicenseArr[i, 3] = array[4] + "@" + array[5];
                    LicenseArr[i, 4] = array[4];
                    LicenseArr[i, 5] = array[5];
                }

                // Resizes the A2 anchor to the row count by six columns, so one set_Value call
                // writes the whole 2-D array instead of one call per cell.
                range = range.get_Resize(LicenseArr.GetLength(0), 6);
                range.set_Value(Type.Missing, LicenseArr);
                // The six header cells are written after the data block, which starts at row 2, so
                // the bulk write cannot overwrite them.
                currentSheet.Cells[1, 1] = Resources.sheet6_Cell1;
                currentSheet.Cells[1, 2] = Resources.sheet6_Cell2;
                currentSheet.Cells[1, 3] = Resources.sheet6_Cell3;
                currentSheet.Cells[1, 4] = Resources.sheet6_Cell4;
                currentSheet.Cells[1, 5] = Resources.sheet6_Cell5;
                currentSheet.Cells[1, 6] = Resources.sheet6_Cell6;
                // Fits column widths to the data and headers, then selects A1 on the new sheet
                // before another sheet is activated.
                currentSheet.Columns.AutoFit();
                range = currentSheet.get_Range("A1", Type.Missing);
                range.Select();
                ((Worksheet)excelWorkBook.Sheets[2]).Activate();
                //オーバーライト保存
                excelWorkBook.SaveAs(outPath, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Quits Excel first, then releases each interop reference. Without these releases
                // the Excel process can stay alive after Quit.
                excelApp.Quit();
                Marshal.ReleaseComObject(range);
                Marshal.ReleaseComObject(currentSheet);
                Marshal.ReleaseComObject(sheets);
                Marshal.ReleaseComObject(excelWorkBook);
                Marshal.ReleaseComObject(excelWorkBooks);
                Marshal.ReleaseComObject(excelApp);
            }
        }

        /// <summary>
        /// ライセンスのカウンタ (文字でカウントするパターン)
        /// </summary>
        /// <param name="line">カウントの対象のライセンス</param>
        /// <param name="ct">増加 or 減少を判別するカウンタ値</param>
        /// <returns>実行ログの行番号 + カウントした値</returns>
        private string LCounter(string line, int ct)
        {
            // Takes the fourth comma-separated field as the product name. A line with fewer than
            // four fields throws IndexOutOfRangeException here.
            string AppName = line.Split(',')[3];

            // Each branch adds ct to the matching LC field, clamps a negative result to zero and
            // appends the new count to line. For example, a counter at 0 with ct -1 stays 0 and
            // line ends in "0". Comparisons ignore case under the current culture.
            if (AppName.Equals("solidworks", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.solidworks = LC.solidworks + ct;
                if (LC.solidworks < 0) LC.solidworks = 0;
                line = line + LC.solidworks;
            }
            else if (AppName.Equals("swofficepro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepro = LC.swofficepro + ct;
                if (LC.swofficepro < 0) LC.swofficepro = 0;
                line = line + LC.swofficepro;
            }
            else if (AppName.Equals("swofficepremium", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium = LC.swofficepremium + ct;
                if (LC.swofficepremium < 0) LC.swofficepremium = 0;
                line = line + LC.swofficepremium;
            }
            else if (AppName.Equals("swofficepremium_cwpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium_cwpro = LC.swofficepremium_cwpro + ct;
                if (LC.swofficepremium_cwpro < 0) LC.swofficepremium_cwpro = 0;
                line = line + LC.swofficepremium_cwpro;
            }
            else if (AppName.Equals("swofficepremium_cwadvpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium_cwadvpro = LC.swofficepremium_cwadvpro + ct;
                if (LC.swofficepremium_cwadvpro < 0) LC.swofficepremium_cwadvpro = 0;
                line = line + LC.swofficepremium_cwadvpro;
            }
            else if (AppName.Equals("swpdmstd_cadeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_cadeditor = LC.swpdmstd_cadeditor + ct;
                if (LC.swpdmstd_cadeditor < 0) LC.swpdmstd_cadeditor = 0;
                line = line + LC.swpdmstd_cadeditor;
            }
            else if (AppName.Equals("swpdmstd_contributor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_contributor = LC.swpdmstd_contributor + ct;
                if (LC.swpdmstd_contributor < 0) LC.swpdmstd_contributor = 0;
                line = line + LC.swpdmstd_contributor;
            }
            else if (AppName.Equals("swpdmstd_viewer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_viewer = LC.swpdmstd_viewer + ct;
                if (LC.swpdmstd_viewer < 0) LC.swpdmstd_viewer = 0;
                line = line + LC.swpdmstd_viewer;
            }
            else if (AppName.Equals("swepdm_cadeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_cadeditor = LC.swepdm_cadeditor + ct;
                if (LC.swepdm_cadeditor < 0) LC.swepdm_cadeditor = 0;
                line = line + LC.swepdm_cadeditor;
            }
            else if (AppName.Equals("swepdm_cadeditorandweb", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_cadeditorandweb = LC.swepdm_cadeditorandweb + ct;
                if (LC.swepdm_cadeditorandweb < 0) LC.swepdm_cadeditorandweb = 0;
                line = line + LC.swepdm_cadeditorandweb;
            }
            else if (AppName.Equals("swepdm_contributor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_contributor = LC.swepdm_contributor + ct;
                if (LC.swepdm_contributor < 0) LC.swepdm_contributor = 0;
                line = line + LC.swepdm_contributor;
            }
            else if (AppName.Equals("swepdm_contributorandweb", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_contributorandweb = LC.swepdm_contributorandweb + ct;
                if (LC.swepdm_contributorandweb < 0) LC.swepdm_contributorandweb = 0;
                line = line + LC.swepdm_contributorandweb;
            }
            else if (AppName.Equals("swepdm_viewer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_viewer = LC.swepdm_viewer + ct;
                if (LC.swepdm_viewer < 0) LC.swepdm_viewer = 0;
                line = line + LC.swepdm_viewer;
            }
            else if (AppName.Equals("swcomposer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer = LC.swcomposer + ct;
                if (LC.swcomposer < 0) LC.swcomposer = 0;
                line = line + LC.swcomposer;
            }
            else if (AppName.Equals("swcomposer_check", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_check = LC.swcomposer_check + ct;
                if (LC.swcomposer_check < 0) LC.swcomposer_check = 0;
                line = line + LC.swcomposer_check;
            }
            else if (AppName.Equals("swcomposer_pathplanning", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_pathplanning = LC.swcomposer_pathplanning + ct;
                if (LC.swcomposer_pathplanning < 0) LC.swcomposer_pathplanning = 0;
                line = line + LC.swcomposer_pathplanning;
            }
            else if (AppName.Equals("swcomposer_sync", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_sync = LC.swcomposer_sync + ct;
                if (LC.swcomposer_sync < 0) LC.swcomposer_sync = 0;
                line = line + LC.swcomposer_sync;
            }
            else if (AppName.Equals("swcomposer_syncenterprise", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_syncenterprise = LC.swcomposer_syncenterprise + ct;
                if (LC.swcomposer_syncenterprise < 0) LC.swcomposer_syncenterprise = 0;
                line = line + LC.swcomposer_syncenterprise;
            }
            else if (AppName.Equals("swcomposer_playerpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_playerpro = LC.swcomposer_playerpro + ct;
                if (LC.swcomposer_playerpro < 0) LC.swcomposer_playerpro = 0;
                line = line + LC.swcomposer_playerpro;
            }
            else if (AppName.Equals("cae_cwstd", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwstd = LC.cae_cwstd + ct;
                if (LC.cae_cwstd < 0) LC.cae_cwstd = 0;
                line = line + LC.cae_cwstd;
            }
            else if (AppName.Equals("cae_cwpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwpro = LC.cae_cwpro + ct;
                if (LC.cae_cwpro < 0) LC.cae_cwpro = 0;
                line = line + LC.cae_cwpro;
            }
            else if (AppName.Equals("cae_cwadvpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwadvpro = LC.cae_cwadvpro + ct;
                if (LC.cae_cwadvpro < 0) LC.cae_cwadvpro = 0;
                line = line + LC.cae_cwadvpro;
            }
            else if (AppName.Equals("cae_cosmosfloworkspe", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cosmosfloworkspe = LC.cae_cosmosfloworkspe + ct;
                if (LC.cae_cosmosfloworkspe < 0) LC.cae_cosmosfloworkspe = 0;
                line = line + LC.cae_cosmosfloworkspe;
            }
            else
            {
                // An unrecognized product name replaces the whole line with "ERROR" and leaves
                // every counter unchanged, so callers can test for that exact string.
                line = "ERROR";
            }

            // For a known product, the returned text is the input line with the updated count
            // appended directly, with no separator.
            return line;
        }

        /// <summary>
        /// ライセンスのカウンタ (文字でカウントしないパターン)
        /// </summary>
        /// <param name="line">カウントの対象のライセンス</param>
        /// <param name="ct">増加 or 減少を判別するカウンタ値</param>
        /// <returns>実行ログの行番号 + カウントした値</returns>
        private string LCounter2(string line, int ct)
        {
            // Unlike LCounter, the whole argument is compared as the product name, and the
            // matching field is set to ct instead of being incremented. No clamping is applied, so
            // a negative ct is stored as given.
            if (line.Equals("solidworks", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.solidworks = ct;
            }

            // The checks are independent ifs rather than else-ifs, but the names are distinct, so
            // at most one field changes per call.
            if (line.Equals("swofficepro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepro = ct;
            }

            if (line.Equals("swofficepremium", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium = ct;
            }

            if (line.Equals("swofficepremium_cwpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium_cwpro = ct;
            }

            if (line.Equals("swofficepremium_cwadvpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swofficepremium_cwadvpro = ct;
            }

            if (line.Equals("swpdmstd_cadeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_cadeditor = ct;
            }

            if (line.Equals("swpdmstd_contributor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_contributor = ct;
            }

            if (line.Equals("swpdmstd_viewer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swpdmstd_viewer = ct;
            }

            if (line.Equals("swepdm_cadeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_cadeditor = ct;
            }

            if (line.Equals("swepdm_cadeditorandweb", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_cadeditorandweb = ct;
            }

            if (line.Equals("swepdm_contributor", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_contributor = ct;
            }

            if (line.Equals("swepdm_contributorandweb", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_contributorandweb = ct;
            }

            if (line.Equals("swepdm_viewer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swepdm_viewer = ct;
            }

            if (line.Equals("swcomposer", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer = ct;
            }

            if (line.Equals("swcomposer_check", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_check = ct;
            }

            if (line.Equals("swcomposer_pathplanning", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_pathplanning = ct;
            }

            if (line.Equals("swcomposer_sync", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_sync = ct;
            }

            if (line.Equals("swcomposer_syncenterprise", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_syncenterprise = ct;
            }

            if (line.Equals("swcomposer_playerpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.swcomposer_playerpro = ct;
            }

            if (line.Equals("cae_cwstd", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwstd = ct;
            }

            if (line.Equals("cae_cwpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwpro = ct;
            }

            if (line.Equals("cae_cwadvpro", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cwadvpro = ct;
            }

            if (line.Equals("cae_cosmosfloworkspe", StringComparison.CurrentCultureIgnoreCase))
            {
                LC.cae_cosmosfloworkspe = ct;
            }
            // The argument is returned unchanged whether or not any name matched; an unknown name
            // changes no counter.
            return line;
        }

        /// <summary>
        /// ライセンスの経過期間を集計
        /// </summary>
        /// <param name="tmpKeeper">集計した結果を格納する変数</param>
        /// <param name="tmpSpan">商品ごとの有効期間</param>
        /// <param name="LicType">商品名</param>
        /// <returns>商品ごとの有効期間を格納する変数</returns>
        private LicTimeKeeper LTimeCounter(LicTimeKeeper tmpKeeper, TimeSpan tmpSpan, string LicType)
        {
            // Product names are compared with ==, so matching is exact and case-sensitive here,
            // unlike the case-insensitive checks in LCounter and LCounter2.
            if (LicType == "solidworks")
            {
                // Each match adds tmpSpan to the keeper's span field for that product. For
                // example, a SpanSW holding 2 hours plus a 30-minute span gives 2:30.
                tmpKeeper.SpanSW = tmpKeeper.SpanSW + tmpSpan;
            }

            if (LicType == "swofficepro")
            {
                tmpKeeper.SpanOffice = tmpKeeper.SpanOffice + tmpSpan;
            }

            if (LicType == "swofficepremium")
            {
                tmpKeeper.SpanPrem = tmpKeeper.SpanPrem + tmpSpan;
            }

            if (LicType == "swofficepremium_cwpro")
            {
                tmpKeeper.SpanPremWithCPro = tmpKeeper.SpanPremWithCPro + tmpSpan;
            }

            if (LicType == "swofficepremium_cwadvpro")
            {
                tmpKeeper.SpanPremWithCAdvPro = tmpKeeper.SpanPremWithCAdvPro + tmpSpan;
            }

            if (LicType == "swpdmstd_cadeditor")
            {
                tmpKeeper.SpanPDMStdCE = tmpKeeper.SpanPDMStdCE + tmpSpan;
            }

            if (LicType == "swpdmstd_contributor")
            {
                tmpKeeper.SpanPDMStdCB = tmpKeeper.SpanPDMStdCB + tmpSpan;
            }

            if (LicType == "swpdmstd_viewer")
            {
                tmpKeeper.SpanPDMStdVW = tmpKeeper.SpanPDMStdVW + tmpSpan;
            }

            if (LicType == "swepdm_cadeditor")
            {
                tmpKeeper.SpanPDMProCE = tmpKeeper.SpanPDMProCE + tmpSpan;
            }

            if (LicType == "swepdm_cadeditorandweb")
            {
                tmpKeeper.SpanPDMProCEAW = tmpKeeper.SpanPDMProCEAW + tmpSpan;
            }

            if (LicType == "swepdm_contributor")
            {
                tmpKeeper.SpanPDMProCB = tmpKeeper.SpanPDMProCB + tmpSpan;
            }

            if (LicType == "swepdm_contributorandweb")
            {
                tmpKeeper.SpanPDMProCBAW = tmpKeeper.SpanPDMProCBAW + tmpSpan;
            }

            if (LicType == "swepdm_viewer")
            {
                tmpKeeper.SpanPDMProVW = tmpKeeper.SpanPDMProVW + tmpSpan;
            }

            if (LicType == "swcomposer")
            {
                tmpKeeper.SpanSWCOMP = tmpKeeper.SpanSWCOMP + tmpSpan;
            }

            if (LicType == "swcomposer_check")
            {
                tmpKeeper.SpanSWCOMPCK = tmpKeeper.SpanSWCOMPCK + tmpSpan;
            }

            if (LicType == "swcomposer_pathplanning")
            {
                tmpKeeper.SpanSWCOMPPT = tmpKeeper.SpanSWCOMPPT + tmpSpan;
            }

            if (LicType == "swcomposer_sync")
            {
                tmpKeeper.SpanSWCOMPSN = tmpKeeper.SpanSWCOMPSN + tmpSpan;
            }

            if (LicType == "swcomposer_syncenterprise")
            {
                tmpKeeper.SpanSWCOMPSNEP = tmpKeeper.SpanSWCOMPSNEP + tmpSpan;
            }

            if (LicType == "swcomposer_playerpro")
            {
                tmpKeeper.SpanSWCOMPPYPro = tmpKeeper.SpanSWCOMPPYPro + tmpSpan;
            }

            if (LicType == "cae_cwstd")
            {
                tmpKeeper.SpanCaeStd = tmpKeeper.SpanCaeStd + tmpSpan;
            }

            if (LicType == "cae_cwpro")
            {
                tmpKeeper.SpanCaeAdv = tmpKeeper.SpanCaeAdv + tmpSpan;
            }

            if (LicType == "cae_cwadvpro")
            {
                tmpKeeper.SpanCaePrem = tmpKeeper.SpanCaePrem + tmpSpan;
            }

            if (LicType == "cae_cosmosfloworkspe")
            {
                tmpKeeper.SpanCaeFlw = tmpKeeper.SpanCaeFlw + tmpSpan;
            }

            // Returns the keeper after the update; an unknown LicType returns it unchanged.
            // Callers should use the returned value.
            return tmpKeeper;
        }

        /// <summary>
        /// 取得したライセンス数が0の証書サーバのライセンス種類数取得
        /// </summary>
        /// <param name="categoryType">ライセンスサーバのカテゴリ</param>
        /// <returns>取得したライセンス数が0の証書サーバのライセンス種類数</returns>
        private int GetDelLicenseNum(string categoryType)
        {
            // Counts the numeric controls in the chosen category whose value is below one. The
            // maximum is 5 for SW, 8 for SWPDM, 6 for SWCOMP and 4 for SWSIM; an unknown category
            // returns 0.
            int delStrCount = 0;

            if (categoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // This control is tested with == 0, while every other control in this method is
                // tested with < 1.
                if (numLicSt.Value == 0)
                {
                    delStrCount++;
                }

                if (numLicPro.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPrm.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPrmWithSimPro.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPrmWithSimPrm.Value < 1)
                {
                    delStrCount++;
                }
            }
            else if (categoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                if (numLicPDMStdCE.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMStdCB.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMStdVW.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMProCE.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMProCEW.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMProCB.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMProCBW.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicPDMProVW.Value < 1)
                {
                    delStrCount++;
                }
            }
            else if (categoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                if (numLicCOMP.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicCOMPCK.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicCOMPPT.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicCOMPPY.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicCOMPSY.Value < 1)
                {
                    delStrCount++;
                }

                if (numLicCOMPEPSY.Value < 1)
                {
                    delStrCount++;
                }
            }
            else if (categoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // The four SWSIM controls are counted with the same rule. The resulting count is
                // the same number of rows that DelNoneLicRecRows removes for a category when every
                // control holds a whole number of zero or more.
                if (numLicSimStd.Value < 1)
                {
                    delStrCount++;
                }


                if (numLicSimPro.Value < 1)
                {
                    delStrCount++;
                }
                if (numLicSimPrm.Value < 1)
                {
                    delStrCount++;
                }
                if (numLicSimFlw.Value < 1)
                {
                    delStrCount++;
                }
            }

            // The count depends only on the form's controls at call time; no worksheet is read or
            // changed.
            return delStrCount;
        }

        /// <summary>
        /// 取得したライセンス数が0の証書サーバの行セット番号を取得
        /// </summary>
        /// <param name="categoryType">ライセンスサーバのカテゴリ</param>
        /// <param name="sheet">Worksheet</param>
        /// <returns>取得したライセンス数が0の証書サーバの行セット番号</returns>
        private int DelNoneLicRecRows(string categoryType, ref Worksheet sheet)
        {
            // delCount counts deleted rows. isRow stays true, so every deletion removes whole
            // rows. recRowNum becomes the number of data rows the category's sheet starts with.
            int delCount = 0;
            bool isRow = true;
            int recRowNum = 0;

            if (categoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // SW data rows are 2 through 6, one per control, below a header in row 1.
                recRowNum = 5;

                // Rows are checked and deleted from the bottom up. Deleting a lower row first
                // leaves the addresses of the rows above it unchanged, so each fixed cell address
                // still refers to its own product. Reversing this order would delete the wrong
                // rows.
                if (numLicPrmWithSimPrm.Value == 0)
                {
                    delEntireData("A6", isRow, ref sheet);
                    delCount++;
                }

                if (numLicPrmWithSimPro.Value == 0)
                {
                    delEntireData("A5", isRow, ref sheet);
                    delCount++;
                }

                if (numLicPrm.Value == 0)
                {
                    delEntireData("A4", isRow, ref sheet);
                    delCount++;
                }

                if (numLicPro.Value == 0)
                {
                    delEntireData("A3", isRow, ref sheet);
                    delCount++;
                }

                if (numLicSt.Value == 0)
                {
                    delEntireData("A2", isRow, ref sheet);
                    delCount++;
                }
            }
            else if (categoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWPDM uses data rows 2 through 9, eight in all, deleted from A9 up to A2.
                recRowNum = 8;

                if (numLicPDMProVW.Value == 0)
                {
                    delEntireData("A9", isRow, ref sheet);
                    delCount++;
                }

                if (numLicPDMProCBW.Value == 0)
                {
                    delEntireData("A8", isRow, ref sheet);
                    delCount++;
                }

                if (numLicPDMProCB.Value == 0)
                {
                    delEntireData("A7", isRow, ref sheet);

                    delCount++;
                }

                if (numLicPDMProCEW.Value == 0)
                {
                    delEntireData("A6", isRow, ref sheet);
                    delCount++;

                }

                if (numLicPDMProCE.Value == 0)
                {
                    delEntireData("A5", isRow, ref sheet);
                    delCount++;

                }

                if (numLicPDMStdVW.Value == 0)
                {
                    delEntireData("A4", isRow, ref sheet);
                    delCount++;

                }

                if (numLicPDMStdCB.Value == 0)
                {
                    delEntireData("A3", isRow, ref sheet);
                    delCount++;

                }

                if (numLicPDMStdCE.Value == 0)
                {
                    delEntireData("A2", isRow, ref sheet);
                    delCount++;

                }
            }
            else if (categoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWCOMP uses data rows 2 through 7, deleted from A7 up to A2.
                recRowNum = 6;

                if (numLicCOMPEPSY.Value == 0)
                {
                    delEntireData("A7", isRow, ref sheet);
                    delCount++;
                }

                if (numLicCOMPSY.Value == 0)
                {
                    delEntireData("A6", isRow, ref sheet);
                    delCount++;
                }

                if (numLicCOMPPY.Value == 0)
                {
                    delEntireData("A5", isRow, ref sheet);
                    delCount++;
                }

                if (numLicCOMPPT.Value == 0)
                {
                    delEntireData("A4", isRow, ref sheet);
                    delCount++;
                }

                if (numLicCOMPCK.Value == 0)
                {
                    delEntireData("A3", isRow, ref sheet);
                    delCount++;
                }

                if (numLicCOMP.Value == 0)
                {
                    delEntireData("A2", isRow, ref sheet);
                    delCount++;
                }
            }
            else if (categoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWSIM uses data rows 2 through 5, deleted from A5 up to A2.
                recRowNum = 4;

                if (numLicSimFlw.Value == 0)
                {
                    delEntireData("A5", isRow, ref sheet);
                    delCount++;
                }

                if (numLicSimPrm.Value == 0)
                {
                    delEntireData("A4", isRow, ref sheet);
                    delCount++;
                }

                if (numLicSimPro.Value == 0)
                {
                    delEntireData("A3", isRow, ref sheet);
                    delCount++;
                }

                if (numLicSimStd.Value == 0)
                {
                    delEntireData("A2", isRow, ref sheet);
                    delCount++;
                }
            }

            // The number of data rows left after deletion. For example, SW with two zero controls
            // gives 5 - 2 = 3.
            int recordDelRow = recRowNum - delCount;
            int rowNum = 0;
            // Maps the remaining count n to row n + 1, the last used row below the header. Three
            // remaining rows give row 4, and no remaining rows give row 1, the header alone.
            if (recordDelRow == 0)
            {
                rowNum = 1;
            }
            else if (recordDelRow == 1)
            {
                rowNum = 2;
            }
            else if (recordDelRow == 2)
            {
                rowNum = 3;
            }
            else if (recordDelRow == 3)
            {
                rowNum = 4;
            }
            else if (recordDelRow == 4)
            {
                rowNum = 5;
            }
            else if (recordDelRow == 5)
            {
                rowNum = 6;
            }
            else if (recordDelRow == 6)
            {
                rowNum = 7;
            }
            else if (recordDelRow == 7)
            {
                rowNum = 8;
            }
            else if (recordDelRow == 8)
            {
                rowNum = 9;
            }
            // An unknown category deletes nothing and leaves recordDelRow at 0, so it returns 1.
            // Counts from 0 to 8 cover every case, so the default of 0 is not reached.
            return rowNum;
        }

        /// <summary>
        /// 取得したライセンス数が0の証書サーバの行セットを削除
        /// </summary>
        /// <param name="posSt">削除対象のセル位置</param>
        /// <param name="isRow">true:行削除 false:列削除</param>
        /// <param name="sheet">対象のWorksheet</param>
        private void delEntireData(string posSt, bool isRow, ref Worksheet sheet)
        {
            Range range = null;
            // posSt is an A1-style address such as "A5". Only its row or column is used, depending
            // on isRow.
            Range range1 = ((Worksheet)sheet).get_Range(posSt, Type.Missing);

            if (isRow)
            {
                range = range1.EntireRow;
            }
            else
            {
                range = range1.EntireColumn;
            }

            // Deletes the whole row or column, so the cells below or to the right move into its
            // place. This shift is why DelNoneLicRecRows deletes rows from the bottom up.
            range.Delete(1);

            // Both COM ranges are released after the delete, so repeated calls do not keep Excel
            // range objects alive.
            if (range1 != null)
            {
                Marshal.ReleaseComObject(range1);
            }

            if (range != null)
            {
                Marshal.ReleaseComObject(range);
            }
        }
    }
}
