/*
 * Builds a per-slot license usage table for one product category and writes it, with a line chart,
 * into an existing Excel workbook. The form's date range, checked weekdays, start and end times
 * and the checked radio button become a list of slot labels: one per day, one per hour or one per
 * 15 minutes. CounterClear runs once, then every slot replays LicenseArr through LCounter2 and
 * copies the resulting LC counters into a string table. Excel is then driven through COM: the
 * workbook at outPath is opened, a sheet is added and filled with headers and counts, a chart is
 * placed beside it, and the workbook is saved back to outPath.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false only when no slot label was produced, after showing MSG_015. In every
        /// other case it returns true, including when Excel cannot be started; then the counts are
        /// computed but nothing is written. CategoryType selects which LC counters fill columns 1
        /// onward, compared case-insensitively with SW, SWPDM, SWCOMP and SWSIM. For any other
        /// value the counts stay "0" and no headers are written. categoryNum must cover the columns
        /// the chosen category writes (5, 8, 6 or 4), because writeArr has categoryNum + 1 columns.
        /// Each LicenseArr row supplies a date in column 0, a time in column 1, and values in
        /// columns 3 and 7 for LCounter2.
        /// </summary>
        private Boolean CountPerTime(string CategoryType, string[,] LicenseArr, string outPath, int categoryNum)
        {
            // Stays 0 when none of the three radio buttons is checked. Then no branch below adds a
            // slot, the list stays empty and the method returns false.
            int term = 0;
            if (this.rdbMM.Checked) {
                // 月単位でカウント
                term = 1;
            } else if (this.rdbDD.Checked) {
                // 日単位でカウント
                term = 2;
            } else if (this.rdbHH.Checked) {
                // 時間単位でカウント
                term = 3;
            }
            // 開始日から終了日までの日付文字列のリスト
            List<string> lststrDate = new List<string>();
            string dayOfWeek = string.Empty; // 曜日
            // Both are set to the loop day before they are read, so the initial Now value is never
            // used.
            DateTime tempDateS = DateTime.Now; // 集計対象開始時間
            DateTime tempDateE = DateTime.Now; // 集計対象終了時間
            double strH = 0; // 集計対象開始の時間
            double endH = 0; // 集計対象終了の時間
            double strMi = 0; // 集計対象開始の分
            double endMi = 0; // 集計対象終了の分
            // Double.Parse throws FormatException when a combo box does not hold a number. The
            // values are added as offsets to midnight of each day, so start 8 and end 17 mean 8:00
            // and 17:00. Minutes are only applied in the 15-minute mode.
            strH = Double.Parse(cmbstrH.Text);
            endH = Double.Parse(cmbendH.Text);
            strMi = Double.Parse(cmbstrM.Text);
            endMi = Double.Parse(cmbendM.Text);
            // Both texts are parsed in the current culture. If the start is later than the end,
            // the day loop never runs and the method returns false.
            DateTime setStr = DateTime.Parse(startDate.Text);
            DateTime setEnd = DateTime.Parse(EndDate.Text); // 開始日から終了日までの曜日単位カウント対象作成
            // Each day's English DayOfWeek name, such as Monday, is searched for inside this
            // string. A day is kept whenever its name occurs anywhere in it.
            string weekStrAll = toWeekString();
            // The range includes the end date. Each kept day contributes one or more labels, in
            // time order.
            for (DateTime i = setStr; i <= setEnd; i = i.AddDays(1)) // 指定日数文ループ
            {
                tempDateS = i;
                tempDateE = i;
                // 曜日を取得する
                dayOfWeek = i.DayOfWeek.ToString();
                // チェックされた曜日のみループする
                if (weekStrAll.Contains(dayOfWeek)) // 曜日は対象が含まれてればカウント
                {
                    tempDateS = tempDateS.AddHours(strH); // 抽出対象の作業曜日の開始時間
                    tempDateE = tempDateE.AddHours(endH); // 抽出対象の作業曜日の終了時間
                    // One label per kept day, holding only the date with no space or time part.
                    // The "yyy" specifier prints all four digits of a four-digit year. The "/" is
                    // replaced by the current culture's date separator, which DateTime.Parse below
                    // reads back in the same culture.
                    if (term == 1) // 月単位の計算
                     // 集計対象の年月を文字列で得る
                    {
                        string strCondition = i.ToString("yyy/M/d");
                        // 対象の年月を保持
                        lststrDate.Add(strCondition);
                    }
                    else if (term == 2) // 日単位での計算
                    {
                        // 集計対象開始時間を文字列で得る
                        lststrDate.Add(tempDateS.ToString("yyyy/M/d H:mm"));
                        // The start hour is always added, even when endH is not greater than strH.
                        // Later slots stop before the end hour because the loop uses <. Example:
                        // strH 9 and endH 12 give 9:00, 10:00 and 11:00. Minutes are ignored in
                        // this mode.
                        tempDateS = tempDateS.AddHours(1);
                        // 開始時間と終了時間の差分ループ
                        for (; tempDateS < tempDateE; tempDateS = tempDateS.AddHours(1)) // 集計対象開始時間を文字列で得る
                        {
                            lststrDate.Add(tempDateS.ToString("yyyy/M/d H:mm"));
                        }
                    }
                    else if (term == 3) // 時間単位での計算
                    {
                        // 集計対象開始時間を文字列で格納
                        tempDateS = tempDateS.AddMinutes(strMi);
                        // 集計対象の終了日を文字で得る
                        tempDateE = tempDateE.AddMinutes(endMi);
                        // 作業時間の開始分を保持
                        lststrDate.Add(tempDateS.ToString("yyyy/M/d H:mm"));
                        // Same pattern in 15-minute steps, with the minutes included. Example:
                        // 9:30 to 10:15 gives 9:30, 9:45 and 10:00. The end time itself never
                        // starts a slot.
                        tempDateS = tempDateS.AddMinutes(15);
                        // 開始時間と終了時間の差分ループ
                        for (; tempDateS < tempDateE; tempDateS = tempDateS.AddMinutes(15)) // 作業時間の開始分を保持
                        {
                            lststrDate.Add(tempDateS.ToString("yyyy/M/d H:mm"));
                        }
                    }
                }
            }
            // The list is empty when no day in the range matches a checked weekday, when the range
            // is reversed, or when no mode is checked.
            if (lststrDate.Count <= 0) {
                MessageBox.Show(BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.MSG_015, Program.APP_NAME);
                return false;
            }
            // 集計用二次元配列宣言
            string strCompDate = "9999/99/99"; // 現在品考える日時
            // 描画対象リストから配列を作成
            var writeArr = new string[lststrDate.Count, categoryNum + 1];
            // Column 0 gets the full label for the first slot of each day and only the H:mm part
            // for later slots of the same day. strCompDate starts with a value that no generated
            // label contains, so row 0 always gets the full label. Example for hourly slots:
            // "Y/M/D 9:00", "10:00", "11:00", then the next day's full label.
            for (int i = 0; i < lststrDate.Count; i++)
            {
                // 抽出対象時間文字列
                string setMin = lststrDate[i];
                // 対象時間の分部分の文字列
                string strMinut = string.Empty;
                // Daily labels have no space, so strMinut stays empty. It is never used in that
                // mode, because strCompDate keeps its starting value there.
                if (setMin.IndexOf(' ') >= 0) {
                    strMinut = setMin.Substring(setMin.IndexOf(' ') + 1);
                }
                // 同じ日付の場合には時刻部分のみを配列に入れる
                if (setMin.IndexOf(strCompDate) >= 0) {
                    writeArr[i, 0] = strMinut;
                }
                else {
                    // 対象集計対象年月時間を配列に
                    writeArr[i, 0] = setMin;
                }
                // Every count starts as "0" so that Int32.Parse in the maximum comparisons below
                // always succeeds, even for slots with no rows.
                for (int j = 1; j <= categoryNum; j++) //２列目以降はまず０で初期化
                {
                    writeArr[i, j] = "0";
                }
                // Skipped in daily mode, because those labels have no space: IndexOf would return
                // -1 and Substring would throw. Every daily row therefore keeps its full date.
                if (term != 1) {
                    strCompDate = lststrDate[i];
                    strCompDate = strCompDate.Substring(0, strCompDate.IndexOf(' '));
                }
            }
            // Runs once for all slots, not once per slot, so LC state carries from slot to slot
            // while LicenseArr is replayed from row 0 for each slot.
            CounterClear(); // 歩留まり配列自体初期化
            for (int i = 0; i < lststrDate.Count; i++) {
                // Parses the label generated above. termEnd adds the same step used when
                // generating, so a 15-minute slot labelled 9:15 covers 9:15 up to but not
                // including 9:30.
                DateTime termStart = DateTime.Parse(lststrDate[i]);
                DateTime termEnd = termStart;
                if (term == 1) {
                    termEnd = termEnd.AddDays(1);
                }
                else if (term == 2) {
                    termEnd = termEnd.AddHours(1);
                }
                else if (term == 3) {
                    termEnd = termEnd.AddMinutes(15);
                }
                // For each slot, three kinds of row are handled. Rows before termStart are fed to
                // LCounter2 and overwrite the cells. Rows inside the slot raise each cell to the
                // largest LC value seen. The first row at or after termEnd ends the scan, so rows
                // are expected in time order and no later row is examined for this slot.
                for (int j = 0; j < LicenseArr.GetLength(0); j++) {
                    // Joins the date and time columns with a space. DateTime.Parse throws if the
                    // result is not a valid date and time in the current culture.
                    DateTime latDate = DateTime.Parse(LicenseArr[j, 0] + " " + LicenseArr[j, 1]);
                    if ((termStart <= latDate) && (latDate < termEnd)) // カウント対象年月時間に対する製品配列に対する処理
                     // レンジ中での歩留り作成
                     // solidworks
                    {
                        // Int32.Parse throws FormatException if column 7 is not an integer.
                        LCounter2(LicenseArr[j, 3], Int32.Parse(LicenseArr[j, 7]));
                        // Keeps the running maximum per cell. Example: the cell holds "2" and
                        // LC.solidworks is 3, so it becomes "3"; a later value of 1 leaves "3".
                        if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase)) {
                            if (Int32.Parse(writeArr[i, 1]) < LC.solidworks) {
                                writeArr[i, 1] = LC.solidworks.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 2]) < LC.swofficepro) {
                                writeArr[i, 2] = LC.swofficepro.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 3]) < LC.swofficepremium) {
                                writeArr[i, 3] = LC.swofficepremium.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 4]) < LC.swofficepremium_cwpro) {
                                writeArr[i, 4] = LC.swofficepremium_cwpro.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 5]) < LC.swofficepremium_cwadvpro) {
                                writeArr[i, 5] = LC.swofficepremium_cwadvpro.ToString();
                            }
                        }
                        else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase)) {
                            // SWPDM fills columns 1 to 8, so categoryNum must be at least 8 here,
                            // or writeArr indexing throws.
                            if (Int32.Parse(writeArr[i, 1]) < LC.swpdmstd_cadeditor) {
                                writeArr[i, 1] = LC.swpdmstd_cadeditor.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 2]) < LC.swpdmstd_contributor) {
                                writeArr[i, 2] = LC.swpdmstd_contributor.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 3]) < LC.swpdmstd_viewer) {
                                writeArr[i, 3] = LC.swpdmstd_viewer.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 4]) < LC.swepdm_cadeditor) {
                                writeArr[i, 4] = LC.swepdm_cadeditor.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 5]) < LC.swepdm_cadeditorandweb) {
                                writeArr[i, 5] = LC.swepdm_cadeditorandweb.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 6]) < LC.swepdm_contributor) {
                                writeArr[i, 6] = LC.swepdm_contributor.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 7]) < LC.swepdm_contributorandweb) {
                                writeArr[i, 7] = LC.swepdm_contributorandweb.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 8]) < LC.swepdm_viewer) {
                                writeArr[i, 8] = LC.swepdm_viewer.ToString();
                            }
                        }
                        else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase)) {
                            // SWCOMP fills columns 1 to 6.
                            if (Int32.Parse(writeArr[i, 1]) < LC.swcomposer) {
                                writeArr[i, 1] = LC.swcomposer.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 2]) < LC.swcomposer_check) {
                                writeArr[i, 2] = LC.swcomposer_check.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 3]) < LC.swcomposer_pathplanning) {
                                writeArr[i, 3] = LC.swcomposer_pathplanning.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 4]) < LC.swcomposer_playerpro) {
                                writeArr[i, 4] = LC.swcomposer_playerpro.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 5]) < LC.swcomposer_sync) {
                                writeArr[i, 5] = LC.swcomposer_sync.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 6]) < LC.swcomposer_syncenterprise) {
                                writeArr[i, 6] = LC.swcomposer_syncenterprise.ToString();
                            }
                        }
                        else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase)) {
                            // SWSIM fills columns 1 to 4.
                            if (Int32.Parse(writeArr[i, 1]) < LC.cae_cwstd) {
                                writeArr[i, 1] = LC.cae_cwstd.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 2]) < LC.cae_cwpro) {
                                writeArr[i, 2] = LC.cae_cwpro.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 3]) < LC.cae_cwadvpro) {
                                writeArr[i, 3] = LC.cae_cwadvpro.ToString();
                            }
                            if (Int32.Parse(writeArr[i, 4]) < LC.cae_cosmosfloworkspe) {
                                writeArr[i, 4] = LC.cae_cosmosfloworkspe.ToString();
                            }
                        }
                    }
                    else {
                        // 比較用日付が対象の終了日をを超えていたら抜ける
                        if (!(latDate < termEnd))
                            break;
                        // レンジ中以降での歩留り作成
                        // solidworks
                        LCounter2(LicenseArr[j, 3], Int32.Parse(LicenseArr[j, 7]));
                        // 歩留りを取り込む
                        if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase)) {
                            // Reached only for rows before termStart, and their values replace the
                            // cells outright. When the slot's own rows begin, each cell therefore
                            // holds the level at the slot start. A slot with no rows of its own
                            // reports that carried-in level, or "0" if no earlier row exists.
                            writeArr[i, 1] = LC.solidworks.ToString();
                            writeArr[i, 2] = LC.swofficepro.ToString();
                            writeArr[i, 3] = LC.swofficepremium.ToString();
                            writeArr[i, 4] = LC.swofficepremium_cwpro.ToString();
                            writeArr[i, 5] = LC.swofficepremium_cwadvpro.ToString();
                        }
                        else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase)) {
                            writeArr[i, 1] = LC.swpdmstd_cadeditor.ToString();
                            writeArr[i, 2] = LC.swpdmstd_contributor.ToString();
                            writeArr[i, 3] = LC.swpdmstd_viewer.ToString();
                            writeArr[i, 4] = LC.swepdm_cadeditor.ToString();
                            writeArr[i, 5] = LC.swepdm_cadeditorandweb.ToString();
                            writeArr[i, 6] = LC.swepdm_contributor.ToString();
                            writeArr[i, 7] = LC.swepdm_contributorandweb.ToString();
                            writeArr[i, 8] = LC.swepdm_viewer.ToString();
                        }
                        else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase)) {
                            writeArr[i, 1] = LC.swcomposer.ToString();
                            writeArr[i, 2] = LC.swcomposer_check.ToString();
                            writeArr[i, 3] = LC.swcomposer_pathplanning.ToString();
                            writeArr[i, 4] = LC.swcomposer_playerpro.ToString();
                            writeArr[i, 5] = LC.swcomposer_sync.ToString();
                            writeArr[i, 6] = LC.swcomposer_syncenterprise.ToString();
                        }
                        else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase)) {
                            writeArr[i, 1] = LC.cae_cwstd.ToString();
                            writeArr[i, 2] = LC.cae_cwpro.ToString();
                            writeArr[i, 3] = LC.cae_cwadvpro.ToString();
                            writeArr[i, 4] = LC.cae_cosmosfloworkspe.ToString();
                        }
                    }
                } // for
            }
            // エクセルファイル名
            Excel.Application excelApp = null;
            // Every COM reference is declared outside the try so that finally can release
            // whichever ones were obtained. Each one is checked for null, because a failure can
            // leave the later ones unset.
            Excel.Workbooks excelBooks = null;
            Excel.Workbook excelBook = null;
            Excel.Worksheet excelSheet = null;
            Excel.Sheets excelSheets = null;
            Excel.Range excelRange = null;
            Excel.ChartObjects charts = null;
            Excel.ChartObject chartObj = null;
            Excel.Chart excelChart = null;
            Excel.Worksheet chartSheet = null;
            Excel.Range chartRange = null;
            try {
                try {
                    // Starts a new Excel instance from the COM class with this ID. DisplayAlerts
                    // is turned off so Excel shows no prompts, such as when SaveAs overwrites
                    // outPath.
                    excelApp = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    excelApp.DisplayAlerts = false;
                }
                catch (Exception ex) {
                    // Returns true even though nothing is written. finally still runs, but finds
                    // excelApp null.
                    MessageBox.Show(ex.Message, Program.APP_NAME);
                    if (excelApp != null)
                        Marshal.ReleaseComObject(excelApp);
                    excelApp = null;
                    return true;
                }
                if (excelApp != null) {
                    excelBooks = excelApp.Workbooks;
                    // Opens outPath with all optional arguments omitted. Exceptions from here on
                    // are not caught: finally quits Excel and releases the references, then the
                    // exception reaches the caller.
                    excelBook = excelBooks.Open(outPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excelSheet = (Excel.Worksheet)excelBook.ActiveSheet;
                    excelSheets = excelBook.Worksheets;
                    // The second argument of Sheets.Add is After, so the new sheet follows the
                    // active one and becomes active. Re-reading ActiveSheet therefore makes
                    // excelSheet refer to the same new sheet as chartSheet.
                    chartSheet = (Excel.Worksheet)excelSheets.Add(Type.Missing, excelSheet, Type.Missing, Type.Missing);
                    if (excelSheet != null)
                        Marshal.ReleaseComObject(excelSheet);
                    excelSheet = (Excel.Worksheet)excelBook.ActiveSheet;
                    excelSheet.Name = BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.sheetName2;
                    Excel.Range startCell = excelSheet.Range["A2", Type.Missing];
                    // The size matches writeArr exactly, starting at A2, which leaves row 1 for
                    // headers. set_Value writes the whole array in one call.
                    excelRange = startCell.get_Resize(writeArr.GetLength(0), categoryNum + 1);
                    if (startCell != null)
                        Marshal.ReleaseComObject(startCell);
                    excelRange.set_Value(Type.Missing, writeArr);
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    // A 1 is put into A1, copied, and pasted onto the count cells with the
                    // Multiply operation. Each count becomes itself times 1, so the strings from
                    // writeArr end up as numeric cell values for the chart. A1 is overwritten with
                    // its header afterwards.
                    Excel.Range cells = excelSheet.Cells;
                    // オブジェクトのメソッドへの引数はnull不可X
                    cells[1, 1] = 1;
                    Excel.Range copyRange = excelSheet.Range["A1", Type.Missing];
                    excelRange = copyRange.get_Resize(1, 1);
                    excelRange.Copy();
                    if (copyRange != null)
                        Marshal.ReleaseComObject(copyRange);
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    Excel.Range selectRange = excelSheet.Range["B2", Type.Missing];
                    // One column narrower than the table, because column A holds labels and is not
                    // multiplied.
                    excelRange = selectRange.get_Resize(writeArr.GetLength(0), categoryNum);
                    excelRange.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply, Type.Missing, Type.Missing);
                    if (selectRange != null)
                        Marshal.ReleaseComObject(selectRange);
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    cells[1, 1] = BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.sheet2_Cell1;
                    if (cells != null)
                        Marshal.ReleaseComObject(cells);
                    // The header names run from column B onward, in the same order the LC counters
                    // were written into writeArr for this category. Each Cells handle is released
                    // after use.
                    if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase)) {
                        Excel.Range cells1 = excelSheet.Cells;
                        Excel.Range cells2 = excelSheet.Cells;
                        Excel.Range cells3 = excelSheet.Cells;
                        Excel.Range cells4 = excelSheet.Cells;
                        Excel.Range cells5 = excelSheet.Cells;
                        cells1[1, 2] = "Standard"; // solidworks
                        cells2[1, 3] = "Professional";
                        cells3[1, 4] = "Premium";
                        cells4[1, 5] = "Premium with Simulation Professional";
                        cells5[1, 6] = "Premium with Simulation Premiun";
                        if (cells1 != null)
                            Marshal.ReleaseComObject(cells1);
                        if (cells2 != null)
                            Marshal.ReleaseComObject(cells2);
                        if (cells3 != null)
                            Marshal.ReleaseComObject(cells3);
                        if (cells4 != null)
                            Marshal.ReleaseComObject(cells4);
                        if (cells5 != null)
                            Marshal.ReleaseComObject(cells5);
                    }
                    else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase)) {
                        Excel.Range cells1 = excelSheet.Cells;
                        Excel.Range cells2 = excelSheet.Cells;
                        Excel.Range cells3 = excelSheet.Cells;
                        Excel.Range cells4 = excelSheet.Cells;
                        Excel.Range cells5 = excelSheet.Cells;
                        Excel.Range cells6 = excelSheet.Cells;
                        Excel.Range cells7 = excelSheet.Cells;
                        Excel.Range cells8 = excelSheet.Cells;
                        cells1[1, 2] = "Standard CAD Editor";
                        cells2[1, 3] = "Standard Contributor";
                        cells3[1, 4] = "Standard Viewer";
                        cells4[1, 5] = "Professional CAD Editor";
                        cells5[1, 6] = "Professional CAD Editor & Web";
                        cells6[1, 7] = "Professional Contributor";
                        cells7[1, 8] = "Professional Contributor & Web";
                        cells8[1, 9] = "Professional Viewer";
                        if (cells1 != null)
                            Marshal.ReleaseComObject(cells1);
                        if (cells2 != null)
                            Marshal.ReleaseComObject(cells2);
                        if (cells3 != null)
                            Marshal.ReleaseComObject(cells3);
                        if (cells4 != null)
                            Marshal.ReleaseComObject(cells4);
                        if (cells5 != null)
                            Marshal.ReleaseComObject(cells5);
                        if (cells6 != null)
                            Marshal.ReleaseComObject(cells6);
                        if (cells7 != null)
                            Marshal.ReleaseComObject(cells7);
                        if (cells8 != null)
                            Marshal.ReleaseComObject(cells8);
                    }
                    else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase)) {
                        Excel.Range cells1 = excelSheet.Cells; // オブジェクトの問題からnullの時のcells[1,1]では処理できない
                        Excel.Range cells2 = excelSheet.Cells;
                        Excel.Range cells3 = excelSheet.Cells;
                        Excel.Range cells4 = excelSheet.Cells;
                        Excel.Range cells5 = excelSheet.Cells;
                        Excel.Range cells6 = excelSheet.Cells;
                        cells1[1, 2] = "Composer";
                        cells2[1, 3] = "Composer Check";
                        cells3[1, 4] = "Composer Path Planning";
                        cells4[1, 5] = "Composer Player Pro";
                        cells5[1, 6] = "Composer Sync";
                        cells6[1, 7] = "Composer Enterprise Sync";
                        if (cells1 != null)
                            Marshal.ReleaseComObject(cells1);
                        if (cells2 != null)
                            Marshal.ReleaseComObject(cells2);
                        if (cells3 != null)
                            Marshal.ReleaseComObject(cells3);
                        if (cells4 != null)
                            Marshal.ReleaseComObject(cells4);
                        if (cells5 != null)
                            Marshal.ReleaseComObject(cells5);
                        if (cells6 != null)
                            Marshal.ReleaseComObject(cells6);
                    }
                    else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase)) {
                        Excel.Range cells1 = excelSheet.Cells;
                        Excel.Range cells2 = excelSheet.Cells;
                        Excel.Range cells3 = excelSheet.Cells;
                        Excel.Range cells4 = excelSheet.Cells;
                        cells1[1, 2] = "Simulation Standard";
                        cells2[1, 3] = "Simulation Professional";
                        cells3[1, 4] = "Simulation Premium";
                        cells4[1, 5] = "Flow Simulation";
                        if (cells1 != null)
                            Marshal.ReleaseComObject(cells1);
                        if (cells2 != null)
                            Marshal.ReleaseComObject(cells2);
                        if (cells3 != null)
                            Marshal.ReleaseComObject(cells3);
                        if (cells4 != null)
                            Marshal.ReleaseComObject(cells4);
                    }
                    // Autofitting happens before the table's width is measured for placing the
                    // chart.
                    Excel.Range excelColumn1 = excelSheet.Columns;
                    excelColumn1.AutoFit();
                    if (excelColumn1 != null)
                        Marshal.ReleaseComObject(excelColumn1);
                    // ライセンス名の該当の無い製品をシートから削除
                    string addCols = DelNoneLicRecColumns(CategoryType, ref excelSheet);
                    // DelNoneLicRecColumns takes excelSheet by ref and returns a value used as a
                    // column name in A1-style addresses, so addCols marks the last column that
                    // both the chart and its placement use.
                    charts = (Excel.ChartObjects)excelSheet.ChartObjects(Type.Missing);
                    excelRange = excelSheet.Range["A1", addCols + "1"];
                    // キャストを行う際には、variant型ではなく、string型とする
                    double chartLeft = double.Parse(excelRange.Width.ToString());
                    double chartTop = double.Parse(excelRange.Height.ToString());
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    chartObj = charts.Add(chartLeft, chartTop, 1000, 500);
                    excelChart = chartObj.Chart;
                    string endCell = null;
                    // The last data row is the row count plus 1, because data starts at row 2.
                    // Example: 24 slots give B2 through row 25.
                    endCell = addCols + (writeArr.GetLength(0) + 1).ToString();
                    excelRange = excelSheet.Range["B2", endCell];
                    // Plotting by columns makes one series per column starting at B. HasLegend is
                    // 1, and the title strings come from resources.
                    excelChart.ChartWizard(excelRange, Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing, 1, BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.chart_Title1, BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.chart_categoryTitle1, BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources.chart_valueTitle1, Type.Missing);
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    excelChart.ChartType = Excel.XlChartType.xlLine;
                    Excel.Axis excelAxis = (Excel.Axis)excelChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary);
                    // Counts are whole numbers, so the value axis steps by 1.
                    excelAxis.MajorUnit = 1; // 1
                    if (excelAxis != null)
                        Marshal.ReleaseComObject(excelAxis);
                    Excel.SeriesCollection seriesC = (Excel.SeriesCollection)excelChart.SeriesCollection(Type.Missing);
                    Excel.Series series = seriesC.Item(1);
                    // X軸（カテゴリ）の設定を行う
                    endCell = "A" + (writeArr.GetLength(0) + 1).ToString();
                    excelRange = excelSheet.Range["A2", endCell];
                    series.XValues = excelRange;
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    if (series != null)
                        Marshal.ReleaseComObject(series);
                    int delLicenseNum = GetDelLicenseNum(CategoryType);
                    // i番目以下を追加するということ
                    for (int i = 2; i <= (categoryNum + 1 - delLicenseNum); i = i + 1) {
                        chartRange = excelSheet.Cells;
                        excelRange = (Excel.Range)chartRange[1, i];
                        if (!(excelRange.Value2 == null)) {
                            series = seriesC.Item(i - 1); // なぜか？1ずつ足さないと正しく描画できない（方法き不明）
                            // 折れ線グラフの凡例に品番を示すラベルを付与
                            series.Name = excelRange.Value2.ToString();
                            if (series != null)
                                Marshal.ReleaseComObject(series);
                        }
                        if (excelRange != null)
                            Marshal.ReleaseComObject(excelRange);
                        if (chartRange != null)
                            Marshal.ReleaseComObject(chartRange);
                    }
                    if (seriesC != null)
                        Marshal.ReleaseComObject(seriesC);
                    excelRange = excelSheet.Range["A1", Type.Missing];
                    excelRange.Select();
                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);
                    // Saves back to outPath in the Open XML workbook format, including the added
                    // sheet and chart.
                    excelBook.SaveAs(outPath, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
            }
            finally {
                // Runs on success, on the early return and on exceptions raised after Excel
                // started. Quit is called first, then each held reference is released from the
                // chart back to the application, so the Excel process is not kept alive by this
                // code.
                if (excelApp != null)
                    excelApp.Quit();
                if (excelChart != null)
                    Marshal.ReleaseComObject(excelChart);
                if (chartObj != null)
                    Marshal.ReleaseComObject(chartObj);
                if (charts != null)
                    Marshal.ReleaseComObject(charts);
                if (excelSheet != null)
                    Marshal.ReleaseComObject(excelSheet);
                if (chartSheet != null)
                    Marshal.ReleaseComObject(chartSheet);
                if (excelSheets != null)
                    Marshal.ReleaseComObject(excelSheets);
                if (excelBook != null)
                    Marshal.ReleaseComObject(excelBook);
                if (excelBooks != null)
                    Marshal.ReleaseComObject(excelBooks);
                if (excelApp != null)
                    Marshal.ReleaseComObject(excelApp);
            }
            // Reached only after the workbook has been saved.
            return true;
        }
    }
}
