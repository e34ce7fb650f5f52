/*
 * Static helpers that wrap Excel COM interop to read and write cells and ranges, find the last
 * filled row or column from a start cell, colour cells, and check or create workbooks. One static
 * Excel.Application, attached to an already running Excel by func_xlsStart, is shared state:
 * IsBookOpen attaches through it, and func_createExcelFile expects it to be set already.
 * IsOpenFile instead starts and quits its own hidden instance. Most methods catch COM failures and
 * turn them into default results (0, empty string, null or false) instead of throwing.
 * Intermediate Range and Workbook objects are released through ReleaseComObject once used.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BRIVIMEX.ES.SWAT.PropertyCheck
{
    /// <summary>
    /// Excel操作関連クラス
    /// </summary>
    public static class cls_Xls
    {
        #region "変数"

        /// <summary>
        /// Running Excel instance set only by a successful func_xlsStart; it stays null until then,
        /// and a failed attach keeps whatever value it held before.
        /// </summary>
        private static Excel.Application xlsApp;
        /// <summary>
        /// Excelアプリケーション オブジェクト名
        /// </summary>
        public const string EXCEL_OBJECTNAME = "Excel.Application";

        #endregion



        #region "Excel操作関連 メソッド"

        /// <summary>
        /// COM参照のカウントを減少させて、COMオブジェクトの解放を試みる。
        /// </summary>
        /// <param name="obj">解放するオブジェクト</param>
        public static void ReleaseComObject(object obj)
        {
            // A null argument is skipped, so the finally blocks can pass every local, even ones
            // never assigned because an earlier step threw.
            if (obj != null)
            {
                // Lowers the runtime callable wrapper's reference count; the wrapper can't be used
                // after this, so the callers here release objects only after their last use.
                Marshal.ReleaseComObject(obj);
            }
        }

        /// <summary>
        /// xlsを開始する
        /// </summary>
        /// <returns>
        /// true：取得に成功した場合
        /// false：取得に失敗した場合
        /// </returns>
        public static bool func_xlsStart()
        {
            var result = true;

            try
            {
                // Looks up the ProgID in the running object table, so this attaches only to an
                // Excel that is already running and never starts one.
                xlsApp = (Excel.Application)Marshal.GetActiveObject(EXCEL_OBJECTNAME);
            }
            catch
            {
                //このコードは、実行中の ROT にオブジェクトがない場合に生じる可能性があります。
                result = false;
            }

            // True only when the attach succeeded; on false the static instance is not updated.
            return result;
        }

        /// <summary>
        /// 指定したEndRow、指定の列における入力範囲の最終入力セルの行を取得
        /// endRowSelTypeの引数によって最終行を取得する条件が変わる
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="startRow">検索開始行</param>
        /// <param name="startCol">検索開始列</param>
        /// <param name="endRowSelType">最終行選択タイプ(1:セル下移動 2:xlUp)</param>
        /// <returns>指定範囲の最終行</returns>
        public static int GetEndRow(Excel.Worksheet xlsSheet, int startRow, int startCol, int endRowSelType)
        {
            // 戻り値
            var value = 0;

            // 引数の検査
            if (xlsSheet == null || startRow < 1 || startCol < 1)
            {
                // Invalid input returns 0, which callers can treat as no row found.
                return value;
            }

            // 変数宣言
            Excel.Range cells = null, rows = null, nextCol = null, startCell = null, endCell = null;

            // Any COM failure inside is swallowed, and value stays at whatever it held when the
            // exception was raised (0 if nothing was assigned yet).
            try
            {
                cells = xlsSheet.Cells;
                rows = xlsSheet.Rows;
                // Only 1 selects the walk-down search; every other value, not just 2, takes the
                // xlUp branch below.
                if (endRowSelType == 1)
                {
                    // セル下移動
                    if (startRow != rows.Count)
                    {
                        // 指定セルの値を取得
                        startCell = cells[startRow, startCol];
                        // Looks at the cell one row below the start, to decide whether the start
                        // cell is alone or begins a filled block.
                        nextCol = startCell.Offset[1, 0];
                        // Value2 is null for an empty cell, and the length test also treats an
                        // empty-string value as blank.
                        var checkDataNext = nextCol.Value2;
                        // 下方を検索
                        if (checkDataNext != null && checkDataNext.ToString().Length > 0)
                        {
                            // Same as Ctrl+Down: for start row 3 with rows 3 to 10 filled and row
                            // 11 blank, End lands on row 10 and 10 is returned.
                            endCell = startCell.End[Excel.XlDirection.xlDown];
                            // 最終行
                            value = endCell.Row;
                        }
                        // 指定セルの行数（入力範囲No最終セル）
                        else
                        {
                            // The next cell is blank, so the filled block is just the start cell
                            // and its own row is returned.
                            value = startRow;
                        }
                    }
                    else
                    {
                        // The start is on the sheet's last row, where Offset[1, 0] would point
                        // past the sheet, so the last row number itself is returned.
                        value = rows.Count;
                    }
                }
                else
                {
                    // xlUp
                    startCell = cells[rows.Count, startCol];
                    // Same as Ctrl+Up from the bottom cell of the column: with rows 3 to 10 filled
                    // it returns 10; in an empty column the walk stops at the top and returns 1.
                    // startRow is used only in the argument check here.
                    endCell = startCell.End[Excel.XlDirection.xlUp];
                    // 最終行
                    value = endCell.Row;
                }
            }
            catch
            {
            }
            finally
            {
                // RELEASE
                ReleaseComObject(endCell);
                ReleaseComObject(nextCol);
                ReleaseComObject(startCell);
                ReleaseComObject(rows);
                ReleaseComObject(cells);
            }

            // 戻り値
            return value;
        }

        /// <summary>
        /// 指定したStartColumn、指定行における入力範囲の最終入力セルの列を取得
        /// endRowSelTypeの引数によって最終列を取得する条件が変わる
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="startRow">検索開始行</param>
        /// <param name="startCol">検索開始列</param>
        /// <param name="endRowSelType">最終列選択タイプ(1:セル右移動 2:xlToLeft)</param>
        /// <returns>指定範囲の最終列</returns>
        public static int GetEndColumn(Excel.Worksheet xlsSheet, int startRow, int startCol, int endRowSelType)
        {
            // 戻り値
            var value = 0;

            // 引数の検査
            if (xlsSheet == null || startRow < 1 || startCol < 1)
            {
                return value;
            }

            // 変数宣言
            Excel.Range cells = null, columns = null, nextRow = null, startCell = null, endCell = null;

            // Horizontal mirror of GetEndRow: type 1 walks right from the start cell, any other
            // value walks left from the sheet's last column in startRow.
            try
            {
                cells = xlsSheet.Cells;
                columns = xlsSheet.Columns;
                if (endRowSelType == 1)
                {
                    // セル右移動
                    if (startCol != columns.Count)
                    {
                        // 指定セルの値を取得
                        startCell = cells[startRow, startCol];
                        // Checks the cell one column to the right to decide between a single cell
                        // and a filled block.
                        nextRow = startCell.Offset[0, 1];
                        var checkDataNext = nextRow.Value2;
                        // 右方を検索
                        if (checkDataNext != null && checkDataNext.ToString().Length > 0)
                        {
                            // Same as Ctrl+Right: with columns 2 to 6 of the row filled and column
                            // 7 blank, the result is 6.
                            endCell = startCell.End[Excel.XlDirection.xlToRight];
                            // 最終列
                            value = endCell.Column;
                        }
                        // 指定セルの列数（入力範囲No最終セル）
                        else
                        {
                            // The right neighbour is blank, so the start column itself is the last
                            // filled column.
                            value = startCol;
                        }
                    }
                    else
                    {
                        // Start already in the sheet's last column, so there is no right neighbour
                        // to test.
                        value = columns.Count;
                    }
                }
                else
                {
                    // xlToLeft
                    startCell = cells[startRow, columns.Count];
                    // Same as Ctrl+Left from the row's last cell; it returns the rightmost filled
                    // column, or 1 for an empty row.
                    endCell = startCell.End[Excel.XlDirection.xlToLeft];
                    // 最終列
                    value = endCell.Column;
                }
            }
            catch
            {
            }
            finally
            {
                // RELEASE
                ReleaseComObject(endCell);
                ReleaseComObject(nextRow);
                ReleaseComObject(startCell);
                ReleaseComObject(columns);
                ReleaseComObject(cells);
            }

            // 戻り値
            return value;
        }


        /// <summary>
        /// 指定範囲のデータ取得する
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="start">開始行、列</param>
        /// <param name="end">終了行、列</param>
        /// <returns>取得列の値</returns>
        public static object[,] GetRangeData(Excel.Worksheet xlsSheet, int[] start, int[] end)
        {
            // 戻り値
            object[,] retA = null;

            // 変数宣言
            Excel.Range cells = null, range = null, range1 = null, range2 = null;

            // No argument check here: a null sheet or short array throws inside the try and leads
            // to a null result.
            try
            {
                // 取得範囲指定
                if (start != null && end != null)
                {
                    cells = xlsSheet.Cells;
                    // Each array is a row, column pair: index 0 is the row and index 1 the column,
                    // both 1-based as Excel uses.
                    range1 = cells[start[0], start[1]];
                    range2 = cells[end[0], end[1]];
                    // The range is the rectangle spanned by the two corner cells.
                    range = xlsSheet.Range[range1, range2];
                }

                // 値取得
                if (range != null)
                {
                    // For a multi-cell range Excel returns a 1-based two-dimensional array; a
                    // single-cell range returns a plain value, so the cast throws and the method
                    // returns null.
                    retA = (object[,])range.get_Value(Type.Missing);
                }
                else
                {
                    // Missing start or end leaves range null; throwing sends both cases through
                    // the single catch that yields null.
                    throw new Exception();
                }
            }
            catch
            {
                retA = null;
            }
            finally
            {
                // RELEASE
                ReleaseComObject(range);
                ReleaseComObject(range1);
                ReleaseComObject(range2);
                ReleaseComObject(cells);
            }

            // 戻り値
            return retA;
        }


        /// <summary>
        /// 範囲指定文字列型値を設定する
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="start">開始行、列</param>
        /// <param name="end">終了行、列</param>
        /// <param name="value">設定する値</param>
        /// <returns> true 成功 / false 失敗</returns>
        public static bool SetCellsValue(Excel.Worksheet xlsSheet, int[] start, int[] end, Object[,] value)
        {
            // 戻り値
            var result = true;

            // 変数宣言
            Excel.Sheets sheets = null;
            Excel.Worksheet myWorkSheet = null;
            Excel.Range cells = null, range = null, range1 = null, range2 = null;

            // As in GetRangeData, a null sheet or a start or end array with fewer than two items
            // throws in here and makes the method return false.
            try
            {
                // 取得範囲指定
                if (start != null && end != null)
                {
                    cells = xlsSheet.Cells;
                    range1 = cells[start[0], start[1]];
                    range2 = cells[end[0], end[1]];
                    // The same row, column corner pairs as GetRangeData build the target
                    // rectangle.
                    range = xlsSheet.Range[range1, range2];
                }

                // 値取得
                if (range != null)
                {
                    // Writes the whole array in one COM call; element [i, j] goes to the cell at
                    // that offset in the range, so the array should match the range's rows and
                    // columns.
                    range.set_Value(Type.Missing, value);
                }
                else
                {
                    // Reaching this means start or end was null; the throw turns that case into a
                    // false result as well.
                    throw new Exception();
                }
            }
            catch
            {
                // Any failure, including the missing-range case above, is reported only as false.
                result = false;
            }
            finally
            {
                // RELEASE
                ReleaseComObject(range);
                ReleaseComObject(range1);
                ReleaseComObject(range2);
                ReleaseComObject(cells);
                ReleaseComObject(myWorkSheet);
                ReleaseComObject(sheets);
            }

            // 戻り値
            return result;
        }


        /// <summary>
        /// 指定セルの値を取得する
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="row">取得行</param>
        /// <param name="column">取得列</param>
        /// <returns>指定セルの値</returns>
        public static string GetCellData(Excel.Worksheet xlsSheet, int row, int column)
        {
            // 戻り値
            var value = string.Empty;

            // 引数の検査
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return value;
            }

            // 変数宣言
            Excel.Range cells = null, range = null;

            try
            {
                cells = xlsSheet.Cells;
                range = cells[row, column];
                // Value2 gives the raw stored value with no Date or Currency conversion, so a date
                // cell returns its serial number as text.
                if (range.Value2 != null)
                {
                    value = range.Value2.ToString();
                }
            }
            catch
            {
            }
            finally
            {
                // RELEASE
                ReleaseComObject(range);
                ReleaseComObject(cells);
            }

            // 戻り値
            return value;
        }

        /// <summary>
        /// 数式含める指定セルの値を取得する
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="row">取得行</param>
        /// <param name="column">取得列</param>
        /// <returns>指定セルの値</returns>
        public static string GetCellDataCalculate(Excel.Worksheet xlsSheet, int row, int column)
        {
            // 戻り値
            var value = string.Empty;

            // 引数の検査
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return value;
            }

            // 変数宣言
            Excel.Range cells = null, range = null;

            try
            {
                // Unlike GetCellData, this recalculates the cell and then reads Value, so a
                // formula gives its fresh result and a date cell is returned as a DateTime
                // converted to text.
                cells = xlsSheet.Cells;
                range = cells[row, column];

                // F9キー(再計算ショートカットキー)のプロシージャ
                range.Calculate();

                if (range.Value != null)
                {
                    // 値の型に関わらず文字列に変換する
                    value = range.Value.ToString();
                }
            }
            catch
            {
            }
            finally
            {
                // RELEASE
                ReleaseComObject(range);
                ReleaseComObject(cells);
            }

            // 戻り値
            return value;
        }

        /// <summary>
        /// 指定セルに、値を設定する。
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="row">取得行</param>
        /// <param name="column">取得列</param>
        /// <param name="valule">設定値</param>
        /// <returns> true 成功 / false 失敗</returns>
        public static bool SetCellData(Excel.Worksheet xlsSheet, int row, int column, string valule)
        {
            // 戻り値
            var retFlg = false;

            // 引数の検査
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return retFlg;
            }

            // 変数宣言
            Excel.Range cells = null, range = null;

            try
            {
                cells = xlsSheet.Cells;
                range = cells[row, column];
                // The retFlg stays false unless the assignment below completes without throwing.
                if (range != null)
                {
                    // The string is assigned as is, so Excel may parse it into a number or date
                    // the way typed input would be.
                    range.Value = valule;
                    retFlg = true;
                }
            }
            catch
            {

            }
            finally
            {
                // RELEASE
                ReleaseComObject(range);
                ReleaseComObject(cells);
            }

            // 戻り値
            return retFlg;
        }

        /// <summary>
        /// 指定セルに背景色を設定する。
        /// </summary>
        /// <param name="xlsSheet">Excelシート</param>
        /// <param name="row">取得行</param>
        /// <param name="column">取得列</param>
        /// <param name="setColor">設定色一</param>
        public static bool SetCellColor(Excel.Worksheet xlsSheet, int row, int column, Color setColor)
        {
            // 戻り値
            var retFlg = false;

            // 引数の検査
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return retFlg;
            }

            // 変数宣言
            Excel.Range cells = null, range = null;
            Excel.Interior cellInterior = null;

            try
            {
                cells = xlsSheet.Cells;
                range = cells[row, column];
                if (range != null)
                {
                    // Interior holds the fill settings for the cell and is released separately in
                    // the finally block.
                    cellInterior = range.Interior;

                    // Color.Empty takes its own branch, because it has no real colour for
                    // ColorTranslator to convert.
                    if (setColor == Color.Empty)
                    {
                        cellInterior.ColorIndex = 0; // Empty
                    }
                    else
                    {
                        // Converts to an OLE colour, which packs red in the low byte: Color.Red
                        // becomes 255.
                        cellInterior.Color = ColorTranslator.ToOle(setColor);
                    }

                    // Reported as success only after the Interior write finished without throwing.
                    retFlg = true;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // RELEASE
                ReleaseComObject(cellInterior);
                ReleaseComObject(range);
                ReleaseComObject(cells);
            }

            // 戻り値
            return retFlg;
        }

        /// <summary>
        /// 指定パスのExcelファイルを開けるかどうかを調べる。
        /// </summary>
        /// <param name="filePath">Excelファイルの絶対パス</param>
        /// <returns>
        /// true：ブックを開けた場合。
        /// false：ブックを開けなかった場合。
        /// </returns>
        public static bool IsOpenFile(string filePath)
        {
            bool isOpen = true;

            // An empty path is rejected before any Excel instance is created.
            if (filePath == null || filePath.Length == 0) { return false; }

            Excel.Application xlsApplication = null;
            Excel.Workbooks xlsWorkBooks = null;
            Excel.Workbook xlsWorkBook = null;

            try
            {
                // Creates a new, separate COM instance from the fixed CLSID and casts it to
                // Excel.Application; the shared static instance is not touched.
                xlsApplication = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                // Turns off prompts and hides the window so that opening the file cannot stop on a
                // dialog.
                xlsApplication.DisplayAlerts = false;
                xlsApplication.Visible = false;
                xlsWorkBooks = xlsApplication.Workbooks;
                // Opens with every optional argument missing; true is kept only if Open returns
                // without throwing, which is the whole test.
                xlsWorkBook = xlsWorkBooks.Open(filePath // Filename
                                                , Type.Missing  // UpdateLinks
                                                , Type.Missing  // ReadOnly
                                                , Type.Missing  // Format
                                                , Type.Missing  // Password
                                                , Type.Missing  // WriteResPassword
                                                , Type.Missing  // IgnoreReadOnlyRecommended
                                                , Type.Missing  // Origin
                                                , Type.Missing  // Delimiter
                                                , Type.Missing  // Editable
                                                , Type.Missing  // Notify
                                                , Type.Missing  // Converter
                                                , Type.Missing  // AddToMru
                                                , Type.Missing  // Local
                                                , Type.Missing  // CorruptLoad
                    );
            }
            catch (Exception)
            {
                // Any exception from creating Excel or opening the book counts as not openable.
                isOpen = false;
            }
            finally
            {
                // The cast to _Workbook selects the Close method, since on the Workbook interface
                // the name Close is shared by a method and an event.
                if (xlsWorkBook != null)
                {
                    ((Excel._Workbook)xlsWorkBook).Close();
                }
                ReleaseComObject(xlsWorkBook);

                ReleaseComObject(xlsWorkBooks);
                if (xlsApplication != null)
                {
                    // Alerts are turned back on before Quit, so this instance quits with its
                    // normal alert setting again.
                    xlsApplication.DisplayAlerts = true;
                    xlsApplication.Quit();
                }
                ReleaseComObject(xlsApplication);
            }

            // The instance and its books were closed and released above, whichever way the open
            // went.
            return isOpen;
        }

        /// <summary>		
        /// 指定パスのExcelファイルがGC.AddInホスト上で開いているかどうかを調べる。		
        /// </summary>
        /// <remarks>外部から開かれたExcelファイルは調べない。</remarks>
        /// <param name="filePath">Excelファイルの絶対パス</param>
        /// <returns>			
        /// true：GC.AddInホスト上でブックが開かれている場合				
        /// false：GC.AddInホスト上でブックが開かれていない場合			
        /// </returns>
        public static bool IsBookOpen(string filePath)
        {
            bool isOpen = false;

            // Empty paths are rejected before the attach to Excel is attempted.
            if (filePath == null || filePath.Length == 0) { return false; }

            // Attaches to the running Excel and stores it in the shared static field; with no
            // running Excel the answer is false.
            if (!func_xlsStart()) { return false; }

            Excel.Workbooks xlsWorkbooks = null;

            try
            {
                xlsWorkbooks = xlsApp.Workbooks;

                // Goes through only the books of the attached instance, so files open in any other
                // Excel instance are not seen.
                foreach (Excel.Workbook xlsWorkBook in xlsWorkbooks)
                {
                    // Plain string compare of the book's full path, ignoring case:
                    // "C:\Data\A.xlsx" matches "c:\data\a.xlsx", but a relative path or a
                    // different form of the same path won't match.
                    if (xlsWorkBook.FullName.Equals(filePath, StringComparison.OrdinalIgnoreCase))
                    {
                        isOpen = true;
                        // The matched book is released before break, because the loop's own
                        // release line below is skipped.
                        ReleaseComObject(xlsWorkBook);
                        break;
                    }
                    // Each non-matching book wrapper is released as soon as it has been checked.
                    ReleaseComObject(xlsWorkBook);
                }
            }
            catch
            {
            }
            finally
            {
                // Only the collection wrapper is released here; the shared Application stays
                // attached for later calls.
                ReleaseComObject(xlsWorkbooks);
            }

            return isOpen;
        }

        /// <summary>
        /// Excelファイルを新規作成し、アクティブシートを指定名称に変更する。
        /// </summary>
        /// <param name="sheetName">変更するシート名称</param>
        /// <returns> true 成功 / false 失敗</returns>
        public static bool func_createExcelFile(string sheetName)
        {
            var result = true;

            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;
            // Depends on func_xlsStart having succeeded first, because this line uses the shared
            // instance and sits outside the try.
            workbooks = xlsApp.Workbooks;
            // A new workbook is added to the attached Excel and stays open there; only the COM
            // wrappers are released at the end.
            workbook = workbooks.Add("");

            Excel.Worksheet newSheet = null;
            // Renames the new book's active sheet; a failure such as an invalid or duplicate name
            // returns false, but the new book stays open.
            try
            { newSheet = workbook.ActiveSheet; newSheet.Name = sheetName; }
            catch { result = false; }
            finally
            {
                ReleaseComObject(newSheet);
                // Released in reverse order of acquisition: sheet, then book, then the Workbooks
                // collection.
                ReleaseComObject(workbook); ReleaseComObject(workbooks);
            }
            // True means the book was added and its active sheet was renamed.
            return result;
        }
        #endregion
    }
}
