/*
 * Turns paired license check-out and check-in log rows into business-hour usage per user, and
 * optionally per group, and writes the results as sheets and charts into an existing Excel
 * workbook. Each OUT row is matched to the next IN row with the same user key and product, and the
 * span between them is cut into per-day pieces clipped to the configured working hours. Pieces
 * inside the date range and on selected weekdays are added to a LicTimeKeeper through
 * LTimeCounter, then converted to decimal hour strings in strTimeArr. That array feeds a summary
 * of used against theoretical hours, a per-user category sheet, per-product rankings and, when a
 * group file is set, a per-group sheet. CategoryType selects one of four fixed product layouts,
 * and categoryNum must be at least that layout's product count. The workbook at outPath is opened,
 * extended in a fixed sheet order, saved over in xlsx format, and its COM objects are released
 * after Excel quits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 指定した区分の使用時間集計処理を作成する
        /// </summary>
        /// <param name="CategoryType">製品区分</param>
        /// <param name="LicenseArr">ライセンスログファイル配列</param>
        /// <param name="outPath">Excelファイルの出力先</param>
        /// <param name="categoryNum">製品区分数</param>
        private void TotalWorkTime(string CategoryType, string[,] LicenseArr, string outPath, int categoryNum)
        {
            //ユーザー名(Key), 製品1使用時間 、製品2使用時間・・・・が格納される
            List<LicTimeKeeper> TotalTime = new List<LicTimeKeeper>();

            // Group totals are produced only when a group file path has been entered; the flag is
            // read once here and tested again at the group sheet section near the end, after the
            // ranking sheet has been written.
            bool blnGroup = false;
            if (this.txtUserGroupFilePath.Text != string.Empty)
            {
                blnGroup = true;
            }

            //指定した地域の曜日名を取得
            string weekDays = toWeekString();
       
            //ユーザー毎の製品使用時間を記録する
            for (int i = 0; i < LicenseArr.GetLength(0); i++)
            {
                // Each log row is read as column 0 date, 1 time, 2 direction flag compared with
                // the OUT and IN fields, 3 product, and 4 to 6 user identifiers. Only OUT rows
                // start a usage interval; IN rows are reached only through the inner forward
                // search below.
                if (LicenseArr[i, 2] == OUT)        //アウト記録のみ対象
                {
                    //ユーザー名/コンピュータ名
                    int linePoint = 0;
                    // The radio buttons choose which identifier column keys the totals: 4 with
                    // radioFullName, 5 with radioLogin, 6 with radioMachine. If none of them is
                    // checked, linePoint stays 0, so the date column becomes the key.
                    if (radioFullName.Checked)
                    {
                        linePoint = 4;             //アウト記録で用いるログファイル項目配列の配列番号
                    }
                    else if (radioLogin.Checked)
                    {
                        linePoint = 5;
                    }
                    else if (radioMachine.Checked)
                    {
                        linePoint = 6;
                    }

                    // stUser and stProduct are the two values the matching IN row must repeat;
                    // stUser is also the row label written to the category sheet and passed on to
                    // the ranking arrays.
                    string stUser = LicenseArr[i, linePoint];                //userまたはhost欄の値
                    string stProduct = LicenseArr[i, 3];                   //アウトライセンス記録対象とした製品名

                    //ライセンスアウトに対応する、ライセンスイン記録を検索
                    for (int n = i; n < LicenseArr.GetLength(0); n++)
                    {
                        // The search starts at row i and only moves forward, so a check-in is
                        // found only when it appears later in the array than its check-out. The
                        // first row with IN, the same key and the same product ends the search
                        // through the break below; an OUT with no later match adds nothing. The
                        // matched IN row is not marked as used, so another OUT before it can pair
                        // with that same row. The single & evaluates all three comparisons every
                        // time, which has no side effect for these string tests.
                        if (LicenseArr[n, 2] == IN &                //アウト記録に対応するイン記録を検索
                            LicenseArr[n, linePoint] == stUser &  //アウト記録の対象者と同名の記録
                            LicenseArr[n, 3] == stProduct)        //アウト記録の対象製品と同名の記録
                        {
                            //ライセンスアウト・イン日時品使用時間を算出
                            DateTime dtOut = DateTime.Parse(LicenseArr[i, 0] + " " + LicenseArr[i, 1]);    //ライセンスアウト日時
                            // Date and time columns are joined with a space and parsed with
                            // DateTime.Parse under the current culture, so an unparsable date or
                            // time throws FormatException and ends the whole report.
                            DateTime dtIn = DateTime.Parse(LicenseArr[n, 0] + " " + LicenseArr[n, 1]);    //ライセンスイン日時
                            // The date-only values anchor each calendar day's working window,
                            // while the full timestamps dtOut and dtIn are what gets clipped
                            // against those windows.
                            DateTime dtOutDay = DateTime.Parse(LicenseArr[i, 0]);                        //ライセンスアウト年月日
                            DateTime dtInDay = DateTime.Parse(LicenseArr[n, 0]);                        //ライセンスイン年月日

                            // Adding one day makes the count inclusive of both end dates: out and
                            // in on the same date give 1 row, out on day D and in on D+2 give 3
                            // rows. If the in date were earlier than the out date the count would
                            // drop to zero, giving an empty array and no usage, or below zero,
                            // which makes the array allocation throw.
                            TimeSpan spanLicensingDay = dtInDay.AddDays(1d) - dtOutDay;

                            // Each row l is one calendar day of the interval; column 0 holds that
                            // day's clipped start and column 1 its clipped end. Cells that no
                            // branch assigns keep default(DateTime), the earliest representable
                            // DateTime.
                            DateTime[,] dtTArr = new DateTime[spanLicensingDay.Days, 2];                 //ライセンスアウト・イン年月日の業務時間を記録する

                            //業務開始・終了日時をライセンスアウト・イン年月日に加算
                            DateTime stTime = dtOutDay;
                            DateTime endTime = dtOutDay;

                            // Day 0's window is the out date plus the start and end hour and
                            // minute combo values. The combo texts go through double.Parse, so a
                            // non-numeric entry throws FormatException.
                            stTime = dtOutDay.AddHours(double.Parse(this.cmbstrH.Text));
                            stTime = stTime.AddMinutes(double.Parse(this.cmbstrM.Text));
                            endTime = dtOutDay.AddHours(double.Parse(this.cmbendH.Text));
                            endTime = endTime.AddMinutes(double.Parse(this.cmbendM.Text));

                            //業務開始・終了日時を元に、正規の稼働時間を記録する
                            for (int l = 0; l <= dtTArr.GetUpperBound(0); l++)
                            {
                                // Only the first and last day are compared with the real out and
                                // in times; any day strictly between them is fully covered and
                                // gets the whole window. For a single-day interval both checks
                                // apply to row 0. Example with a 09:00 to 18:00 window: out D
                                // 17:00 and in D+2 10:00 give D 17:00-18:00, D+1 09:00-18:00 and
                                // D+2 09:00-10:00, that is 1 + 9 + 1 = 11 hours.
                                if (l == 0 || l == dtTArr.GetUpperBound(0))
                                {
                                    // Start clipping: an out time inside today's window is kept
                                    // and an earlier one is raised to the window start. On the
                                    // last day of a multi-day interval dtOut lies on an earlier
                                    // date, so it is below stTime and the start becomes the window
                                    // start.
                                    if (stTime <= dtOut & dtOut <= endTime)
                                    {
                                        dtTArr[l, 0] = dtOut;
                                    }
                                    else if (dtOut < stTime)
                                    {
                                        dtTArr[l, 0] = stTime;
                                    }
                                    else if (endTime < dtIn)
                                    {
                                        dtTArr[l, 0] = endTime;
                                        dtTArr[l, 1] = endTime;
                                    }

                                    // End clipping mirrors the start: an in time inside the window
                                    // is kept, and one after the window end is lowered to it. On
                                    // day 0 of a multi-day interval dtIn falls on a later date, so
                                    // the end becomes endTime.
                                    if (stTime <= dtIn & dtIn <= endTime)
                                    {
                                        dtTArr[l, 1] = dtIn;
                                    }
                                    else if (dtIn < stTime)
                                    {
                                        // A check-in before the window start, say 07:30 with a
                                        // 09:00 start, sets both cells to stTime, overriding the
                                        // start chosen above, so the piece has zero length.
                                        dtTArr[l, 0] = stTime;
                                        dtTArr[l, 1] = stTime;
                                    }
                                    else if (endTime < dtIn)
                                    {
                                        dtTArr[l, 1] = endTime;
                                    }
                                }
                                else
                                {
                                    // Middle days need no comparison because the interval covers
                                    // them completely, so the full working window is recorded.
                                    dtTArr[l, 0] = stTime;
                                    dtTArr[l, 1] = endTime;
                                }

                                // Shifting both bounds by whole days keeps the same clock times
                                // for the next row; array row l and the window for day l stay in
                                // step only because both advance once per iteration.
                                stTime = stTime.AddDays(1d);
                                endTime = endTime.AddDays(1d);
                            }

                            //ライセンス使用時間を製品項目別にわける

                            for (int l = 0; l <= dtTArr.GetUpperBound(0); l++)
                            {
                                // startDate and EndDate are parsed on every pass with
                                // DateTime.Parse, so their texts must be dates in the current
                                // culture's format. endEx is the day after EndDate, which makes
                                // the whole end date part of the period.
                                DateTime stEx = DateTime.Parse(startDate.Text);
                                DateTime endEx = DateTime.Parse(EndDate.Text);
                                endEx = endEx.AddDays(1d);

                                // A piece counts only if its start is on or after the start date
                                // and its end is before the day after EndDate. Each piece lies
                                // within one calendar day, so the test keeps or drops whole days.
                                // Rows left at default(DateTime) fail the lower bound and are
                                // skipped.
                                if (stEx <= dtTArr[l, 0] && dtTArr[l, 1] < endEx)
                                {
                                    // DayOfWeek.ToString() yields the English enum name such as
                                    // Monday, and the day counts when that name occurs anywhere in
                                    // the string from toWeekString. The same test decides which
                                    // days count toward theoretical hours further down, so both
                                    // sides of the usage rate use one weekday set.
                                    if (weekDays.IndexOf(dtTArr[l, 0].DayOfWeek.ToString()) >= 0)
                                    {
                                        // blnName records whether stUser already has an entry, so
                                        // a new LicTimeKeeper is appended only for that user's
                                        // first counted piece.
                                        bool blnName = false;
                                        TimeSpan SpanLogTime = new TimeSpan();

                                        // A zero-length piece left by clipping still passes
                                        // through here, so it can create a user row whose hours
                                        // are all zero if it is that user's first counted piece.
                                        SpanLogTime= dtTArr[l, 1] - dtTArr[l, 0];     //ログ所要時間が記録される

                                        // A linear, case-sensitive search by name; the list keeps
                                        // first-seen order, which becomes the row order of
                                        // strTimeArr and of the category sheet.
                                        for (int k = 0; k < TotalTime.Count; k++)
                                        {
                                            if (stUser == TotalTime[k].stUser)
                                            {
                                                LicTimeKeeper tmpLicKeeper = new LicTimeKeeper();
                                                tmpLicKeeper = TotalTime[k];
                                                tmpLicKeeper = LTimeCounter(tmpLicKeeper, SpanLogTime, stProduct);     //ログ所要時間値を製品項目別に加算し、製品項目ごとの使用時間を記録する
                                                // LTimeCounter returns the keeper with the span
                                                // added to the field chosen for stProduct; writing
                                                // the result back at index k keeps the list current
                                                // whether LicTimeKeeper is a class or a struct, and
                                                // the break ends the search at the first name match.
                                                TotalTime[k] = tmpLicKeeper;
                                                blnName = true;
                                                break;
                                            }
                                        }

                                        if (!blnName)
                                        {
                                            // A user's first piece starts from a fresh keeper
                                            // whose only assigned field is the name; LTimeCounter
                                            // then adds this span to the product's field.
                                            LicTimeKeeper tmpLicKeeper = new LicTimeKeeper();
                                            tmpLicKeeper.stUser = stUser;
                                            tmpLicKeeper = LTimeCounter(tmpLicKeeper, SpanLogTime, stProduct);       //ログ所要時間値を製品項目別に加算し、製品項目ごとの使用時間を記録する
                                            TotalTime.Add(tmpLicKeeper);
                                        }
                                    }
                                }
                            }
                            // Leaving the inner search after the first matching IN row means each
                            // OUT row is counted at most once, however many later IN rows would
                            // also match.
                            break;
                        }
                    }
                }
            }

            /*--------------------------------------------------*/
            /*--------- 出力項目用にTotalTime配列を整理 --------*/
            /*--------------------------------------------------*/

            string[,] strTimeArr = new string[TotalTime.Count, categoryNum + 1];
            // CategoryType is compared case-insensitively against four fixed codes, and each
            // branch copies one product family's LicTimeKeeper fields into columns 1 onward. With
            // any other code strTimeArr keeps only null entries, including the names.
            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                for (int i = 0; i < TotalTime.Count; i++)
                {
                    // Column 0 holds the user key and columns 1 to categoryNum hold hours per
                    // product; the column order set here fixes the order of every later table,
                    // chart and ranking array.
                    strTimeArr[i, 0] = TotalTime[i].stUser;

                    // TimeSpan Days, Hours and Minutes are components, so total hours are rebuilt
                    // as days*24 + hours + minutes/60 and seconds are dropped. Example: 1 day 2 h
                    // 45 min 50 s gives 24 + 2 + 0.75 = 26.75, which rounds away from zero to
                    // 26.8.
                    int days = TotalTime[i].SpanSW.Days;
                    int hours = TotalTime[i].SpanSW.Hours;
                    decimal min = (decimal)TotalTime[i].SpanSW.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    decimal TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    // The value is stored as text formatted by the current culture; the summary
                    // totals parse it back with decimal.Parse, so both steps rely on the same
                    // culture settings.
                    strTimeArr[i, 1] = TotalValue.ToString();

                    // SW layout: column 1 SpanSW, 2 SpanOffice, 3 SpanPrem, 4 SpanPremWithCPro, 5
                    // SpanPremWithCAdvPro. Writing column 5 needs categoryNum of at least 5,
                    // otherwise the index is out of range and the write throws.
                    days = TotalTime[i].SpanOffice.Days;
                    hours = TotalTime[i].SpanOffice.Hours;
                    min = (decimal)TotalTime[i].SpanOffice.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 2] = TotalValue.ToString();

                    days = TotalTime[i].SpanPrem.Days;
                    hours = TotalTime[i].SpanPrem.Hours;
                    min = (decimal)TotalTime[i].SpanPrem.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 3] = TotalValue.ToString();

                    days = TotalTime[i].SpanPremWithCPro.Days;
                    hours = TotalTime[i].SpanPremWithCPro.Hours;
                    min = (decimal)TotalTime[i].SpanPremWithCPro.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 4] = TotalValue.ToString();

                    days = TotalTime[i].SpanPremWithCAdvPro.Days;
                    hours = TotalTime[i].SpanPremWithCAdvPro.Hours;
                    min = (decimal)TotalTime[i].SpanPremWithCAdvPro.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 5] = TotalValue.ToString();
                }
            }
            //PDM追加箇所
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWPDM fills eight product columns, 1 through 8, so this branch needs categoryNum
                // of at least 8 or the later writes throw IndexOutOfRangeException.
                for (int i = 0; i < TotalTime.Count; i++)
                {
                    strTimeArr[i, 0] = TotalTime[i].stUser;

                    int days = TotalTime[i].SpanPDMStdCE.Days;
                    int hours = TotalTime[i].SpanPDMStdCE.Hours;
                    decimal min = (decimal)TotalTime[i].SpanPDMStdCE.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    decimal TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                    strTimeArr[i, 1] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMStdCB.Days;
                    hours = TotalTime[i].SpanPDMStdCB.Hours;
                    min = (decimal)TotalTime[i].SpanPDMStdCB.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 2] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMStdVW.Days;
                    hours = TotalTime[i].SpanPDMStdVW.Hours;
                    min = (decimal)TotalTime[i].SpanPDMStdVW.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 3] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMProCE.Days;
                    hours = TotalTime[i].SpanPDMProCE.Hours;
                    min = (decimal)TotalTime[i].SpanPDMProCE.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 4] = TotalValue.ToString();

                    // Column 5 takes SpanPDMProCEAW and column 7 takes SpanPDMProCBAW; the headers
                    // further down label these the CAD Editor & Web and Contributor & Web entries.
                    days = TotalTime[i].SpanPDMProCEAW.Days;
                    hours = TotalTime[i].SpanPDMProCEAW.Hours;
                    min = (decimal)TotalTime[i].SpanPDMProCEAW.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 5] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMProCB.Days;
                    hours = TotalTime[i].SpanPDMProCB.Hours;
                    min = (decimal)TotalTime[i].SpanPDMProCB.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 6] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMProCBAW.Days;
                    hours = TotalTime[i].SpanPDMProCBAW.Hours;
                    min = (decimal)TotalTime[i].SpanPDMProCBAW.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 7] = TotalValue.ToString();

                    days = TotalTime[i].SpanPDMProVW.Days;
                    hours = TotalTime[i].SpanPDMProVW.Hours;
                    min = (decimal)TotalTime[i].SpanPDMProVW.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 8] = TotalValue.ToString();
                }
            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWCOMP fills six product columns: SpanSWCOMP, SpanSWCOMPCK and SpanSWCOMPPT
                // first, then SpanSWCOMPPYPro in column 4, SpanSWCOMPSN in column 5 and
                // SpanSWCOMPSNEP in column 6, so categoryNum must be at least 6.
                for (int i = 0; i < TotalTime.Count; i++)
                {
                    strTimeArr[i, 0] = TotalTime[i].stUser;

                    int days = TotalTime[i].SpanSWCOMP.Days;
                    int hours = TotalTime[i].SpanSWCOMP.Hours;
                    decimal min = (decimal)TotalTime[i].SpanSWCOMP.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    decimal TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                    strTimeArr[i, 1] = TotalValue.ToString();

                    days = TotalTime[i].SpanSWCOMPCK.Days;
                    hours = TotalTime[i].SpanSWCOMPCK.Hours;
                    min = (decimal)TotalTime[i].SpanSWCOMPCK.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 2] = TotalValue.ToString();

                    days = TotalTime[i].SpanSWCOMPPT.Days;
                    hours = TotalTime[i].SpanSWCOMPPT.Hours;
                    min = (decimal)TotalTime[i].SpanSWCOMPPT.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 3] = TotalValue.ToString();

                    days = TotalTime[i].SpanSWCOMPPYPro.Days;
                    hours = TotalTime[i].SpanSWCOMPPYPro.Hours;
                    min = (decimal)TotalTime[i].SpanSWCOMPPYPro.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 4] = TotalValue.ToString();

                    days = TotalTime[i].SpanSWCOMPSN.Days;
                    hours = TotalTime[i].SpanSWCOMPSN.Hours;
                    min = (decimal)TotalTime[i].SpanSWCOMPSN.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 5] = TotalValue.ToString();

                    days = TotalTime[i].SpanSWCOMPSNEP.Days;
                    hours = TotalTime[i].SpanSWCOMPSNEP.Hours;
                    min = (decimal)TotalTime[i].SpanSWCOMPSNEP.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 6] = TotalValue.ToString();
                }
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWSIM fills four product columns from the SpanCae fields in the order Std, Adv,
                // Prem, Flw, matching the Simulation Standard, Professional, Premium and Flow
                // Simulation headers written later.
                for (int i = 0; i < TotalTime.Count; i++)
                {
                    strTimeArr[i, 0] = TotalTime[i].stUser;

                    int days = TotalTime[i].SpanCaeStd.Days;
                    int hours = TotalTime[i].SpanCaeStd.Hours;
                    decimal min = (decimal)TotalTime[i].SpanCaeStd.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    decimal TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                    strTimeArr[i, 1] = TotalValue.ToString();

                    days = TotalTime[i].SpanCaeAdv.Days;
                    hours = TotalTime[i].SpanCaeAdv.Hours;
                    min = (decimal)TotalTime[i].SpanCaeAdv.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 2] = TotalValue.ToString();

                    days = TotalTime[i].SpanCaePrem.Days;
                    hours = TotalTime[i].SpanCaePrem.Hours;
                    min = (decimal)TotalTime[i].SpanCaePrem.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 3] = TotalValue.ToString();

                    days = TotalTime[i].SpanCaeFlw.Days;
                    hours = TotalTime[i].SpanCaeFlw.Hours;
                    min = (decimal)TotalTime[i].SpanCaeFlw.Minutes;

                    //月別時間計記録に用いる単位を時間にする
                    TotalValue = (hours + (days * 24)) + min / 60m;

                    //小数点1桁目で記録する
                    TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                    strTimeArr[i, 4] = TotalValue.ToString();
                }
            }

            //ライセンス稼働可能時間数

            //集計対象日時の起時間
            DateTime stStart = DateTime.Parse(this.startDate.Text);
            // Both bounds are anchored on the start date only; their difference is the length of
            // one working day, and the date itself cancels out.
            DateTime toEnd = DateTime.Parse(this.startDate.Text);

            //業務開始終了時間の記録
            stStart = stStart.AddHours(double.Parse(this.cmbstrH.Text));
            stStart = stStart.AddMinutes(double.Parse(this.cmbstrM.Text));
            // Example: a 09:00 start and a 17:30 end give a span of 8 h 30 min. An end before the
            // start gives a negative span and therefore negative theoretical hours, which the rate
            // step then skips.
            toEnd = toEnd.AddHours(double.Parse(this.cmbendH.Text));
            toEnd = toEnd.AddMinutes(double.Parse(this.cmbendM.Text));

            //業務時間数の記録
            TimeSpan totalTimeSpan = toEnd - stStart;

            //集計対象の稼働可能日数を記録する
            int TotalDays = 0;

            // Counts the working days in the inclusive range from startDate to EndDate with the
            // same weekday test used for usage. EndDate is reparsed on each pass; if it is before
            // startDate the loop body never runs and TotalDays stays 0.
            for (DateTime Lg = DateTime.Parse(this.startDate.Text); Lg <= DateTime.Parse(this.EndDate.Text); Lg = Lg.AddDays(1d))
            {
                if (weekDays.IndexOf(Lg.DayOfWeek.ToString()) >= 0)    //集計対象期間かつ集計曜日に該当する
                {
                    TotalDays += 1;
                }
            }


            //ライセンスの総稼働可能日数を記録する
            decimal TotalMinute = (decimal)totalTimeSpan.Hours;
            // Only the Hours and Minutes components of the span are used, which covers a working
            // day shorter than 24 hours. Example: 8 h 30 min gives 8 + 0.5 = 8.5, and 20 counted
            // days make totalValue2 170 hours per license.
            decimal decMin = (decimal)totalTimeSpan.Minutes;
            decMin = decMin / 60;
            decimal totalValue2 = (TotalMinute + decMin) * TotalDays;

            //概計グラフ出力用配列
            decimal[,] outTotalArr = new Decimal[categoryNum, 4];

            // Column 0 of outTotalArr is theoretical hours: totalValue2 times the license count
            // entered for each product, so 170 hours with 3 licenses gives 510. Rows follow the
            // product order of strTimeArr columns 1 onward, and categoryNum rows must cover every
            // index written in the chosen branch.
            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // Value is already a decimal; the ToString and decimal.Parse round trip gives back
                // the same number under one culture.
                outTotalArr[0, 0] = totalValue2 * decimal.Parse(this.numLicSt.Value.ToString());
                outTotalArr[1, 0] = totalValue2 * decimal.Parse(this.numLicPro.Value.ToString());
                outTotalArr[2, 0] = totalValue2 * decimal.Parse(this.numLicPrm.Value.ToString());
                outTotalArr[3, 0] = totalValue2 * decimal.Parse(this.numLicPrmWithSimPro.Value.ToString());
                outTotalArr[4, 0] = totalValue2 * decimal.Parse(this.numLicPrmWithSimPrm.Value.ToString());
            }
            //PDM追加
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                outTotalArr[0, 0] = totalValue2 * decimal.Parse(this.numLicPDMStdCE.Value.ToString());
                outTotalArr[1, 0] = totalValue2 * decimal.Parse(this.numLicPDMStdCB.Value.ToString());
                outTotalArr[2, 0] = totalValue2 * decimal.Parse(this.numLicPDMStdVW.Value.ToString());
                outTotalArr[3, 0] = totalValue2 * decimal.Parse(this.numLicPDMProCE.Value.ToString());
                outTotalArr[4, 0] = totalValue2 * decimal.Parse(this.numLicPDMProCEW.Value.ToString());
                outTotalArr[5, 0] = totalValue2 * decimal.Parse(this.numLicPDMProCB.Value.ToString());
                outTotalArr[6, 0] = totalValue2 * decimal.Parse(this.numLicPDMProCBW.Value.ToString());
                outTotalArr[7, 0] = totalValue2 * decimal.Parse(this.numLicPDMProVW.Value.ToString());

            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                outTotalArr[0, 0] = totalValue2 * decimal.Parse(this.numLicCOMP.Value.ToString());
                outTotalArr[1, 0] = totalValue2 * decimal.Parse(this.numLicCOMPCK.Value.ToString());
                outTotalArr[2, 0] = totalValue2 * decimal.Parse(this.numLicCOMPPT.Value.ToString());
                outTotalArr[3, 0] = totalValue2 * decimal.Parse(this.numLicCOMPPY.Value.ToString());
                outTotalArr[4, 0] = totalValue2 * decimal.Parse(this.numLicCOMPSY.Value.ToString());
                outTotalArr[5, 0] = totalValue2 * decimal.Parse(this.numLicCOMPEPSY.Value.ToString());
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                outTotalArr[0, 0] = totalValue2 * decimal.Parse(this.numLicSimStd.Value.ToString());
                outTotalArr[1, 0] = totalValue2 * decimal.Parse(this.numLicSimPro.Value.ToString());
                outTotalArr[2, 0] = totalValue2 * decimal.Parse(this.numLicSimPrm.Value.ToString());
                outTotalArr[3, 0] = totalValue2 * decimal.Parse(this.numLicSimFlw.Value.ToString());
            }

            //概計データ用に製品区分別の合計使用時間を記録する
            for (int i = 0; i <= strTimeArr.GetUpperBound(0); i++)
            {
                // Column 1 of outTotalArr sums actual hours per product over all users by parsing
                // the per-user strings back. Every term has at most one decimal, so rounding after
                // each addition leaves the sum unchanged. If CategoryType matched no branch and
                // users exist, the cells are null and decimal.Parse throws.
                for (int n = 1; n <= categoryNum; n++)      //製品区分数
                {
                    decimal decTime = 0;
                    string strTime = null;
                    decTime = outTotalArr[n - 1, 1] + decimal.Parse(strTimeArr[i, n]);
                    //小数点1桁目で記録する
                    decTime = Math.Round(decTime, 1, MidpointRounding.AwayFromZero);
                    strTime = decTime.ToString();
                    outTotalArr[n - 1, 1] = decimal.Parse(strTime);
                }
            }

            for (int i = 0; i <= outTotalArr.GetUpperBound(0); i++)
            {
                // Rates are computed only for products with positive theoretical hours; rows with
                // zero licenses or zero working days keep 0 in columns 2 and 3, which also avoids
                // division by zero. Example: 85 used of 170 theoretical gives a rate of 50.00 and
                // an idle value of 50.00; use above theoretical gives a rate over 100 and a
                // negative idle value.
                if (outTotalArr[i, 0] > decimal.Zero)
                {
                    decimal decRate = 0;
                    string strRate = null;
                    decRate = (outTotalArr[i, 1] / outTotalArr[i, 0]) * 100;
                    decRate = Math.Round(decRate, 2, MidpointRounding.AwayFromZero);
                    strRate = decRate.ToString();
                    outTotalArr[i, 2] = decimal.Parse(strRate);
                    outTotalArr[i, 3] = 100 - outTotalArr[i, 2];
                }
            }

            //使用時間ランキング用の製品別配列

            int intRow = strTimeArr.GetUpperBound(0) + 1;

            // One two-column array per product: column 0 user key, column 1 that product's hours
            // as text, sized to the user count. For SW, outGraphUser takes strTimeArr column 1 and
            // is later ranked under the Standard label, outGraphStandard takes column 2 and is
            // ranked as Professional, and so on along the row. Arrays of the families not selected
            // stay filled with nulls and are never written out.
            string[,] outGraphUser = new string[intRow, 2];
            string[,] outGraphStandard = new string[intRow, 2];
            string[,] outGraphProfessional = new string[intRow, 2];
            string[,] outGraphPremium = new string[intRow, 2];
            string[,] outGraphPremiumSimPro = new string[intRow, 2];
            string[,] outGraphPDMStdCE = new string[intRow, 2];//PDM追加箇所
            string[,] outGraphPDMStdCB = new string[intRow, 2];
            string[,] outGraphPDMStdVW = new string[intRow, 2];
            string[,] outGraphPDMProCE = new string[intRow, 2];
            string[,] outGraphPDMProCW = new string[intRow, 2];
            string[,] outGraphPDMProCB = new string[intRow, 2];
            string[,] outGraphPDMProWB = new string[intRow, 2];
            string[,] outGraphPDMProVW = new string[intRow, 2];
            string[,] outGraphCOMP = new string[intRow, 2];
            string[,] outGraphCOMPCK = new string[intRow, 2];
            string[,] outGraphCOMPPT = new string[intRow, 2];
            string[,] outGraphCOMPPY = new string[intRow, 2];
            string[,] outGraphCOMPSY = new string[intRow, 2];
            string[,] outGraphCOMPEPSY = new string[intRow, 2];
            string[,] outGraphSimStd = new string[intRow, 2];
            string[,] outGraphSimPro = new string[intRow, 2];
            string[,] outGraphSimPrm = new string[intRow, 2];
            string[,] outGraphSimFlw = new string[intRow, 2];
        

            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // intRow, first used as the row count for sizing, is reused as the loop index.
                // Each filled array is passed by ref to SortLicTime, which can reorder or replace
                // it before WriteRank reads it.
                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphUser[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphUser[intRow, 1] = strTimeArr[intRow, 1];
                }
                SortLicTime(ref outGraphUser);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphStandard[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphStandard[intRow, 1] = strTimeArr[intRow, 2];
                }
                SortLicTime(ref outGraphStandard);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphProfessional[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphProfessional[intRow, 1] = strTimeArr[intRow, 3];
                }
                SortLicTime(ref outGraphProfessional);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPremium[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPremium[intRow, 1] = strTimeArr[intRow, 4];
                }
                SortLicTime(ref outGraphPremium);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPremiumSimPro[intRow, 0] = strTimeArr[intRow, 0];
                    // outGraphPremiumSimPro holds column 5, SpanPremWithCAdvPro, which the ranking
                    // section writes under Premium With Simulation Premium.
                    outGraphPremiumSimPro[intRow, 1] = strTimeArr[intRow, 5];
                }
                SortLicTime(ref outGraphPremiumSimPro);
            }
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                // The eight SWPDM arrays follow strTimeArr columns 1 to 8; outGraphPDMProCW
                // receives column 5 and outGraphPDMProWB column 7, which WriteRank later labels
                // CAD Editor & Web and Contributor & Web.
                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMStdCE[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMStdCE[intRow, 1] = strTimeArr[intRow, 1];
                }
                SortLicTime(ref outGraphPDMStdCE);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMStdCB[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMStdCB[intRow, 1] = strTimeArr[intRow, 2];
                }
                SortLicTime(ref outGraphPDMStdCB);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMStdVW[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMStdVW[intRow, 1] = strTimeArr[intRow, 3];
                }
                SortLicTime(ref outGraphPDMStdVW);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMProCE[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMProCE[intRow, 1] = strTimeArr[intRow, 4];
                }
                SortLicTime(ref outGraphPDMProCE);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMProCW[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMProCW[intRow, 1] = strTimeArr[intRow, 5];
                }
                SortLicTime(ref outGraphPDMProCW);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMProCB[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMProCB[intRow, 1] = strTimeArr[intRow, 6];
                }
                SortLicTime(ref outGraphPDMProCB);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMProWB[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMProWB[intRow, 1] = strTimeArr[intRow, 7];
                }
                SortLicTime(ref outGraphPDMProWB);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphPDMProVW[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphPDMProVW[intRow, 1] = strTimeArr[intRow, 8];
                }
                SortLicTime(ref outGraphPDMProVW);
            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                // The six COMP arrays take columns 1 to 6 in the order Composer, Check, Path
                // Planning, Player Pro, Sync and Enterprise Sync, the same order WriteRank uses
                // for its labels.
                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMP[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMP[intRow, 1] = strTimeArr[intRow, 1];
                }
                SortLicTime(ref outGraphCOMP);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMPCK[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMPCK[intRow, 1] = strTimeArr[intRow, 2];
                }
                SortLicTime(ref outGraphCOMPCK);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMPPT[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMPPT[intRow, 1] = strTimeArr[intRow, 3];
                }
                SortLicTime(ref outGraphCOMPPT);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMPPY[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMPPY[intRow, 1] = strTimeArr[intRow, 4];
                }
                SortLicTime(ref outGraphCOMPPY);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMPSY[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMPSY[intRow, 1] = strTimeArr[intRow, 5];
                }
                SortLicTime(ref outGraphCOMPSY);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphCOMPEPSY[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphCOMPEPSY[intRow, 1] = strTimeArr[intRow, 6];
                }
                SortLicTime(ref outGraphCOMPEPSY);
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // The four Sim arrays take columns 1 to 4, which WriteRank labels Simulation
                // Standard, Professional, Premium and Flow.
                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphSimStd[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphSimStd[intRow, 1] = strTimeArr[intRow, 1];
                }
                SortLicTime(ref outGraphSimStd);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphSimPro[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphSimPro[intRow, 1] = strTimeArr[intRow, 2];
                }
                SortLicTime(ref outGraphSimPro);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphSimPrm[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphSimPrm[intRow, 1] = strTimeArr[intRow, 3];
                }
                SortLicTime(ref outGraphSimPrm);

                for (intRow = 0; intRow <= strTimeArr.GetUpperBound(0); intRow++)
                {
                    outGraphSimFlw[intRow, 0] = strTimeArr[intRow, 0];
                    outGraphSimFlw[intRow, 1] = strTimeArr[intRow, 4];
                }
                SortLicTime(ref outGraphSimFlw);
            }
            

            //Excelファイル作成-----------------------------------------------
            
            Excel.Application app = new Excel.Application();
            // Turning alerts off keeps Excel from showing dialogs, including the overwrite
            // confirmation when SaveAs writes back to outPath at the end.
            app.DisplayAlerts = false;
            Excel.Workbooks wbs = app.Workbooks;
            // The workbook at outPath must already exist; it is opened with every optional
            // argument left to Excel's defaults and saved over at the end of the method.
            Excel.Workbook wb = wbs.Open(outPath, Type.Missing,Type.Missing,Type.Missing,Type.Missing,     //出力先のExcelファイルを開く
                                              Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,
                                              Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
            // Sheets are added in a chain: each Add inserts after the currently active sheet,
            // Excel activates the new sheet, and re-reading ActiveSheet picks it up. The summary,
            // category, ranking and group sheets therefore follow the sheet that was active when
            // the file opened, in that order.
            Excel.Worksheet NewSheet = (Excel.Worksheet)wb.ActiveSheet;

            Excel.Sheets sts = wb.Worksheets;
            // addedSheet and the ActiveSheet read on the next lines refer to the new sheet; the
            // reference to the previously active sheet is released first because nothing else uses
            // it.
            Excel.Worksheet addedSheet = (Excel.Worksheet)sts.Add(Type.Missing, NewSheet, Type.Missing, Type.Missing);
            if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);

            NewSheet = (Excel.Worksheet)wb.ActiveSheet;
          
            string sheetName = null;

            //概計情報出力
            sheetName = Resources.sheetName3;
            // The sheet name comes from the resource file; Excel rejects a name already used by
            // another sheet in the workbook, so the file at outPath must not already contain these
            // sheet names.
            NewSheet.Name = sheetName;                                      //シート名-概計

            // The summary block starts at B2 with one row per product; columns B to E hold
            // theoretical hours, used hours, usage rate and idle rate from outTotalArr columns 0
            // to 3.
            Excel.Range ct = NewSheet.get_Range("B2",Type.Missing);    //概計データ行列格納
            Excel.Range Range = ct.get_Resize(outTotalArr.GetLength(0),4);

            // Values are written as strings, so Excel stores them as text; the multiply-by-one
            // paste below turns them into numbers.
            string[,] strs = new string[outTotalArr.GetLength(0), 4];

            for( int n = 0; n <= strs.GetUpperBound(0); n++)
            {
                strs[n, 0] = outTotalArr[n, 0].ToString();
                strs[n, 1] = outTotalArr[n, 1].ToString();
                strs[n, 2] = outTotalArr[n, 2].ToString();
                strs[n, 3] = outTotalArr[n, 3].ToString();
            }

            // set_Value with a two-dimensional array writes the whole block in a single call
            // instead of one COM call per cell.
            Range.set_Value(Type.Missing, strs);
            if (ct != null) Marshal.ReleaseComObject(ct);
            if (Range != null) Marshal.ReleaseComObject(Range);

            Excel.Range cells = NewSheet.Cells;
            // A1 temporarily holds 1 as the multiplier. It must be copied before row 1 receives
            // its headers, which overwrite it.
            cells[1, 1] = 1;                                                //貼り付け乗算用の値
            if (cells != null) Marshal.ReleaseComObject(cells);

            ct = NewSheet.get_Range("A1", Type.Missing);              //概計表の掛け算
            Range = ct.get_Resize(1, 1);
            Range.Copy(Type.Missing);
            if (ct != null) Marshal.ReleaseComObject(ct);
            if (Range != null) Marshal.ReleaseComObject(Range);

            ct = NewSheet.get_Range("B2", Type.Missing);
            Range = ct.get_Resize(strs.GetLength(0), 4);

            // Paste Special with Multiply multiplies each target cell by the copied 1, turning the
            // numeric text into real numbers with the same values so charts can plot them.
            Range.PasteSpecial(Excel.XlPasteType.xlPasteAll
                , Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply
                , Type.Missing, Type.Missing);
            if (ct != null) Marshal.ReleaseComObject(ct);
            if (Range != null) Marshal.ReleaseComObject(Range);

            //製品区分追記
            string[] stColumn = new string[1];

            // Product labels for column A of the summary, in the same order as the outTotalArr
            // rows; stColumn is resized to categoryNum before indexing, so that count must cover
            // the highest index set in the branch.
            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                Array.Resize<string>(ref stColumn, categoryNum);
                stColumn[0] = "Standard"; //標準
                stColumn[1] = "Professional"; //高機能
                stColumn[2] = "Premium"; //最上級
                stColumn[3] = "Premium with Simulation Professional";
                stColumn[4] = "Premium with Simulation Premiun";
            }
            //PDM追加箇所
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                Array.Resize<string>(ref stColumn, categoryNum);
                stColumn[0] = "Standard CAD Editor";
                stColumn[1] = "Standard Contributor";
                stColumn[2] = "Standard Viewer";
                stColumn[3] = "Professional CAD Editor";
                stColumn[4] = "Professional CAD Editor & Web";
                stColumn[5] = "Professional Contributor";
                stColumn[6] = "Professional Contributor & Web";
                stColumn[7] = "Professional Viewer";

            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                Array.Resize<string>(ref stColumn, categoryNum);
                stColumn[0] = "Composer";
                stColumn[1] = "Composer Check";
                stColumn[2] = "Composer Path Planning";
                stColumn[3] = "Composer Player Pro";
                stColumn[4] = "Composer Sync";
                stColumn[5] = "Composer Enterprise Sync";
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                Array.Resize<string>(ref stColumn, categoryNum);
                stColumn[0] = "Simulation Standard";
                stColumn[1] = "Simulation Professional";
                stColumn[2] = "Simulation Premium";
                stColumn[3] = "Flow Simulation";
            }

            // Row 1 headers come from resources and replace the temporary multiplier in A1; D1 and
            // E1 later become the slice names of every pie chart on this sheet.
            cells = NewSheet.Cells;
            cells[1, 1] = Resources.sheet3_Cell1;       //概計情報
            cells[1, 2] = Resources.sheet3_Cell2;       //稼働時間
            cells[1, 3] = Resources.sheet3_Cell3;       //理論稼働時間
            cells[1, 4] = Resources.sheet3_Cell4;       //稼働率
            cells[1, 5] = Resources.sheet3_Cell5;       //不稼働率
            if (cells != null) Marshal.ReleaseComObject(cells);

            //製品名を設定
            
            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // Labels go from A2 downward, one per product row; the pie loop below reads each
                // label from column A as the chart's series name.
                cells = NewSheet.Cells;
                cells[2, 1] = stColumn[0];
                cells[3, 1] = stColumn[1];
                cells[4, 1] = stColumn[2];
                cells[5, 1] = stColumn[3];
                cells[6, 1] = stColumn[4];
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[2, 1] = stColumn[0];
                cells[3, 1] = stColumn[1];
                cells[4, 1] = stColumn[2];
                cells[5, 1] = stColumn[3];
                cells[6, 1] = stColumn[4];
                cells[7, 1] = stColumn[5];
                cells[8, 1] = stColumn[6];
                cells[9, 1] = stColumn[7];
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[2, 1] = stColumn[0];
                cells[3, 1] = stColumn[1];
                cells[4, 1] = stColumn[2];
                cells[5, 1] = stColumn[3];
                cells[6, 1] = stColumn[4];
                cells[7, 1] = stColumn[5];
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[2, 1] = stColumn[0];
                cells[3, 1] = stColumn[1];
                cells[4, 1] = stColumn[2];
                cells[5, 1] = stColumn[3];
                if (cells != null) Marshal.ReleaseComObject(cells);
            }

            // AutoFit runs before the widths of columns A to E are read for the charts' left
            // offset.
            Excel.Range cls5 = NewSheet.Columns;
            cls5.AutoFit();     //列幅自動調整
            if (cls5 != null) Marshal.ReleaseComObject(cls5);

            //グラフ表示部分-
            Excel.ChartObjects crs2 = (Excel.ChartObjects)NewSheet.ChartObjects(Type.Missing);

            const int shapeWidthEx = 400; //個別作成グラフの幅
            const int shapeHeightEx = 300; //個別作成グラフの高さ
            const int excelImagegHeightIndent2 = 300;
            //使用時間のある製品ごとに円グラフを作成する
            int delRec = DelNoneLicRecRows(CategoryType, ref NewSheet);

            for (int i = 2; i <= delRec; i++)
            {
                // Left offset is the width of A to E, so every chart sits right of the table.
                Range = NewSheet.Range["A" + i.ToString(), "E" + i.ToString()];
                double posLeftEx = double.Parse(Range.Width.ToString());

                // Top offset is rowHeight*(i-1) + 300*(i-2). With 15-point rows, row 2's chart
                // starts at 15 and row 3's at 30 + 300 = 330, so 300-point-high charts stack
                // without overlapping.
                double posTopEx = ((double.Parse(Range.Height.ToString()) * (i - 1)) + (excelImagegHeightIndent2 * (i - 2)));        //グラフ図版の最上位置の座標
                Excel.ChartObject crt = crs2.Add(posLeftEx, posTopEx, shapeWidthEx, shapeHeightEx);
                Excel.Chart cht = crt.Chart;
                if (Range != null) Marshal.ReleaseComObject(Range);

                Range = NewSheet.Range["D" + i.ToString() , "E"+i.ToString()];
                // The pie plots D:E of row i, the usage and idle rates, read by rows; the literal
                // 1 is the HasLegend argument.
                cht.ChartWizard(Range
                                , Type.Missing, Type.Missing, Excel.XlRowCol.xlRows, Type.Missing, Type.Missing,
                                1, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                if (Range != null) Marshal.ReleaseComObject(Range);
                cht.ChartType = Excel.XlChartType.xlPie;
                // Data labels show each slice as a percentage of the two-slice whole.
                cht.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowPercent
                                , Type.Missing, Type.Missing, Type.Missing
                                , Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing);

                Excel.SeriesCollection srss = (Excel.SeriesCollection)cht.SeriesCollection(Type.Missing);
                Excel.Series sss = srss.Item(1);

                // Slice names come from the D1:E1 headers and the series name from the product
                // label in column A; an empty A cell makes Value2 null, and ToString then throws.
                Excel.Range xRange = NewSheet.Range["D1", "E1"];
                sss.XValues = xRange;

                Range = NewSheet.Range["A" + i.ToString(), Type.Missing];
                sss.Name = Range.Value2.ToString();

                // Every COM object obtained in this pass is released before the next one, so
                // references do not accumulate across iterations.
                if (Range != null) Marshal.ReleaseComObject(Range);
                if (sss != null) Marshal.ReleaseComObject(sss);
                if (xRange != null) Marshal.ReleaseComObject(xRange);
                if (cht != null) Marshal.ReleaseComObject(cht);
                if (crt != null) Marshal.ReleaseComObject(crt);
                if (srss != null) Marshal.ReleaseComObject(srss);
            }

            // Selecting A1 leaves the summary sheet shown from its top; its sheet, sheet
            // collection and chart collection references are released before the next sheet is
            // added.
            Range = NewSheet.Range["A1", Type.Missing];                      //A1セルを選択
            Range.Select();
            if (Range != null) Marshal.ReleaseComObject(Range);
            if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
            if (sts != null) Marshal.ReleaseComObject(sts);
            if (addedSheet != null) Marshal.ReleaseComObject(addedSheet);
            if (crs2 != null) Marshal.ReleaseComObject(crs2);

            //カテゴリ別・ユーザー又はPC別使用時間出力

            NewSheet = (Excel.Worksheet)wb.ActiveSheet;
            // The category sheet is added after the summary sheet, which is the active sheet at
            // this point.
            sts = wb.Worksheets;

            addedSheet = (Excel.Worksheet)sts.Add(Type.Missing, NewSheet, Type.Missing, Type.Missing);
            if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
            NewSheet = (Excel.Worksheet)wb.ActiveSheet;

            sheetName = Resources.sheetName4;
            NewSheet.Name = sheetName;                         //シート名-カテゴリ別使用時間一覧

            // With no users there is no data block, and the write and multiply steps are skipped,
            // leaving a sheet with headers only.
            if (TotalTime.Count > 0)          //計算対象工程の記録が存在する
            {
                Excel.Range Range3 = NewSheet.get_Range("A2", Type.Missing);    //使用時間データ行列格納
                // strTimeArr lands at A2 with categoryNum + 1 columns: user keys in column A and
                // product hours from column B.
                Range = Range3.get_Resize(strTimeArr.GetLength(0), categoryNum + 1);
                Range.set_Value(Type.Missing, strTimeArr);
                if (Range3 != null) Marshal.ReleaseComObject(Range3);
                if (Range != null) Marshal.ReleaseComObject(Range);

                cells = NewSheet.Cells;
                // Same multiply-by-one conversion as on the summary sheet, but the paste covers
                // only B2 onward, so the user keys in column A stay text.
                cells[1, 1] = 1;
                Excel.Range ct3 = NewSheet.get_Range("A1", Type.Missing);              //使用時間表の掛け算
                Range = ct3.get_Resize(1, 1);
                if (cells != null) Marshal.ReleaseComObject(cells);
                Range.Copy(Type.Missing);
                if (ct3 != null) Marshal.ReleaseComObject(ct3);
                if (Range != null) Marshal.ReleaseComObject(Range);

                Excel.Range ct4 = NewSheet.get_Range("B2", Type.Missing);
                Range = ct4.get_Resize(strTimeArr.GetLength(0), categoryNum);

                Range.PasteSpecial(Excel.XlPasteType.xlPasteAll
                    , Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply
                    , Type.Missing, Type.Missing);
                if (ct4 != null) Marshal.ReleaseComObject(ct4);
                if (Range != null) Marshal.ReleaseComObject(Range);
            }
         
            cells = NewSheet.Cells;
            // The A1 header overwrites the temporary multiplier, which is no longer needed after
            // the paste.
            cells[1, 1] = Resources.sheet4_Cell1;        //カテゴリ別使用時間
            if (cells != null) Marshal.ReleaseComObject(cells);

            // Headers from column B must follow strTimeArr's column order; DelNoneLicRecColumns
            // and the series naming below read them.
            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[1, 2] = "Standard";
                cells[1, 3] = "Professional";
                cells[1, 4] = "Premium";
                cells[1, 5] = "Premium with Simulation Professional";
                cells[1, 6] = "Premium with Simulation Premiun";
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[1, 2] = "Standard CAD Editor";
                cells[1, 3] = "Standard Contributor";
                cells[1, 4] = "Standard Viewer";
                cells[1, 5] = "Professional CAD Editor";
                cells[1, 6] = "Professional CAD Editor & Web";
                cells[1, 7] = "Professional Contributor";
                cells[1, 8] = "Professional Contributor & Web";
                cells[1, 9] = "Professional Viewer";
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[1, 2] = "Composer";
                cells[1, 3] = "Composer Check";
                cells[1, 4] = "Composer Path Planning";
                cells[1, 5] = "Composer Player Pro";
                cells[1, 6] = "Composer Sync";
                cells[1, 7] = "Composer Enterprise Sync";
                if (cells != null) Marshal.ReleaseComObject(cells);
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                cells = NewSheet.Cells;
                cells[1, 2] = "Simulation Standard";
                cells[1, 3] = "Simulation Professional";
                cells[1, 4] = "Simulation Premium";
                cells[1, 5] = "Flow Simulation";
                if (cells != null) Marshal.ReleaseComObject(cells);
            }

            Excel.Range cls6 = NewSheet.Columns;
            cls6.AutoFit();     //列幅自動調整
            if (cls6 != null) Marshal.ReleaseComObject(cls6);

            //カテゴリ別使用時間の棒グラフ出力
            if (TotalTime.Count > 0)
            {
                // DelNoneLicRecColumns works on the sheet by ref and returns the letter of the
                // rightmost column with usage data, which bounds both the chart source and the
                // chart's left offset.
                string labelInLen = DelNoneLicRecColumns(CategoryType, ref NewSheet);     //ライセンス使用時間が記録された項目の右端のアルファベットを取得する

                crs2 = (Excel.ChartObjects)NewSheet.ChartObjects(Type.Missing);

                Range = NewSheet.Range["A1", labelInLen + "1"];

                // Left offset is the width of row 1 from A to that column, so the chart starts
                // right of the table; top offset is the height of row 1.
                double posLeft = double.Parse(Range.Width.ToString());

                double posTop = double.Parse(Range.Height.ToString());        //グラフ図版の最上位置の座標
                Excel.ChartObject crt = crs2.Add(posLeft, posTop, 1000, 500);
                Excel.Chart cht = crt.Chart;
                if (Range != null) Marshal.ReleaseComObject(Range);

                string inRange = null;                                              //製図の記入範囲
                // Rows 2 to Count + 1 hold one user each, so the source runs from B2 to the
                // rightmost column on the last user row. Example: 3 users and column E give B2:E4.
                inRange = labelInLen + (TotalTime.Count + 1).ToString();

                Range = NewSheet.Range["B2", inRange];
                // Plotted by columns, so each product column becomes one series and each user a
                // category; chart title and axis titles come from resources.
                cht.ChartWizard(Range
                                , Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing,
                                 1, Resources.chart_Title2, Resources.chart_categoryTitle2, Resources.chart_valueTitle2, Type.Missing);
                if (Range != null) Marshal.ReleaseComObject(Range);
                cht.ChartType = Excel.XlChartType.xlColumnClustered;

                Excel.SeriesCollection srss = (Excel.SeriesCollection)cht.SeriesCollection(Type.Missing);
                Excel.Series sss = srss.Item(1);

                // Category labels for series 1 are the user keys from A2 down to the last user
                // row.
                inRange = "A" + (TotalTime.Count + 1).ToString();

                Range = NewSheet.Range["A2", inRange];
                sss.XValues = Range;
                if (Range != null) Marshal.ReleaseComObject(Range);
                if (sss != null) Marshal.ReleaseComObject(sss);
                if (cht != null) Marshal.ReleaseComObject(cht);
                if (crt != null) Marshal.ReleaseComObject(crt);

                // GetDelLicenseNum gives the amount subtracted from the product count, and series
                // are named from headers 2 to categoryNum + 1 - delLic. Example: categoryNum 5 and
                // delLic 2 name series 1 to 3 from B1 to D1.
                int delLic = GetDelLicenseNum(CategoryType);

                for (int i = 2; i <= categoryNum + 1 - delLic; i++)     //製品の使用時間が0のものは製図しない
                {
                    cells = NewSheet.Cells;
                    Range = (Excel.Range)cells[1, i];

                    // Series i - 1 is named after header column i only when that header cell has a
                    // value.
                    if (Range.Value2 != null)
                    {
                        sss = srss.Item(i - 1);
                        sss.Name = Range.Value2.ToString();
                    }
                    if (Range != null) Marshal.ReleaseComObject(Range);
                    if (sss != null) Marshal.ReleaseComObject(sss);
                    if (cells != null) Marshal.ReleaseComObject(cells);
                }
                if (srss != null) Marshal.ReleaseComObject(srss);
            }

            // Selecting A1 leaves the category sheet shown from its top; its references are
            // released before the ranking sheet is added after it.
            Range = NewSheet.Range["A1", Type.Missing];                     //カテゴリ別使用時間シート表を表示
            Range.Select();
            if (Range != null) Marshal.ReleaseComObject(Range);
            if (crs2 != null) Marshal.ReleaseComObject(crs2);
            if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
            if (sts != null) Marshal.ReleaseComObject(sts);
            if (addedSheet != null) Marshal.ReleaseComObject(addedSheet);

            //製品別使用時間ランキング出力
            NewSheet = (Excel.Worksheet)wb.ActiveSheet;
            sts = wb.Worksheets;

            addedSheet = (Excel.Worksheet)sts.Add(Type.Missing, NewSheet, Type.Missing, Type.Missing);
            if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
            // The ranking sheet is added after the category sheet.
            NewSheet = (Excel.Worksheet)wb.ActiveSheet;

            sheetName = Resources.sheetName5;
            NewSheet.Name = sheetName;                         //シート名-ランキング

            // WriteRank receives the current row and returns the row where the next block starts;
            // rankCount counts the written blocks and sets how many pie charts are drawn below.
            int rankRow = 0;       //ランキングの書き込み位置
            int rankCount = 0;     //ランキングを出力した製品数

            if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
            {
                // A product gets a ranking block only when its license count is above zero,
                // whether or not anyone used it. outGraphUser, holding strTimeArr column 1, is
                // written under the Standard label.
                if (this.numLicSt.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphUser, rankRow, "Standard");
                    rankCount++;
                }
                if (this.numLicPro.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphStandard, rankRow, "Professional");
                    rankCount++;
                }
                if (this.numLicPrm.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphProfessional, rankRow, "Premium");
                    rankCount++;
                }
                if (this.numLicPrmWithSimPro.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPremium, rankRow, "Premium With Simulation Professional");
                    rankCount++;
                }
                if (this.numLicPrmWithSimPrm.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPremiumSimPro, rankRow, "Premium With Simulation Premium");
                    rankCount++;
                }
            }
            else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
            {
                // Same rule for SWPDM; the label passed to WriteRank is the only product name
                // written for each block on this sheet.
                if (this.numLicPDMStdCE.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMStdCE, rankRow, "PDM Standard CAD Editor");
                    rankCount++;
                }
                if (this.numLicPDMStdCB.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMStdCB, rankRow, "PDM Standard Contributor");
                    rankCount++;
                }
                if (this.numLicPDMStdVW.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMStdVW, rankRow, "PDM Standard Viewer");
                    rankCount++;
                }
                if (this.numLicPDMProCE.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMProCE, rankRow, "PDM Professional CAD Editor");
                    rankCount++;
                }
                if (this.numLicPDMProCEW.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMProCW, rankRow, "PDM Professional CAD Editor & Web");
                    rankCount++;
                }
                if (this.numLicPDMProCB.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMProCB, rankRow, "PDM Professional Contributor");
                    rankCount++;
                }
                if (this.numLicPDMProCBW.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMProWB, rankRow, "PDM Professional Contributor & Web");
                    rankCount++;
                }
                if (this.numLicPDMProVW.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphPDMProVW, rankRow, "PDM Professional Viewer");
                    rankCount++;
                }
            }
            else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
            {
                // The order of these calls sets the order of blocks on the sheet, and the pie
                // charts below are matched to blocks only by that position.
                if (this.numLicCOMP.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMP, rankRow, "Composer");
                    rankCount++;
                }
                if (this.numLicCOMPCK.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMPCK, rankRow, "Composer Check");
                    rankCount++;
                }
                if (this.numLicCOMPPT.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMPPT, rankRow, "Composer PathPlanning");
                    rankCount++;
                }
                if (this.numLicCOMPPY.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMPPY, rankRow, "Composer Player Pro");
                    rankCount++;
                }
                if (this.numLicCOMPSY.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMPSY, rankRow, "Composer Sync");
                    rankCount++;
                }
                if (this.numLicCOMPEPSY.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphCOMPEPSY, rankRow, "Composer Enterprise Sync");
                    rankCount++;
                }
            }
            else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
            {
                // SWSIM blocks follow strTimeArr columns 1 to 4, each written only when its
                // license count is above zero.
                if (this.numLicSimStd.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphSimStd, rankRow, "Simulation Standard");
                    rankCount++;
                }
                if (this.numLicSimPro.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphSimPro, rankRow, "Simulation Professional");
                    rankCount++;
                }
                if (this.numLicSimPrm.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphSimPrm, rankRow, "Simulation Premium");
                    rankCount++;
                }
                if (this.numLicSimFlw.Value > decimal.Zero)
                {
                    rankRow = WriteRank(ref NewSheet, outGraphSimFlw, rankRow, "Simulation Flow");
                    rankCount++;
                }
            }

            // Columns are fitted before the width of A1:D1 is read for the pie charts' left
            // offset.
            Excel.Range cls7 = NewSheet.Columns;
            cls7.AutoFit();     //列幅自動調整
            if (cls7 != null) Marshal.ReleaseComObject(cls7);

            //個別データ分のグラフ出力
            int intGraphPointer = 1;
            // intGraphPointer is the 1-based row where the current ranking block starts; charts
            // are matched to blocks by walking this pointer down the sheet.
            crs2 = (Excel.ChartObjects)NewSheet.ChartObjects(Type.Missing);
            if (rankCount > 0)
            {
                //ランキングを出力した製品ごとに円グラフを表示する
                for (int i = 1; i <= rankCount; i++)
                {
                    Range = NewSheet.Range["A1", "D1"];
                    double posLeft = double.Parse(Range.Width.ToString());
                    // Top offset is rowHeight*i + 300*(i-1); with 15-point rows, chart 1 sits at
                    // 15 and chart 2 at 330.
                    double posTop = (double.Parse(Range.Height.ToString()) * i) + (excelImagegHeightIndent2 * (i - 1));        //グラフ図版の最上位置の座標
                    Excel.ChartObject crt = crs2.Add(posLeft, posTop, shapeWidthEx, shapeHeightEx);
                    Excel.Chart cht = crt.Chart;
                    if (Range != null) Marshal.ReleaseComObject(Range);
                    // GetNullRows, given the pointer and column A, returns n, which sets the data
                    // rows: values from D(p+1) to D(p+n) and slice labels from B(p+1) to B(p+n).
                    int intNullRows = GetNullRows(ref NewSheet, intGraphPointer, "A");

                    Range = NewSheet.Range["D" + (intGraphPointer + 1).ToString(), "D" + (intGraphPointer+intNullRows).ToString()];

                    cht.ChartWizard(Range
                                    , Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing,
                                    1, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    if (Range != null) Marshal.ReleaseComObject(Range);
                    cht.ChartType = Excel.XlChartType.xlPie;
                    cht.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowPercent
                                    , Type.Missing, Type.Missing, Type.Missing
                                    , Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing);

                    Excel.SeriesCollection srss = (Excel.SeriesCollection)cht.SeriesCollection(Type.Missing);
                    Excel.Series sss = srss.Item(1);

                    Excel.Range xRange = NewSheet.Range["B" + (intGraphPointer + 1).ToString(), "B" + (intGraphPointer + intNullRows).ToString()];
                    sss.XValues = xRange;
                    if (xRange != null) Marshal.ReleaseComObject(xRange);

                    cells = NewSheet.Cells;
                    Range = (Excel.Range)cells[intGraphPointer, 4];

                    //使用時間が0のライセンスは表示しない
                    if (intNullRows > 0)
                    {
                        sss.Name = Range.Value2.ToString();
                    }
                    if (cells != null) Marshal.ReleaseComObject(cells);

                    // The pointer moves past the first row, the n data rows and one more row: with
                    // p = 1 and n = 4, the next block is read from row 7.
                    intGraphPointer = intGraphPointer + intNullRows + 2;                                //次のグラフ出力位置に移動

                    if (Range != null) Marshal.ReleaseComObject(Range);
                    if (cht != null) Marshal.ReleaseComObject(cht);
                    if (crt != null) Marshal.ReleaseComObject(crt);
                    if (sss != null) Marshal.ReleaseComObject(sss);
                    if (srss != null) Marshal.ReleaseComObject(srss);
                }
            }

            if (Range != null) Marshal.ReleaseComObject(Range);
            // Selecting A1 leaves the ranking sheet shown from its top.
            Range = NewSheet.Range["A1", Type.Missing];                     //ランキングシート表を表示
            Range.Select();

            //グループ別使用時間シート
            if (blnGroup)
            {
                // TotalTime2 is seeded with one zero-hour keeper per name in
                // userGrData.groupNameList, so every listed group gets a row even without usage,
                // and rows keep that list's order.
                List<LicTimeKeeper> TotalTime2 = new List<LicTimeKeeper>();

                //グループに情報を挿入
                for (int i = 0; i < userGrData.groupNameList.Count; i++)
                {
                    LicTimeKeeper TimeKP = new LicTimeKeeper();
                    TimeKP.stUser = userGrData.groupNameList[i];
                    TotalTime2.Add(TimeKP);
                }
                
                //ユーザー毎の製品使用時間を記録する
                for (int i = 0; i < LicenseArr.GetLength(0); i++)
                {
                    if (LicenseArr[i, 2] == OUT)        //アウト記録のみ対象
                    {
                        //ユーザー名
                        int linePoint = 5;

                        // Group lookup always keys on column 5, regardless of the radio buttons,
                        // so user names are matched in that column's form.
                        string stUser = LicenseArr[i, linePoint];                //userまたはhost欄の値
                        string stProduct = LicenseArr[i, 3];                   //アウトライセンス記録対象とした製品名

                        //ライセンスアウトに対応する、ライセンスイン記録を検索
                        for (int n = i; n < LicenseArr.GetLength(0); n++)
                        {
                            // Pairing, clipping and the period and weekday filters repeat the
                            // per-user pass step for step, so the group sheet is built from the
                            // same pieces.
                            if (LicenseArr[n, 2] == IN &                //アウト記録に対応するイン記録を検索
                                LicenseArr[n, linePoint] == stUser &  //アウト記録の対象者と同名の記録
                                LicenseArr[n, 3] == stProduct)        //アウト記録の対象製品と同名の記録
                            {
                                //ライセンスアウト・イン日時品使用時間を算出
                                DateTime dtOut = DateTime.Parse(LicenseArr[i, 0] + " " + LicenseArr[i, 1]);    //ライセンスアウト日時
                                DateTime dtIn = DateTime.Parse(LicenseArr[n, 0] + " " + LicenseArr[n, 1]);    //ライセンスイン日時
                                DateTime dtOutDay = DateTime.Parse(LicenseArr[i, 0]);                        //ライセンスアウト年月日
                                DateTime dtInDay = DateTime.Parse(LicenseArr[n, 0]);                        //ライセンスイン年月日

                                TimeSpan spanLicensingDay = dtInDay.AddDays(1d) - dtOutDay;

                                // As in the per-user pass, each row is one calendar day, e.g. out
                                // and in on the same date give one row.
                                DateTime[,] dtTArr = new DateTime[spanLicensingDay.Days, 2];                 //ライセンスアウト・イン年月日の業務時間を記録する

                                //業務開始・終了日時をライセンスアウト・イン年月日に加算
                                DateTime stTime = dtOutDay;
                                DateTime endTime = dtOutDay;

                                stTime = dtOutDay.AddHours(double.Parse(this.cmbstrH.Text));
                                stTime = stTime.AddMinutes(double.Parse(this.cmbstrM.Text));
                                endTime = dtOutDay.AddHours(double.Parse(this.cmbendH.Text));
                                endTime = endTime.AddMinutes(double.Parse(this.cmbendM.Text));

                                //業務開始・終了日時を元に、正規の稼働時間を記録する
                                for (int l = 0; l <= dtTArr.GetUpperBound(0); l++)
                                {
                                    // First and last days are clipped against the out and in
                                    // times, and middle days get the full window.
                                    if (l == 0 || l == dtTArr.GetUpperBound(0))
                                    {
                                        if (stTime <= dtOut & dtOut <= endTime)
                                        {
                                            dtTArr[l, 0] = dtOut;
                                        }
                                        else if (dtOut < stTime)
                                        {
                                            dtTArr[l, 0] = stTime;
                                        }
                                        else if (endTime < dtIn)
                                        {
                                            dtTArr[l, 0] = endTime;
                                            dtTArr[l, 1] = endTime;
                                        }

                                        if (stTime <= dtIn & dtIn <= endTime)
                                        {
                                            dtTArr[l, 1] = dtIn;
                                        }
                                        else if (dtIn < stTime)
                                        {
                                            dtTArr[l, 0] = stTime;
                                            dtTArr[l, 1] = stTime;
                                        }
                                        else if (endTime < dtIn)
                                        {
                                            dtTArr[l, 1] = endTime;
                                        }
                                    }
                                    else
                                    {
                                        dtTArr[l, 0] = stTime;
                                        dtTArr[l, 1] = endTime;
                                    }

                                    stTime = stTime.AddDays(1d);
                                    endTime = endTime.AddDays(1d);
                                }

                                //ライセンス使用時間を製品項目別にわける
                                for (int l = 0; l <= dtTArr.GetUpperBound(0); l++)
                                {
                                    DateTime stEx = DateTime.Parse(startDate.Text);
                                    DateTime endEx = DateTime.Parse(EndDate.Text);
                                    endEx = endEx.AddDays(1d);

                                    // Only pieces inside the period and on a selected weekday are
                                    // attributed to groups.
                                    if (stEx <= dtTArr[l, 0] && dtTArr[l, 1] < endEx)
                                    {
                                        if (weekDays.IndexOf(dtTArr[l, 0].DayOfWeek.ToString()) >= 0)
                                        {
                                            TimeSpan SpanLogTime = new TimeSpan();

                                            SpanLogTime = dtTArr[l, 1] - dtTArr[l, 0];     //ログ所要時間が記録される
                                            // GetGroupNameFromUserName returns the group names for
                                            // stUser, with Resources.other_group passed along;
                                            // each returned name found in TotalTime2 receives the
                                            // full span, so a user in two groups counts in both.
                                            List<string> grpNameList = userGrData.GetGroupNameFromUserName(stUser, Resources.other_group);
                                            // fun is a linear search over TotalTime2 by exact name
                                            // that returns the index or -1; a returned name that
                                            // was not seeded from groupNameList is skipped.
                                            Func<string, int> fun = (grpName) =>
                                                                        {
                                                                            for (int k = 0; k < TotalTime2.Count; k++)
                                                                            {
                                                                                if (grpName == TotalTime2[k].stUser)
                                                                                {
                                                                                    return k;
                                                                                }
                                                                            }
                                                                            return -1;
                                                                        };

                                            int targetKey = 0;
                                            foreach (string grpName in grpNameList)
                                            {
                                                targetKey = fun(grpName);
                                                if (targetKey >= 0)
                                                {
                                                    LicTimeKeeper tmpLicKeeper2 = new LicTimeKeeper();
                                                    tmpLicKeeper2 = TotalTime2[targetKey];
                                                    tmpLicKeeper2 = LTimeCounter(tmpLicKeeper2, SpanLogTime, stProduct);     //ログ所要時間値を製品項目別に加算し、製品項目ごとの使用時間を記録する
                                                    // Read, add through LTimeCounter and write back, as
                                                    // in the per-user pass; a group name returned twice
                                                    // for the same user would receive the span twice.
                                                    TotalTime2[targetKey] = tmpLicKeeper2;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Each OUT row is attributed once, to its first matching IN row.
                                break;
                            }
                        }
                    }
                }

                /*--------------------------------------------------*/
                /*--------- 出力項目用にTotalTime2配列を整理 --------*/
                /*--------------------------------------------------*/

                string[,] strTimeArr2 = new string[TotalTime2.Count, categoryNum + 1];
                // Same hour conversion as strTimeArr, but over group rows; with an unknown
                // CategoryType, strTimeArr2 keeps only nulls.
                if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
                {
                    for (int i = 0; i < TotalTime2.Count; i++)
                    {
                        strTimeArr2[i, 0] = TotalTime2[i].stUser;

                        // Example: 2 h 15 min gives 2 + 0.25 = 2.25, which rounds away from zero
                        // to 2.3.
                        int days = TotalTime2[i].SpanSW.Days;
                        int hours = TotalTime2[i].SpanSW.Hours;
                        decimal min = (decimal)TotalTime2[i].SpanSW.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        decimal TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 1] = TotalValue.ToString();

                        days = TotalTime2[i].SpanOffice.Days;
                        hours = TotalTime2[i].SpanOffice.Hours;
                        min = (decimal)TotalTime2[i].SpanOffice.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 2] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPrem.Days;
                        hours = TotalTime2[i].SpanPrem.Hours;
                        min = (decimal)TotalTime2[i].SpanPrem.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 3] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPremWithCPro.Days;
                        hours = TotalTime2[i].SpanPremWithCPro.Hours;
                        min = (decimal)TotalTime2[i].SpanPremWithCPro.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 4] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPremWithCAdvPro.Days;
                        hours = TotalTime2[i].SpanPremWithCAdvPro.Hours;
                        min = (decimal)TotalTime2[i].SpanPremWithCAdvPro.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 5] = TotalValue.ToString();
                    }
                }
                //PDM追加箇所
                else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Group SWPDM columns follow the per-user order exactly, so the same headers
                    // describe them.
                    for (int i = 0; i < TotalTime2.Count; i++)
                    {
                        strTimeArr2[i, 0] = TotalTime2[i].stUser;

                        int days = TotalTime2[i].SpanPDMStdCE.Days;
                        int hours = TotalTime2[i].SpanPDMStdCE.Hours;
                        decimal min = (decimal)TotalTime2[i].SpanPDMStdCE.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        decimal TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                        strTimeArr2[i, 1] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMStdCB.Days;
                        hours = TotalTime2[i].SpanPDMStdCB.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMStdCB.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 2] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMStdVW.Days;
                        hours = TotalTime2[i].SpanPDMStdVW.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMStdVW.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 3] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMProCE.Days;
                        hours = TotalTime2[i].SpanPDMProCE.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMProCE.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 4] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMProCEAW.Days;
                        hours = TotalTime2[i].SpanPDMProCEAW.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMProCEAW.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 5] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMProCB.Days;
                        hours = TotalTime2[i].SpanPDMProCB.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMProCB.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 6] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMProCBAW.Days;
                        hours = TotalTime2[i].SpanPDMProCBAW.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMProCBAW.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 7] = TotalValue.ToString();

                        days = TotalTime2[i].SpanPDMProVW.Days;
                        hours = TotalTime2[i].SpanPDMProVW.Hours;
                        min = (decimal)TotalTime2[i].SpanPDMProVW.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 8] = TotalValue.ToString();
                    }
                }
                else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Group SWCOMP columns match the per-user SWCOMP order.
                    for (int i = 0; i < TotalTime2.Count; i++)
                    {
                        strTimeArr2[i, 0] = TotalTime2[i].stUser;

                        int days = TotalTime2[i].SpanSWCOMP.Days;
                        int hours = TotalTime2[i].SpanSWCOMP.Hours;
                        decimal min = (decimal)TotalTime2[i].SpanSWCOMP.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        decimal TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                        strTimeArr2[i, 1] = TotalValue.ToString();

                        days = TotalTime2[i].SpanSWCOMPCK.Days;
                        hours = TotalTime2[i].SpanSWCOMPCK.Hours;
                        min = (decimal)TotalTime2[i].SpanSWCOMPCK.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 2] = TotalValue.ToString();

                        days = TotalTime2[i].SpanSWCOMPPT.Days;
                        hours = TotalTime2[i].SpanSWCOMPPT.Hours;
                        min = (decimal)TotalTime2[i].SpanSWCOMPPT.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 3] = TotalValue.ToString();

                        days = TotalTime2[i].SpanSWCOMPPYPro.Days;
                        hours = TotalTime2[i].SpanSWCOMPPYPro.Hours;
                        min = (decimal)TotalTime2[i].SpanSWCOMPPYPro.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 4] = TotalValue.ToString();

                        days = TotalTime2[i].SpanSWCOMPSN.Days;
                        hours = TotalTime2[i].SpanSWCOMPSN.Hours;
                        min = (decimal)TotalTime2[i].SpanSWCOMPSN.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 5] = TotalValue.ToString();

                        days = TotalTime2[i].SpanSWCOMPSNEP.Days;
                        hours = TotalTime2[i].SpanSWCOMPSNEP.Hours;
                        min = (decimal)TotalTime2[i].SpanSWCOMPSNEP.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 6] = TotalValue.ToString();
                    }
                }
                else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Group SWSIM columns match the per-user SWSIM order.
                    for (int i = 0; i < TotalTime2.Count; i++)
                    {
                        strTimeArr2[i, 0] = TotalTime2[i].stUser;

                        int days = TotalTime2[i].SpanCaeStd.Days;
                        int hours = TotalTime2[i].SpanCaeStd.Hours;
                        decimal min = (decimal)TotalTime2[i].SpanCaeStd.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        decimal TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);//小数点の第何位で四捨五入するか
                        strTimeArr2[i, 1] = TotalValue.ToString();

                        days = TotalTime2[i].SpanCaeAdv.Days;
                        hours = TotalTime2[i].SpanCaeAdv.Hours;
                        min = (decimal)TotalTime2[i].SpanCaeAdv.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 2] = TotalValue.ToString();

                        days = TotalTime2[i].SpanCaePrem.Days;
                        hours = TotalTime2[i].SpanCaePrem.Hours;
                        min = (decimal)TotalTime2[i].SpanCaePrem.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 3] = TotalValue.ToString();

                        days = TotalTime2[i].SpanCaeFlw.Days;
                        hours = TotalTime2[i].SpanCaeFlw.Hours;
                        min = (decimal)TotalTime2[i].SpanCaeFlw.Minutes;

                        //月別時間計記録に用いる単位を時間にする
                        TotalValue = (hours + (days * 24)) + min / 60m;

                        //小数点1桁目で記録する
                        TotalValue = Math.Round(TotalValue, 1, MidpointRounding.AwayFromZero);
                        strTimeArr2[i, 4] = TotalValue.ToString();
                    }
                }

                //Excelファイル作成-----------------------------------------------
                NewSheet = (Excel.Worksheet)wb.ActiveSheet;
                sts = wb.Worksheets;

                addedSheet = (Excel.Worksheet)sts.Add(Type.Missing, NewSheet, Type.Missing, Type.Missing);
                if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
                NewSheet = (Excel.Worksheet)wb.ActiveSheet;

                sheetName = Resources.sheetName7;
                NewSheet.Name = sheetName;                         //シート名-グループ別使用時間

                // Because TotalTime2 is seeded from groupNameList, this holds whenever that list
                // is non-empty, even if no usage was found.
                if (TotalTime2.Count > 0)          //計算対象工程の記録が存在する
                {
                    Excel.Range Range3 = NewSheet.get_Range("A2", Type.Missing);    //使用時間データ行列格納
                    Range = Range3.get_Resize(strTimeArr2.GetLength(0), categoryNum + 1);
                    Range.set_Value(Type.Missing, strTimeArr2);
                    if (Range3 != null) Marshal.ReleaseComObject(Range3);
                    if (Range != null) Marshal.ReleaseComObject(Range);

                    cells = NewSheet.Cells;
                    // The same multiply-by-one step converts the group hours in B2 onward from
                    // text to numbers.
                    cells[1, 1] = 1;
                    Excel.Range ct3 = NewSheet.get_Range("A1", Type.Missing);              //使用時間表の掛け算
                    Range = ct3.get_Resize(1, 1);
                    if (cells != null) Marshal.ReleaseComObject(cells);
                    Range.Copy(Type.Missing);
                    if (ct3 != null) Marshal.ReleaseComObject(ct3);
                    if (Range != null) Marshal.ReleaseComObject(Range);

                    Excel.Range ct4 = NewSheet.get_Range("B2", Type.Missing);
                    Range = ct4.get_Resize(strTimeArr2.GetLength(0), categoryNum);

                    Range.PasteSpecial(Excel.XlPasteType.xlPasteAll
                        , Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply
                        , Type.Missing, Type.Missing);
                    if (ct4 != null) Marshal.ReleaseComObject(ct4);
                    if (Range != null) Marshal.ReleaseComObject(Range);
                }

                cells = NewSheet.Cells;
                // The header overwrites the temporary multiplier in A1.
                cells[1, 1] = Resources.sheet7_Cell1;        //グループ別使用時間
                if (cells != null) Marshal.ReleaseComObject(cells);

                // Headers must follow strTimeArr2's column order, which matches the per-user
                // category sheet.
                if (CategoryType.Equals("SW", StringComparison.CurrentCultureIgnoreCase))
                {
                    cells = NewSheet.Cells;
                    cells[1, 2] = "Standard";
                    cells[1, 3] = "Professional";
                    cells[1, 4] = "Premium";
                    cells[1, 5] = "Premium with Simulation Professional";
                    cells[1, 6] = "Premium with Simulation Premiun";
                    if (cells != null) Marshal.ReleaseComObject(cells);
                }
                else if (CategoryType.Equals("SWPDM", StringComparison.CurrentCultureIgnoreCase))
                {
                    cells = NewSheet.Cells;
                    cells[1, 2] = "Standard CAD Editor";
                    cells[1, 3] = "Standard Contributor";
                    cells[1, 4] = "Standard Viewer";
                    cells[1, 5] = "Professional CAD Editor";
                    cells[1, 6] = "Professional CAD Editor & Web";
                    cells[1, 7] = "Professional Contributor";
                    cells[1, 8] = "Professional Contributor & Web";
                    cells[1, 9] = "Professional Viewer";
                    if (cells != null) Marshal.ReleaseComObject(cells);
                }
                else if (CategoryType.Equals("SWCOMP", StringComparison.CurrentCultureIgnoreCase))
                {
                    cells = NewSheet.Cells;
                    cells[1, 2] = "Composer";
                    cells[1, 3] = "Composer Check";
                    cells[1, 4] = "Composer Path Planning";
                    cells[1, 5] = "Composer Player Pro";
                    cells[1, 6] = "Composer Sync";
                    cells[1, 7] = "Composer Enterprise Sync";
                    if (cells != null) Marshal.ReleaseComObject(cells);
                }
                else if (CategoryType.Equals("SWSIM", StringComparison.CurrentCultureIgnoreCase))
                {
                    cells = NewSheet.Cells;
                    cells[1, 2] = "Simulation Standard";
                    cells[1, 3] = "Simulation Professional";
                    cells[1, 4] = "Simulation Premium";
                    cells[1, 5] = "Flow Simulation";
                    if (cells != null) Marshal.ReleaseComObject(cells);
                }

                Excel.Range cls8 = NewSheet.Columns;
                cls8.AutoFit();     //列幅自動調整
                if (cls8 != null) Marshal.ReleaseComObject(cls8);

                //グループ別使用時間の棒グラフ出力
                if (TotalTime2.Count > 0)
                {
                    // Column trimming and chart placement follow the category sheet; the rows here
                    // are groups instead of users.
                    string labelInLen = DelNoneLicRecColumns(CategoryType, ref NewSheet);     //ライセンス使用時間が記録された項目の右端のアルファベットを取得する

                    crs2 = (Excel.ChartObjects)NewSheet.ChartObjects(Type.Missing);

                    Range = NewSheet.Range["A1", labelInLen + "1"];

                    double posLeft = double.Parse(Range.Width.ToString());

                    double posTop = double.Parse(Range.Height.ToString());        //グラフ図版の最上位置の座標
                    Excel.ChartObject crt = crs2.Add(posLeft, posTop, 1000, 500);
                    Excel.Chart cht = crt.Chart;
                    if (Range != null) Marshal.ReleaseComObject(Range);

                    string inRange = null;                                              //製図の記入範囲
                    // The source spans B2 to the last group row, e.g. 4 groups and column D give
                    // B2:D5.
                    inRange = labelInLen + (TotalTime2.Count + 1).ToString();

                    Range = NewSheet.Range["B2", inRange];
                    // Title and category title come from the group resources, while the value
                    // title reuses chart_valueTitle2.
                    cht.ChartWizard(Range
                                    , Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing,
                                     1, Resources.chart_Title3, Resources.chart_categoryTitle3, Resources.chart_valueTitle2, Type.Missing);
                    if (Range != null) Marshal.ReleaseComObject(Range);
                    cht.ChartType = Excel.XlChartType.xlColumnClustered;

                    Excel.SeriesCollection srss = (Excel.SeriesCollection)cht.SeriesCollection(Type.Missing);
                    Excel.Series sss = srss.Item(1);

                    inRange = "A" + (TotalTime2.Count + 1).ToString();

                    Range = NewSheet.Range["A2", inRange];
                    sss.XValues = Range;
                    if (Range != null) Marshal.ReleaseComObject(Range);
                    if (sss != null) Marshal.ReleaseComObject(sss);
                    if (cht != null) Marshal.ReleaseComObject(cht);
                    if (crt != null) Marshal.ReleaseComObject(crt);

                    int delLic = GetDelLicenseNum(CategoryType);

                    // Series are named from this sheet's row 1 headers within the same
                    // GetDelLicenseNum bound.
                    for (int i = 2; i <= categoryNum + 1 - delLic; i++)     //製品の使用時間が0のものは製図しない
                    {
                        cells = NewSheet.Cells;
                        Range = (Excel.Range)cells[1, i];

                        if (Range.Value2 != null)
                        {
                            sss = srss.Item(i - 1);
                            sss.Name = Range.Value2.ToString();
                        }
                        if (Range != null) Marshal.ReleaseComObject(Range);
                        if (sss != null) Marshal.ReleaseComObject(sss);
                        if (cells != null) Marshal.ReleaseComObject(cells);
                    }
                    if (srss != null) Marshal.ReleaseComObject(srss);
                }

                // Selecting A1 leaves the group sheet shown from its top.
                Range = NewSheet.Range["A1", Type.Missing];                     //集計対象シートを表示
                Range.Select();
                if (Range != null) Marshal.ReleaseComObject(Range);
                if (crs2 != null) Marshal.ReleaseComObject(crs2);
                if (NewSheet != null) Marshal.ReleaseComObject(NewSheet);
                if (sts != null) Marshal.ReleaseComObject(sts);
                if (addedSheet != null) Marshal.ReleaseComObject(addedSheet);
            }           

            // The workbook is saved back to outPath in the xlsx format (xlOpenXMLWorkbook) without
            // a prompt, because alerts are off.
            wb.SaveAs(outPath, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing,
                                          Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing);
            // Quit and the releases below are reached only if every step above succeeded; an
            // exception earlier leaves the opened Excel instance running.
            app.Quit();

            //後処理---------------------------------
            if (Range != null) Marshal.ReleaseComObject(Range);
            // The remaining COM references are released after Quit so the Excel process can exit.
            if (crs2 != null) Marshal.ReleaseComObject(crs2);
            Marshal.ReleaseComObject(NewSheet);
            Marshal.ReleaseComObject(sts);
            if (addedSheet != null) Marshal.ReleaseComObject(addedSheet);
            // Workbook, Workbooks and Application are released last, in that order, because the
            // sheets and ranges above were obtained through them.
            Marshal.ReleaseComObject(wb);
            Marshal.ReleaseComObject(wbs);
            Marshal.ReleaseComObject(app);
        }
    }
}
