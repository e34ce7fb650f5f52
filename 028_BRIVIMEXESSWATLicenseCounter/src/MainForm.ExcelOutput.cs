/*
 * Writes license serial data for four product groups into Excel workbooks and saves each one as
 * both an xlsx file and a CSV file. Four parallel lists (counts, data arrays, output paths) are
 * filled in a fixed order: SOLIDWORKS, PDM, Composer, Simulation. A slot holds -1, null and an
 * empty path when that group has no serials or no non-zero contract count. The output loop then
 * starts Excel through COM once for each remaining slot. It writes the data, formats the sheet,
 * saves both files and releases the COM objects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    /// <summary>
    /// ユーザ登録状況取得ソフト
    /// </summary>
    public partial class MainForm : Form
    {
        #region エクセルデータ出力

        /// <summary>
        /// エクセルにデータを出力
        /// </summary>
        /// <returns>
        /// true:正常終了
        /// false:終了
        /// </returns>
        private bool outExcelMain()
        {
            // These locals are overwritten by the form fields straight away, so the four lists are
            // just shorter aliases for the form's lists.
            List<string> snListSW = new List<string>();
            List<string> snListSWPDM = new List<string>();
            List<string> snListSWCOMP = new List<string>();
            List<string> snListSWSIM = new List<string>();

            //コピー
            snListSW = this.snListSW;
            snListSWPDM = this.snListSWPDM;
            snListSWCOMP = this.snListSWCOMP;
            snListSWSIM = this.snListSWSIM;

            #region validation

            //対象ライセンス見つからない場合
            if (snListSW.Count == 0 && snListSWPDM.Count == 0 && snListSWCOMP.Count == 0 && snListSWSIM.Count == 0)
            {
                // The message box is shown before any file work, so nothing is created when every
                // group is empty.
                MessageBox.Show(Resources.MSG_015, Program.APP_NAME);
                return false;
            }

            //すべての契約数が空の場合
            if (numLicSt.Value == 0 && numLicPro.Value == 0 && numLicPrm.Value == 0 &&
                numLicPrmWithSimPro.Value == 0 && numLicPrmWithSimPrm.Value == 0 &&
                numLicPDMStdCE.Value == 0 && numLicPDMStdCB.Value == 0 && numLicPDMStdVW.Value == 0 &&
                numLicPDMProCE.Value == 0 && numLicPDMProCEW.Value == 0 && numLicPDMProCB.Value == 0 &&
                numLicPDMProCBW.Value == 0 && numLicPDMProVW.Value == 0 &&
                numLicCOMP.Value == 0 && numLicCOMPCK.Value == 0 && numLicCOMPPT.Value == 0 &&
                numLicCOMPPY.Value == 0 && numLicCOMPSY.Value == 0 && numLicCOMPEPSY.Value == 0 &&
                numLicSimStd.Value == 0 && numLicSimPro.Value == 0 && numLicSimPrm.Value == 0 &&
                numLicSimFlw.Value == 0)
            {
                // Each group's own contract counts are checked again below, so this check only
                // rejects the case where every count is zero.
                MessageBox.Show(Resources.MSG_039 + "\r\n" + Resources.MSG_040,
                    Program.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            #endregion validation

            // The three lists are index-aligned and always get exactly four entries, one per group
            // in the same order. An iCnt of -1 marks a slot the loop below skips.
            List<int> iCnt = new List<int>();
            List<string[,]> lic = new List<string[,]>();
            List<string> outPath = new List<string>();

            //新規Excel作成
            bool retFlg = true;
            if (snListSW.Count != 0)
            {
                // A group is written only if it has serials and at least one non-zero contract
                // count. For example, SOLIDWORKS serials with only PDM counts set yields -1 in
                // slot 0.
                if (numLicSt.Value != 0 || numLicPro.Value != 0 || numLicPrm.Value != 0 || 
                    numLicPrmWithSimPro.Value != 0 || numLicPrmWithSimPrm.Value != 0)
                {
                    retFlg = SaveNewExcel("SOLIDWORKS");
                    iCnt.Add(snListSW.Count);
                    lic.Add(LicenseArrSW);
                    outPath.Add(outPathSW);
                }
                else
                {
                    iCnt.Add(-1);
                    lic.Add(null);
                    // Clears the stored path field here; the branch for a group with no serials
                    // leaves that field unchanged.
                    outPathSW = string.Empty;
                    outPath.Add(string.Empty);
                }
            }
            else
            {
                iCnt.Add(-1);
                lic.Add(null);
                outPath.Add(string.Empty);
            }
            if (snListSWPDM.Count != 0)
            {
                if (numLicPDMStdCE.Value != 0 || numLicPDMStdCB.Value != 0 || numLicPDMStdVW.Value != 0 ||
                    numLicPDMProCE.Value != 0 || numLicPDMProCEW.Value != 0 || numLicPDMProCB.Value != 0 ||
                    numLicPDMProCBW.Value != 0 || numLicPDMProVW.Value != 0)
                {
                    // &= evaluates SaveNewExcel even when an earlier call returned false. Every
                    // enabled group is therefore attempted, and one false fails the whole run.
                    retFlg &= SaveNewExcel("SWPDM");
                    iCnt.Add(snListSWPDM.Count);
                    lic.Add(LicenseArrSWPDM);
                    outPath.Add(outPathSWPDM);
                }
                else
                {
                    iCnt.Add(-1);
                    lic.Add(null);
                    outPathSWPDM = string.Empty;
                    outPath.Add(string.Empty);
                }
            }
            else
            {
                iCnt.Add(-1);
                lic.Add(null);
                outPath.Add(string.Empty);
            }
            if (snListSWCOMP.Count != 0)
            {
                if (numLicCOMP.Value != 0 || numLicCOMPCK.Value != 0 || numLicCOMPPT.Value != 0 ||
                    numLicCOMPPY.Value != 0 || numLicCOMPSY.Value != 0 || numLicCOMPEPSY.Value != 0)
                {
                    retFlg &= SaveNewExcel("SWComposer");
                    iCnt.Add(snListSWCOMP.Count);
                    lic.Add(LicenseArrSWCOMP);
                    outPath.Add(outPathSWCOMP);
                }
                else
                {
                    iCnt.Add(-1);
                    lic.Add(null);
                    outPathSWCOMP = string.Empty;
                    outPath.Add(string.Empty);
                }
            }
            else
            {
                iCnt.Add(-1);
                lic.Add(null);
                outPath.Add(string.Empty);
            }
            if (snListSWSIM.Count != 0)
            {
                if (numLicSimStd.Value != 0 || numLicSimPro.Value != 0 ||
                    numLicSimPrm.Value != 0 || numLicSimFlw.Value != 0)
                {
                    retFlg &= SaveNewExcel("SWSimulation");
                    iCnt.Add(snListSWSIM.Count);
                    lic.Add(LicenseArrSWSIM);
                    outPath.Add(outPathSWSIM);
                }
                else
                {
                    iCnt.Add(-1);
                    lic.Add(null);
                    outPathSWSIM = string.Empty;
                    outPath.Add(string.Empty);
                }
            }
            else
            {
                iCnt.Add(-1);
                lic.Add(null);
                outPath.Add(string.Empty);
            }
            
            // Any failed SaveNewExcel stops the run before Excel is started for any group.
            if (!retFlg)
            {
                MessageBox.Show(Resources.MSG_016, Program.APP_NAME);
                return false;
            }

            // The bound of 3 relies on the four entries added above. If all four slots are -1,
            // nothing is written and the method still returns true.
            for (int i = 0; i <= 3; i++)
            {
                if (iCnt[i] != -1)
                {
                    // The new array has exactly one row per serial and eight columns, so the
                    // written range matches the serial count.
                    string[,] licNew = new string[iCnt[i], 8];
                    // Array.Copy copies elements in row-major order and throws if lic[i] holds
                    // more than iCnt[i]*8 elements. Any elements it does not fill stay null.
                    Array.Copy(lic[i], licNew, lic[i].Length);

                    #region Excel Create
                    // The COM references are declared outside the try so the finally block can
                    // release whichever ones were obtained.
                    Application excelApp = null;
                    Workbooks workbooks = null;
                    Workbook workbook = null;
                    Worksheet worksheet = null;

                    try
                    {
                        #region create instance
                        try
                        {
                            // Creates the COM server from a fixed class ID and casts it to the
                            // Excel Application interface.
                            Type excelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                            excelApp = (Application)Activator.CreateInstance(excelType);
                            // Turning alerts off stops Excel from showing confirmation prompts,
                            // such as overwrite questions during SaveAs, that would block this
                            // automated session.
                            excelApp.DisplayAlerts = false;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Program.APP_NAME);
                            excelApp = null;
                            // This return still runs the outer finally, where excelApp is null, so
                            // nothing is quit or released there.
                            return false;
                        }
                        #endregion create instance

                        if (excelApp != null)
                        {
                            workbooks = excelApp.Workbooks;
                            // outPath[i] is expected to be an existing workbook. A failure here is
                            // not caught: the finally block cleans up and the exception reaches
                            // the caller.
                            workbook = workbooks.Open(outPath[i]);
    
                            //Excel(Sheet1)
                            worksheet = (Worksheet)workbook.ActiveSheet;
                            worksheet.Name = Resources.sheetName1;

                            //全ての値を書き込み
                            Range range = null;
                            Range cell = worksheet.Range["A2"];
                            // The data block starts at A2 because row 1 is kept for headers. For
                            // example, 3 serials fill A2:H4.
                            range = cell.Resize[licNew.GetLength(0), 8];
                            if (cell != null)
                            {
                                Marshal.ReleaseComObject(cell);
                            }
                            // Assigning the 2D array writes every cell in one COM call instead of
                            // one call per cell.
                            range.Value = licNew; //2次元配列からの一括値出力
                            if (range != null)
                            {
                                Marshal.ReleaseComObject(range);
                            }

                            //2個目以降の数値の前の0をなくす
                            Range cells = worksheet.Cells;
                            // A1 briefly holds 1 to act as a multiplier. The header written later
                            // overwrites it, so this order must be kept.
                            cells[1, 1] = 1; 
                            if (cells != null)
                            {
                                Marshal.ReleaseComObject(cells);
                            }

                            //seq ⇒ 最初のみ書式は標準
                            cell = worksheet.Range["A1"];
                            // Resizing a one-cell range to 1x1 gives a second reference to A1,
                            // which is then copied as the multiplier source.
                            range = cell.Resize[1, 1]; //A1のセルをコピー
                            if (cell != null)
                            {
                                Marshal.ReleaseComObject(cell);
                            }
                            range.Copy();
                            Range pasteCell = worksheet.Range["H2"];
                            Range pasteRange = pasteCell.Resize[licNew.GetLength(0), 1];
                            // Paste-special multiply by 1 turns numeric-looking text in column H
                            // (H2:H4 for 3 rows) into real numbers, which drops leading zeros.
                            // xlPasteAll also carries A1's format.
                            pasteRange.PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationMultiply);
                            if (range != null)
                            {
                                Marshal.ReleaseComObject(range);
                            }
                            if (pasteCell != null)
                            {
                                Marshal.ReleaseComObject(pasteCell);
                            }
                            if (pasteRange != null)
                            {
                                Marshal.ReleaseComObject(pasteRange);
                            }
 
                            //ヘッダー行書き込み
                            Range header = worksheet.Cells;
                            // The headers are written only after the multiply paste, because A1
                            // was used as the temporary source.
                            header[1, 1] = Resources.sheet1_Cell1;
                            header[1, 2] = Resources.sheet1_Cell2;
                            header[1, 3] = Resources.sheet1_Cell3;
                            header[1, 4] = Resources.sheet1_Cell4;
                            header[1, 5] = Resources.sheet1_Cell5;
                            header[1, 6] = Resources.sheet1_Cell6;
                            header[1, 7] = Resources.sheet1_Cell7;
                            header[1, 8] = Resources.sheet1_Cell8;
                            if (header != null)
                            {
                                Marshal.ReleaseComObject(header);
                            }

                            //A~Z 全列 列幅自動調整
                            Range columns = worksheet.Columns;
                            // AutoFit runs after the headers are written so the column widths also
                            // cover the header text.
                            columns.AutoFit();
                            if (columns != null)
                            {
                                Marshal.ReleaseComObject(columns);
                            }

                            //A1 にフォーカス
                            range = worksheet.Range["A1"];
                            // Selecting A1 leaves the saved workbook opening with the cursor at
                            // the top-left cell.
                            range.Select();
                            if (range != null)
                            {
                                Marshal.ReleaseComObject(range);
                            }
                            
                            //作成したブックを保存
                            workbook.SaveAs(outPath[i], XlFileFormat.xlOpenXMLWorkbook,
                                System.Type.Missing, System.Type.Missing,
                                System.Type.Missing, System.Type.Missing,
                                XlSaveAsAccessMode.xlNoChange,
                                System.Type.Missing, System.Type.Missing,
                                System.Type.Missing, System.Type.Missing, System.Type.Missing);

                            //CSVファイル書き出し
                            string fileName = Path.GetFileNameWithoutExtension(outPath[i]);
                            // By this point the workbook has already been saved as xlsx. The CSV
                            // name drops the first Resources.outPath1.Length characters of the
                            // base name and prepends outPath2. So a base name of outPath1 + "X"
                            // gives outPath2 + "X.csv" in the same folder. Substring throws if the
                            // base name is shorter than outPath1.
                            fileName = fileName.Substring(Resources.outPath1.Length);
                            fileName = Resources.outPath2 + fileName + ".csv";
                            string path = Path.Combine(Path.GetDirectoryName(outPath[i]), fileName);
                            // The second SaveAs writes the CSV from the active sheet, which
                            // Resources.sheetName1 renamed, so the xlsx saved just before keeps
                            // every sheet.
                            workbook.SaveAs(path, XlFileFormat.xlCSV,
                                System.Type.Missing, System.Type.Missing,
                                System.Type.Missing, System.Type.Missing,
                                XlSaveAsAccessMode.xlNoChange,
                                System.Type.Missing, System.Type.Missing,
                                System.Type.Missing, System.Type.Missing, System.Type.Missing);
                        }
                    }
                    finally
                    {
                        #region 解放処理
                        // Quit is called before the references are released so the Excel process
                        // can end once the last reference is gone.
                        if (excelApp != null)
                        {
                            //Excelアプリ解放
                            excelApp.Quit();
                        }
                        // References are released from child to parent (sheet, workbook,
                        // collection, application) so no child object outlives its parent.
                        if (worksheet != null)
                        {
                            //Worksheetオブジェクト解放
                            Marshal.ReleaseComObject((Worksheet)worksheet);
                        }
                        if (workbook != null)
                        {
                            //Workbookオブジェクト解放
                            Marshal.ReleaseComObject((Workbook)workbook);
                        }
                        if (workbooks != null)
                        {
                            //Workbooksオブジェクト解放
                            Marshal.ReleaseComObject((Workbooks)workbooks);
                        }
                        if (excelApp != null)
                        {
                            //Excelアプリオブジェクト解放
                            Marshal.ReleaseComObject((Application)excelApp);
                        }
                        #endregion
                    }
                    #endregion Excel Create
                }
            }

            // Reaching here means every enabled group was written and saved, since any exception
            // in the loop leaves the method early.
            return true;
        }
        #endregion エクセルデータ出力
    }
}
