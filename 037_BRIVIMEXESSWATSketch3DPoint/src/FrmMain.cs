/*
 * Builds a grid of 3D point rows, either X/Y/Z or a radius and two angles, each with an optional
 * fillet value, and turns them into points, lines with fillets, or a spline in the active 3D
 * sketch of a SolidWorks part; it can also fill the grid from that sketch's points. Rows are
 * loaded from or saved to comma-separated text in code page 932, or to Excel workbooks through
 * interop. The field _coordType, set by the coordinate radio buttons and the unit combo, decides
 * the column headers, the validation and how cells are converted. Drawing calls
 * CheckGridInputValue before Create3DSketchPoints, because the check removes blank rows and the
 * drawing code parses cells without checking them again. Every loop stops before the grid's last
 * row, the empty new-row placeholder. When the grid is rebuilt, chkFillet_CheckedChanged runs
 * again to restore the fillet column's visibility.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using BRIVIMEX.ES.SWAT.Sketch3DPoint.Properties;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    public partial class FrmMain : Form
    {
        // タイトル 2020130
        public string Msg_Title;
        // ファイルの拡張子 20201030
        private const string EXTENSION_EXCEL = ".xls";
        /// <summary>
        /// Extensions are compared in lower case, with Path.GetExtension(...).ToLower() on the
        /// chosen name. Both constants are needed because ".xlsx" does not end with ".xls".
        /// </summary>
        private const string EXTENSION_EXCELX = ".xlsx";
        /// <summary>
        /// Tracks the active coordinate mode. It is written by rdoRectangular_CheckedChanged,
        /// cmbUnit_SelectedIndexChanged and FrmMain_Load. It is read by validation, revision, grid
        /// rebuilding and drawing.
        /// </summary>
        private CoordSystem _coordType;

        /// <summary>
        /// Header captions from resources. GridColumnInit uses them when it re-creates the columns,
        /// and rdoRectangular_CheckedChanged uses them when only the captions change.
        /// </summary>
        public static string RECT_X_NAME = Resources.RECT_X_NAME;
        public static string RECT_Y_NAME = Resources.RECT_Y_NAME;
        public static string RECT_Z_NAME = Resources.RECT_Z_NAME;
        public static string POLAR_X_NAME = Resources.POLAR_X_NAME;
        public static string POLAR_Y_NAME = Resources.POLAR_Y_NAME;
        public static string POLAR_Z_NAME = Resources.POLAR_Z_NAME;
        public static string FILLET_NAME = Resources.FILLET_NAME;

        /// <summary>
        /// Raised from FrmMain_FormClosed through OnCommandFinished, so subscribers learn when this
        /// command's form is gone, whether the user closed it or the part was destroyed.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        //アプリケーション
        private SldWorks swApp;
        //パート
        private static PartDoc swPart;
        // ファイル選択拡張子
        private string[] extensionList;
        // コマンド種別(ファイル読み込み、ファイル保存の場合ダイアログの拡張子選択フィルタ変更でNGとなるため）
        private string exec;
        /// <summary>
        /// Both polar members share one code path. They differ only in whether the two angle cells
        /// are converted with DataConvertAngle before the trigonometry in Create3DSketchPoints.
        /// </summary>
        public enum CoordSystem
        {
            Rect = 0,
            PolarAngle = 1,
            PolarRadian = 2,
        }

        /// <summary>
        /// ファイル種別
        /// </summary>
        private enum FileType
        {
            /// <summary>
            /// NONE is what the dialog helpers return through fType when the user cancels or the
            /// name fails a check. The switch statements in both button handlers then return
            /// through their default case.
            /// </summary>
            NONE = 0,
            EXCEL = 1,
            TXT = 2,
        }

        /// <summary>
        /// 処理種別
        /// </summary>
        private class ExecType
        {
            /// <summary>
            /// The value stored in exec is compared with these constants by GetExtensions, which
            /// builds a different filter string for reading than for saving.
            /// </summary>
            public const string FILE_READ = "FileRead";
            public const string FILE_SAVE = "FileSave";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swApp">アプリケーション</param>
        public FrmMain(SldWorks swApp)
        {
            // swApp must already have a part as its active document, because the cast to PartDoc
            // below assumes one.
            InitializeComponent();
            this.swApp = swApp;
            Msg_Title = Resources.Msg_Title;
            extensionList = new string[] { ".txt", ".csv", EXTENSION_EXCEL, EXTENSION_EXCELX };
            // パートが閉じられたら画面も閉じる
            swPart = (PartDoc)swApp.ActiveDoc;
            // When the part document is destroyed, swPart_DestroyNotify closes this form. The
            // handler is detached again in FrmMain_FormClosed.
            swPart.DestroyNotify += swPart_DestroyNotify;
        }

        // 画面を閉じた時
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches from the static swPart before raising CommandFinished, so a later
            // part-destroy notification no longer reaches this closed form.
            swPart.DestroyNotify -= swPart_DestroyNotify;
            OnCommandFinished(e);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Attaches the row context menu to every designer column. GridColumnInit repeats this
            // each time it re-creates the columns.
            grd.Columns[colXCoord.Name].ContextMenuStrip = menuStrip;       // X座標用
            grd.Columns[colYCoord.Name].ContextMenuStrip = menuStrip;       // Y座標用
            grd.Columns[colZCoord.Name].ContextMenuStrip = menuStrip;       // Z座標用
            grd.Columns[colFillet.Name].ContextMenuStrip = menuStrip;       // Fillet用
            // Setting Checked fires rdoRectangular_CheckedChanged, which sets the rectangular
            // headers, blocks the IME and disables cmbUnit.
            this.rdoRectangular.Checked = true;     // 直交座標
            this.rdoNone.Checked = true;            // 結線パターン 無し
            // rdoNone is checked at this point, so this call disables and clears the fillet check
            // box, which hides the fillet column.
            rdoLine_CheckedChanged(sender, e);
            // 座標系取得
            CollectCoordinateSystems();
            // 単位の初期処理
            cmbUnit.Items.Clear();
            cmbUnit.Items.Add(Resources.cmbUnit_item1);
            cmbUnit.Items.Add(Resources.cmbUnit_item2);
            // Setting the index fires cmbUnit_SelectedIndexChanged, which switches _coordType to
            // PolarAngle. The line after this resets _coordType to Rect for that reason.
            cmbUnit.SelectedIndex = 0;
            // 座標系
            _coordType = CoordSystem.Rect;
            // 最前面に表示
            this.TopMost = true;
        }

        // 修正クリック時
        private void btnRevision_Click(object sender, EventArgs e)
        {
            // Correction offsets default to zero. If the dialog is cancelled, the grid is left
            // untouched.
            double xCorrectval = 0;
            double yCorrectval = 0;
            double zCorrectval = 0;

            // FrmRevision receives the current coordinate mode so it can collect offsets that
            // match the column meanings. In polar mode these are a radius offset and two angle
            // offsets.
            using (FrmRevision frm = new FrmRevision(swApp))
            {
                double rev = 0.0;
                // 座標系情報
                frm.CoordType = _coordType;
                // 補正値を取得
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    xCorrectval = frm.XCoord;
                    yCorrectval = frm.YCoord;
                    zCorrectval = frm.ZCoord;

                    // 補正値を編集
                    foreach (DataGridViewRow row in this.grd.Rows)
                    {
                        // Stops at the new-row placeholder so that no values are written into it.
                        // Writing there would create a new data row.
                        if (row.Index == this.grd.Rows.Count - 1)
                        {
                            // 行追加用の最終行で終わる
                            break;
                        }

                        // X座標の値を補正
                        row.Cells[colXCoord.Name].Value = (ClassCheck.CnvStToDouble(ConvertSt(row.Cells[colXCoord.Name].Value)) + xCorrectval).ToString("G");

                        // In rectangular mode, Y and Z are plain numbers. For example, "10" with a
                        // Y offset of 2.5 becomes "12.5". In polar mode, X is the radius and is
                        // corrected the same way above.
                        if (this._coordType.Equals(CoordSystem.Rect))
                        {
                            // Y,Z座標の値を補正
                            row.Cells[colYCoord.Name].Value = (ClassCheck.CnvStToDouble(ConvertSt(row.Cells[colYCoord.Name].Value)) + yCorrectval).ToString("G");
                            row.Cells[colZCoord.Name].Value = (ClassCheck.CnvStToDouble(ConvertSt(row.Cells[colZCoord.Name].Value)) + zCorrectval).ToString("G");
                        }
                        else
                        {
                            // Polar angle cells may hold expressions with the PI resource text.
                            // PolarXYToNum evaluates them, the offset is added and FloorOff
                            // truncates. For example, π/2 with an offset of 0.1 gives 1.6707963,
                            // which is stored as the plain number 1.6707.
                            PolarXYToNum(ConvertSt(row.Cells[colYCoord.Name].Value), out rev);
                            rev = rev + yCorrectval;
                            row.Cells[colYCoord.Name].Value = FloorOff(rev).ToString("G");
                            PolarXYToNum(ConvertSt(row.Cells[colZCoord.Name].Value), out rev);
                            rev = rev + zCorrectval;
                            row.Cells[colZCoord.Name].Value = FloorOff(rev).ToString("G");
                        }
                    }
                    // ビューの再描画を実行
                    this.grd.Refresh();
                }
            }
        }

        // スケッチ点描画クリック時
        private void btnDrawPoint_Click(object sender, EventArgs e)
        {
            // 3次元スケッチ上にない場合
            if (ClassCheck.Check3Dsketch(swApp) == false)
            {
                return;
            }

            // Validation runs first because it deletes blank rows. The row-count test below then
            // counts only rows that hold data.
            if (CheckGridInputValue(1) == false)
            {
                return;
            }

            // グリットに値が入力されていない場合
            if (grd.Rows.Count == 1)
            {
                // Only the placeholder row remains, so there is nothing to draw.
                Common.Message.ShowWarningMessage("SWAT", Resources.MSG_036);
                return;
            }

            // ポイントを作成
            Create3DSketchPoints();
        }

        // リスト化クリック時
        private void btnMakeList_Click(object sender, EventArgs e)
        {
            // The loop below reads point coordinates into swXCoord, swYCoord and swZCoord after
            // converting them from unit code 1 into the document's length unit.
            int iskcPointCounT = 0;
            SketchPoint swSkPoint = null;
            int unitType = 0;
            double swXCoord = 0;
            double swYCoord = 0;
            double swZCoord = 0;

            // Forces rectangular mode through rdoRectangular_CheckedChanged before the grid is
            // rebuilt. This is needed because the sketch points are read back as X/Y/Z.
            rdoRectangular.Checked = true;
            GridColumnInit();   // グリッドの列追加
            // GridColumnInit adds the fillet column as visible. This call hides it again when the
            // check box is unchecked.
            chkFillet_CheckedChanged(sender, e);

            // 3次元スケッチ上にない場合
            if (ClassCheck.Check3Dsketch(swApp) == false)
            {
                return;
            }

            // Check3Dsketch above has already returned for any state other than an active 3D
            // sketch, so GetActiveSketch2 is expected to return a sketch here.
            Sketch swSketch = (Sketch)((ModelDoc2)swApp.ActiveDoc).GetActiveSketch2();
            iskcPointCounT = swSketch.GetSketchPointsCount2();

            // 選択ポイント数が一定数を超えた場合
            if (65536 < iskcPointCounT - 1)
            {
                // The limit matches the 65536 rows that the Excel save and load paths handle.
                Common.Message.ShowWarningMessage("SWAT", Resources.MSG_037);
                return;
            }

            // An empty sketch leaves the grid rebuilt but empty. The user is warned and nothing
            // more is done.
            if (iskcPointCounT == 0)
            {
                Common.Message.ShowWarningMessage("SWAT", Resources.MSG_038);
                return;
            }

            // Points are indexed from 0 up to the count read above. Only points whose Type equals
            // 1 are copied into the grid.
            object[] swSkPoints = ((object[])(swSketch.GetSketchPoints2()));

            // 長さ単位取得
            ClassCheck.unit(swApp, out unitType);

            // addCnt counts only the rows that were copied, so points that were skipped leave no
            // gaps in the grid.
            int addCnt = 0;
            for (int i = 0; i < iskcPointCounT; i++)
            {
                swSkPoint = ((SketchPoint)(swSkPoints[i]));
                // Each point's coordinate is converted from unit code 1 into the document unit,
                // then rounded by RoundOff. For example, 12.345678 is shown as 12.3457.
                if (swSkPoint.Type == 1)
                {
                    // 単位取得(GetX→SetXで単位設定されていると目に見える動き(単位)にならない。mだとmで保存される だから、ここではmで通す必要がある)
                    Common.InputCheck.DataConvertLength(1, swSkPoint.X, unitType, out swXCoord);
                    Common.InputCheck.DataConvertLength(1, swSkPoint.Y, unitType, out swYCoord);
                    Common.InputCheck.DataConvertLength(1, swSkPoint.Z, unitType, out swZCoord);
                    // Rows.Add inserts before the placeholder. On the freshly rebuilt grid, the
                    // new row's index therefore equals addCnt.
                    this.grd.Rows.Add();
                    this.grd.Rows[addCnt].Cells[colXCoord.Name].Value = RoundOff(swXCoord).ToString();
                    this.grd.Rows[addCnt].Cells[colYCoord.Name].Value = RoundOff(swYCoord).ToString();
                    this.grd.Rows[addCnt].Cells[colZCoord.Name].Value = RoundOff(swZCoord).ToString();
                    addCnt = addCnt + 1;
                }
            }
            // This confirmation is shown even when no point passed the Type filter and the grid
            // stays empty.
            Common.Message.ShowOKMessage("SWAT", Resources.MSG_039);
        }

        /// <summary>
        /// 小数点4位で四捨五入して表示.
        /// </summary>
        /// <param name="dValue">丸める対象の数値</param>
        /// <returns>小数点4位で四捨五入して表示した結果</returns>
        internal static double RoundOff(double dValue)
        {
            // The scale factor 10^4 keeps four decimal places. Positive values are rounded half
            // up, and zero and negative values half down, which rounds halves away from zero. For
            // example, 1.23456 becomes 1.2346 and -1.23456 becomes -1.2346.
            double iRet = Math.Pow(10, 4);
            // Example for a positive value: 1.23456 × 10000 = 12345.6. Adding 0.5 gives 12346.1,
            // Floor gives 12346, and dividing gives 1.2346.
            if (dValue > 0)
            {
                // 0を超えている場合は小数点以下4位で四捨五入
                return Math.Floor((dValue * iRet) + 0.5) / iRet;
            }
            else
            {
                // 0以下の場合は小数点以下4位で四捨五入
                return Math.Ceiling((dValue * iRet) - 0.5) / iRet;
            }
        }
        /// <summary>
        /// 小数点4位未満を切り捨てて表示
        /// </summary>
        /// <param name="dValue">丸める対象の数値</param>
        /// <returns>小数点4位未満を切り捨てて表示した結果</returns>
        internal static double FloorOff(double dValue)
        {
            // Truncates toward zero at four decimal places. For example, 1.23459 becomes 1.2345
            // and -1.23459 becomes -1.2345, because Floor is used above zero and Ceiling
            // otherwise.
            double iRet = Math.Pow(10, 4);
            // Math.Floor on a negative scaled value would move away from zero, so Ceiling is used
            // instead to keep this a truncation.
            if (dValue > 0)
            {
                // 0を超えている場合は小数点以下4位未満を切り捨て
                return Math.Floor(dValue * iRet) / iRet;
            }
            else
            {
                // 0以下の場合は小数点以下4位未満を切り捨て
                return Math.Ceiling(dValue * iRet) / iRet;
            }
        }

        // 　ファイル読込
        private void btnFileRead_Click(object sender, EventArgs e)
        {
            // exec must be set before GetOpenFileName, because GetExtensions reads it when it
            // builds the dialog filter.
            exec = ExecType.FILE_READ;
            string fileName = string.Empty;
            FileType fType = FileType.NONE;

            // The filename passes by ref and the type comes back as out. A false result means the
            // dialog was cancelled or the name was rejected, and the grid is then left as it was.
            if (!GetOpenFileName(ref fileName, out fType))
            {
                return;
            }

            // .xls and .xlsx files go to the Excel reader. Every other accepted extension, .txt
            // and .csv, goes to the comma-split text reader.
            switch (fType)
            {
                case FileType.EXCEL:
                    int startRow = 0;
                    string xCoordCol = string.Empty;
                    string yCoordCol = string.Empty;
                    string zCoordCol = string.Empty;
                    string filletCol = string.Empty;
                    // For Excel, the user picks the first row and the column for each value. The
                    // current mode and fillet flag let the dialog show the matching columns.
                    using (FrmStartPositionInput frm = new FrmStartPositionInput())
                    {
                        frm.CoordType = _coordType;
                        frm.FilletFlg = chkFillet.Checked;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        // startRow and the column strings are passed directly to Worksheet.Cells
                        // in GetFileInfo.
                        startRow = frm.StartRowIndex;
                        xCoordCol = frm.XCoord;
                        yCoordCol = frm.YCoord;
                        zCoordCol = frm.ZCoord;
                        filletCol = frm.Fillet;
                    }

                    // The grid is cleared and rebuilt only after the dialog has been confirmed, so
                    // cancelling keeps the existing rows.
                    GridColumnInit();   // グリッドの列追加
                    chkFillet_CheckedChanged(sender, e);

                    // The wait cursor is reset to the default only on the success path below.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // ファイル読み込み。
                    if (!GetFileInfo(fileName, startRow, xCoordCol, yCoordCol, zCoordCol, filletCol))
                    {
                        return;
                    }
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    break;
                // Text files need no position dialog. Columns are taken in fixed order: X, Y, Z,
                // then fillet.
                case FileType.TXT:
                    GridColumnInit();
                    chkFillet_CheckedChanged(sender, e);
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // ファイル読み込み。
                    if (!GetFileInfo(fileName))
                    {
                        return;
                    }
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    break;
                default:
                    return;
            }
            // Redraws the editing control so that it shows the loaded values.
            this.grd.RefreshEdit();
        }

        // ファイル保存クリック時
        private void btnFileSave_Click(object sender, EventArgs e)
        {
            // Marks the command as a save so that GetExtensions offers separate .xls and .xlsx
            // filters. SavePointData uses the chosen extension to pick the workbook format.
            exec = ExecType.FILE_SAVE;
            string fileName = string.Empty;
            FileType fType = FileType.NONE;

            // Commits any cell still being edited, so that its value is included in what is saved.
            this.grd.EndEdit();

            if (!GetSaveFileName(ref fileName, out fType))
            {
                return;
            }

            switch (fType)
            {
                // Excelファイル保存処理
                case FileType.EXCEL:
                    // RowCount includes the placeholder row. This first test rejects more than
                    // 65536 data rows before the position dialog is shown.
                    if (grd.RowCount - 1 > 65536)
                    {
                        Common.Message.ShowWarningMessage("SWAT", Resources.MSG_040);
                        return;
                    }
                    int startRow = 0;
                    string xCoordCol = string.Empty;
                    string yCoordCol = string.Empty;
                    string zCoordCol = string.Empty;
                    string filletCol = string.Empty;
                    // Excel形式の場合、開始位置を取得
                    using (FrmStartPositionInput frm = new FrmStartPositionInput())
                    {
                        frm.CoordType = _coordType;
                        frm.FilletFlg = chkFillet.Checked;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        startRow = frm.StartRowIndex;
                        xCoordCol = frm.XCoord;
                        yCoordCol = frm.YCoord;
                        zCoordCol = frm.ZCoord;
                        filletCol = frm.Fillet;
                    }

                    // The last row written is startRow plus the data-row count minus one. For
                    // example, startRow 65530 with 8 data rows (RowCount 9) gives 65530 + 9 - 2 =
                    // 65537, which exceeds 65536 and is rejected.
                    if (startRow + grd.RowCount - 2 > 65536)
                    {
                        Common.Message.ShowWarningMessage("SWAT", Resources.MSG_040);
                        return;
                    }

                    // The Excel writer reports its own errors. A false result only skips the
                    // success message.
                    if (!SavePointData(fileName, startRow, xCoordCol, yCoordCol, zCoordCol, filletCol))
                    {
                        return;
                    }
                    break;
                // テキストファイル保存処理
                case FileType.TXT:
                    // Text output writes every grid column, including a hidden fillet column, in
                    // grid order.
                    if (!SavePointData(fileName))
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }
            // The success message is reached only after the write for the chosen file type has
            // succeeded.
            Common.Message.ShowOKMessage("SWAT", Resources.MSG_041);
        }

        /// <summary>
        /// 行のエラー表示をクリア
        /// </summary>
        private void grd_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the error text that CheckGridInputValue put on a row once the user leaves a
            // cell in that row.
            this.grd.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        /// <summary>
        /// 右クリックされたらカーソルを右クリックされたセルに合わせる
        /// </summary>
        private void grd_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button matters. The designer wires this handler to every mouse-up on
            // a cell.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // RowIndex is -1 on the column header, so a right-click there does not move the
            // current cell.
            if (e.RowIndex >= 0)
            {
                // Moving the current cell to column 0 of the clicked row makes the context menu's
                // insert and delete act on the row the user right-clicked.
                this.grd.CurrentCell = this.grd.Rows[e.RowIndex].Cells[0];
                this.grd.Rows[e.RowIndex].Selected = true;
            }
        }
        #region 右クリックメニュー

        /// <summary>
        /// 行挿入
        /// </summary>
        private void MenuItem_InsertRow_Click(object sender, EventArgs e)
        {
            // Commits the pending edit before rows shift, so that the typed value stays with its
            // own row.
            this.grd.EndEdit();
            int selectedRow = this.grd.CurrentCell.RowIndex;
            // Inserts one blank row at the current index, which pushes the current row down. On
            // the placeholder row, this adds a blank row just above it.
            this.grd.Rows.Insert(selectedRow, 1);
        }

        /// <summary>
        /// 行削除
        /// </summary>
        private void MenuItem_DeleteRow_Click(object sender, EventArgs e)
        {
            this.grd.EndEdit();
            int selectedRow = this.grd.CurrentCell.RowIndex;
            // The designer sets AllowUserToDeleteRows to false, so this menu item is the only way
            // to delete a row. It refuses to remove the new-row placeholder.
            if (this.grd.Rows.Count - 1 == selectedRow)
            {
                // 追加ボタン用の行
                return;
            }

            // Removes only the current row. Rows below it move up one index.
            this.grd.Rows.Remove(this.grd.Rows[selectedRow]);
        }

        /// <summary>
        /// 全削除
        /// </summary>
        private void MenuItem_AllDelete_Click(object sender, EventArgs e)
        {
            // Rebuilding the columns also removes all rows. The fillet handler then restores the
            // fillet column's visibility for the empty grid.
            GridColumnInit();
            chkFillet_CheckedChanged(sender, e);
        }

        #endregion

        //　終了ボタン押下時
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which detaches the part notification and raises
            // CommandFinished.
            Close();
        }

        // このプログラムを終了する場合。
        private int swPart_DestroyNotify()
        {
            // Returning 0 completes the notification handler. Close takes the same path through
            // FrmMain_FormClosed as the end button.
            Close();
            return 0;
        }
        // このプログラムを終了する場合。
        protected void OnCommandFinished(EventArgs e)
        {
            // The null test covers the case where nothing has subscribed to CommandFinished.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }
        #region "ファイル操作"
        /// <summary>
        /// ファイル読み込み。
        /// </summary>
        /// <param name="fileName">おかれ中のファイルのパス</param>
        /// <param name="fType">ファイルの拡張子</param>
        /// <returns></returns>
        private bool GetOpenFileName(ref string fileName, out FileType fType)
        {
            // fType starts as NONE so that every early return still leaves the out value set.
            fType = FileType.NONE;

            // A local dialog is used here. It shadows the designer's ofd field and is disposed
            // when the using block ends.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = false;    // 複数選択可能か
                ofd.FileName = "";
                ofd.InitialDirectory = "C:\\";
                // The filter depends on exec, which btnFileRead_Click has already set to
                // FILE_READ.
                ofd.Filter = GetExtensions();
                ofd.Title = Resources.fd_Title1;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // ファイル名をチェック
                    if (string.IsNullOrEmpty(ofd.FileName))
                    {
                        return false;
                    }

                    // Both the folder part and the bare file name must pass InputCheck. Otherwise
                    // MSG_046 is shown and the read is abandoned.
                    string ofdFileName = ofd.FileName;
                    // ファイルパス/ファイル名チェック
                    if (!(InputCheck.InputCheckText(InputCheck.CheckTextType.WINDOWS_FOLDER, Path.GetDirectoryName(ofdFileName))
                    && InputCheck.InputCheckText(InputCheck.CheckTextType.WINDOWS_FILE, Path.GetFileName(ofdFileName))))
                    {
                        Common.Message.ShowErrorMessage("SWAT", Resources.MSG_046);
                        return false;
                    }
                    // Excelがインストールされている場合
                    if (OfficeCheck.IsInstalledExcel2003SP3())
                    {
                        // When IsInstalledExcel2003SP3 is true, .xlsx is not accepted. The check
                        // that follows runs as well, so a file must pass both.
                        if (!Array.Exists(extensionList, name => !name.Equals(EXTENSION_EXCELX) && name.Equals(Path.GetExtension(ofdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_048);
                            return false;
                        }
                    }
                    // With Excel available, any of the four listed extensions is accepted. Without
                    // it, only .txt and .csv are accepted, and MSG_047 is shown otherwise.
                    if (OfficeCheck.IsInstalledExcel())
                    {
                        if (!Array.Exists(extensionList, name => name.Equals(Path.GetExtension(ofdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_048);
                            return false;
                        }
                    }
                    else
                    {
                        // The lambda excludes both Excel extensions, so a .xls or .xlsx chosen
                        // without Excel is rejected.
                        if (!Array.Exists(extensionList, name => !name.Equals(EXTENSION_EXCEL) && !name.Equals(EXTENSION_EXCELX) && name.Equals(Path.GetExtension(ofdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_047);
                            return false;
                        }
                    }

                    fileName = ofd.FileName;
                    // Both tests are needed because ".xlsx" does not end with ".xls". Everything
                    // else is treated as text. For example, "pts.csv" gives TXT and "pts.XLSX"
                    // gives EXCEL.
                    fType = (ofdFileName.ToLower().EndsWith(EXTENSION_EXCEL) || ofdFileName.ToLower().EndsWith(EXTENSION_EXCELX)) ? FileType.EXCEL : FileType.TXT;
                }
                else
                {
                    // メイン画面に戻る
                    return false;
                }
            }

            return true;
        }
        /// <param name="fileName">ファイルのパス</param>
        /// <param name="startRow">ファイルを開く開始位置(行)</param>
        /// <param name="xCoordCol">X座標位置(行)</param>
        /// <param name="yCoordCol">Y座標位置(行)</param>
        /// <param name="zCoordCol">Z座標位置(行)</param>
        /// <param name="filletCol">結線フィレット位置(行)</param>
        private bool GetFileInfo(string fileName, int startRow, string xCoordCol, string yCoordCol, string zCoordCol, string filletCol)
        {
            // Cell text for the current sheet row. Each value is reset on every pass, so a blank
            // cell reads as an empty string.
            string sXCoordValue = string.Empty;
            string sYCoordValue = string.Empty;
            string sZCoordValue = string.Empty;
            string sFilletValue = string.Empty;

            Excel.Range xCoordRange = null;
            Excel.Range yCoordRange = null;
            Excel.Range zCoordRange = null;
            Excel.Range filletRange = null;

            Excel.Application wkExcel = null;
            Excel.Workbook wkbook = null;
            Excel.Worksheet wksheet = null;

            int rIdx = 0;

            try
            {
                // Starts a hidden Excel instance. If Excel cannot be created, the error is shown
                // and nothing is read.
                wkExcel = new Excel.Application { Visible = false };
            }
            catch (Exception ex)
            {
                Common.Message.ShowErrorMessage(Msg_Title, ex.Message);
                wkExcel = null;
                return false;
            }

            if (wkExcel != null)
            {
                try
                {
                    // Data is read from whichever sheet is active when the workbook opens.
                    wkbook = wkExcel.Workbooks.Open(fileName);
                    wksheet = (Excel.Worksheet)wkbook.ActiveSheet;

                    // Reads at most 65536 rows from startRow. It stops early at the first row
                    // where all four values are empty.
                    for (int rownum = 0; rownum < 65536; rownum++)
                    {
                        // Worksheet.Cells is indexed by the row number and the column string
                        // returned by the start-position dialog. A null Value2 is read as an empty
                        // string.
                        xCoordRange = (Excel.Range)wksheet.Cells[rownum + startRow, xCoordCol];
                        yCoordRange = (Excel.Range)wksheet.Cells[rownum + startRow, yCoordCol];
                        zCoordRange = (Excel.Range)wksheet.Cells[rownum + startRow, zCoordCol];
                        sXCoordValue = (xCoordRange.Value2 == null ? string.Empty : xCoordRange.Value2.ToString());
                        sYCoordValue = (yCoordRange.Value2 == null ? string.Empty : yCoordRange.Value2.ToString());
                        sZCoordValue = (zCoordRange.Value2 == null ? string.Empty : zCoordRange.Value2.ToString());
                        // Each cell's Range is released right after its value is copied, so Range
                        // objects do not accumulate across up to 65536 rows.
                        ReleaseComObject(xCoordRange);
                        ReleaseComObject(yCoordRange);
                        ReleaseComObject(zCoordRange);

                        sFilletValue = string.Empty;
                        // The fillet column is read only when the dialog returned one. Otherwise
                        // the fillet value stays empty and does not affect the blank-row test.
                        if (!string.IsNullOrEmpty(filletCol))
                        {
                            // 拾った値の格納
                            filletRange = (Excel.Range)wksheet.Cells[rownum + startRow, filletCol];
                            sFilletValue = (filletRange.Value2 == null ? string.Empty : filletRange.Value2.ToString());
                            ReleaseComObject(filletRange);
                        }

                        // 列の値がすべて空白の場合は、処理終了
                        if (string.IsNullOrEmpty(sXCoordValue)
                            && string.IsNullOrEmpty(sYCoordValue)
                            && string.IsNullOrEmpty(sZCoordValue)
                            && string.IsNullOrEmpty(sFilletValue))
                        {
                            break;
                        }

                        // 行追加
                        this.grd.Rows.Add();
                        // 拾った値を表示
                        this.grd.Rows[rownum].Cells[colXCoord.Name].Value = sXCoordValue;
                        this.grd.Rows[rownum].Cells[colYCoord.Name].Value = sYCoordValue;
                        this.grd.Rows[rownum].Cells[colZCoord.Name].Value = sZCoordValue;
                        // Fillet text is stored only when the column is shown. A hidden fillet
                        // column stays empty, as chkFillet_CheckedChanged expects.
                        if (this.grd.Columns[colFillet.Name].Visible)
                        {
                            this.grd.Rows[rownum].Cells[colFillet.Name].Value = sFilletValue;
                        }
                        rIdx += 1;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    Common.Message.ShowErrorMessage(Msg_Title, ex.Message);
                    return false;
                }
                finally
                {
                    // COMリソースの解放漏れがあればExcelプロセスが残るので、確実に開放する
                    ReleaseComObject(xCoordRange);
                    // The finally block releases every COM reference even after an exception, then
                    // closes the workbook and quits Excel.
                    ReleaseComObject(yCoordRange);
                    ReleaseComObject(zCoordRange);
                    ReleaseComObject(filletRange);
                    ReleaseComObject(wksheet);
                    if (wkbook != null)
                    {
                        // Close is called with all arguments missing before the release. Quit on
                        // the application follows.
                        wkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                    }
                    ReleaseComObject(wkbook);
                    if (wkExcel != null)
                    {
                        wkExcel.Quit();
                    }
                    ReleaseComObject(wkExcel);
                }
            }

            return true;
        }

        /// <summary>
        /// ファイル読み込み。
        /// </summary>
        /// <param name="fileName">ファイルのパス</param>
        /// <returns></returns>
        private bool GetFileInfo(string fileName)
        {
            // 拾った値を格納する変数
            string xCoordValue = string.Empty;
            string yCoordValue = string.Empty;
            string zCoordValue = string.Empty;
            string filletValue = string.Empty;

            // 指定したファイルが存在しない場合。
            if (!System.IO.File.Exists(fileName))
            {
                Common.Message.ShowErrorMessage("SWAT", string.Format(Resources.MSG_049, fileName));
                return false;
            }

            // Code page 932 is Shift_JIS. Text files are read in it here and written in it by
            // SavePointData.
            Encoding sjisEnc = Encoding.GetEncoding(932);

            string[] lines = null;
            // A read failure, such as a locked file, shows the exception message as a warning and
            // leaves the rebuilt grid empty.
            try
            {
                // テキストファイルを渡して配列にする
                lines = System.IO.File.ReadAllLines(fileName, sjisEnc);
            }
            catch (Exception ex)
            {
                Common.Message.ShowWarningMessage("SWAT", ex.Message.ToString());
                return false;
            }
            // ファイル行数分ループ
            int idx = 0;
            // Each line becomes one grid row. Rows are appended in order on the freshly rebuilt
            // grid, so idx matches the new row's index.
            foreach (string line in lines)
            {
                // 拾った値を配列に格納
                string[] lineColumns = line.Split(',');
                // Missing trailing fields become empty strings. For example, "1,2" gives X=1, Y=2,
                // Z="" and fillet="". Fields after the fourth are ignored.
                xCoordValue = ((lineColumns.Length - 1 >= 0) ? lineColumns[0] : string.Empty);
                yCoordValue = ((lineColumns.Length - 1 >= 1) ? lineColumns[1] : string.Empty);
                zCoordValue = ((lineColumns.Length - 1 >= 2) ? lineColumns[2] : string.Empty);
                filletValue = ((lineColumns.Length - 1 >= 3) ? lineColumns[3] : string.Empty);

                // 列の値がすべて空白の場合は、処理終了
                if (string.IsNullOrEmpty(xCoordValue)
                && string.IsNullOrEmpty(yCoordValue)
                && string.IsNullOrEmpty(zCoordValue)
                && string.IsNullOrEmpty(filletValue))
                {
                    // Reading stops at the first line with no values, for example an empty line,
                    // even if more lines follow it.
                    break;
                }

                // 行追加
                grd.Rows.Add();
                // 拾った値を表示
                this.grd.Rows[idx].Cells[colXCoord.Name].Value = xCoordValue;
                this.grd.Rows[idx].Cells[colYCoord.Name].Value = yCoordValue;
                this.grd.Rows[idx].Cells[colZCoord.Name].Value = zCoordValue;
                // A fillet value is stored only when the column is visible, matching the Excel
                // reader.
                if (this.grd.Columns[colFillet.Name].Visible)
                {
                    this.grd.Rows[idx].Cells[colFillet.Name].Value = filletValue;
                }

                // 行のインクリメント
                idx += 1;
            }
            return true;
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <param name="fileName">ファイルのパス</param>
        /// <param name="fType">ファイルの拡張子</param>
        /// <returns></returns>
        private bool GetSaveFileName(ref string fileName, out FileType fType)
        {
            // Mirrors GetOpenFileName with different messages. Here the Excel checks are an
            // else-if chain, so only the first matching branch applies.
            fType = FileType.NONE;

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.InitialDirectory = "C:\\";
                sfd.FileName = "";
                sfd.Filter = GetExtensions();
                sfd.Title = Resources.fd_Title2;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // ファイル名をチェック
                    if (string.IsNullOrEmpty(sfd.FileName))
                    {
                        return false;
                    }
                    string sfdFileName = sfd.FileName;
                    // ファイルパス/ファイル名チェック
                    if (!(InputCheck.InputCheckText(InputCheck.CheckTextType.WINDOWS_FOLDER, Path.GetDirectoryName(sfdFileName))
                    && InputCheck.InputCheckText(InputCheck.CheckTextType.WINDOWS_FILE, Path.GetFileName(sfdFileName))))
                    {
                        Common.Message.ShowErrorMessage("SWAT", Resources.MSG_046);
                        return false;
                    }
                    // Excelがインストールされている場合
                    if (OfficeCheck.IsInstalledExcel2003SP3())
                    {
                        // With Excel 2003 SP3 reported, saving to .xlsx is refused with MSG_031.
                        if (!Array.Exists(extensionList, name => !name.Equals(EXTENSION_EXCELX) && name.Equals(Path.GetExtension(sfdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_031);
                            return false;
                        }
                    }
                    else if (OfficeCheck.IsInstalledExcel())
                    {
                        // Any other Excel installation accepts all four extensions for saving.
                        if (!Array.Exists(extensionList, name => name.Equals(Path.GetExtension(sfdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_031);
                            return false;
                        }
                    }
                    else
                    {
                        // Without Excel, only .txt and .csv can be saved, and MSG_032 is shown
                        // otherwise.
                        if (!Array.Exists(extensionList, name => !name.Equals(EXTENSION_EXCEL) && !name.Equals(EXTENSION_EXCELX) && name.Equals(Path.GetExtension(sfdFileName).ToLower())))
                        {
                            Common.Message.ShowErrorMessage("SWAT", Resources.MSG_032);
                            return false;
                        }
                    }
                    fileName = sfdFileName;
                    // .csv and .txt both map to TXT, so both get the same comma-separated output.
                    fType = (sfdFileName.ToLower().EndsWith(EXTENSION_EXCEL) || sfdFileName.ToLower().EndsWith(EXTENSION_EXCELX)) ? FileType.EXCEL : FileType.TXT;
                }
                else
                {
                    // メイン画面に戻る
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// テキスト形式点情報ファイル保存。
        /// </summary>
        /// <param name="fileName">保存先のファイル</param>
        private bool SavePointData(String fileName)
        {

            try
            {
                // The file is written in the same code page 932 that the text reader expects.
                Encoding sjisEnc = System.Text.Encoding.GetEncoding(932);
                //ファイルに書き出し
                using (StreamWriter sWriter = new StreamWriter(fileName, false, sjisEnc))
                {
                    // Column count includes the fillet column even when it is hidden. Every line
                    // therefore has four fields, for example "1,2,3," with an empty fillet.
                    int columnCount = grd.Columns.Count;
                    int lastColumnIndex = columnCount - 1;
                    int rowIdx = -1;
                    // rowIdx counts rows so that the loop can stop at the placeholder row, which
                    // is last.
                    foreach (DataGridViewRow r in grd.Rows)
                    {
                        rowIdx += 1;
                        // 行追加ボタンのセットがある場合
                        if (rowIdx == (grd.RowCount - 1))
                        {
                            // 最後の行は保存しない
                            break;
                        }
                        // Null cells are written as empty fields through ConvertSt. A comma
                        // separates fields except after the last column.
                        for (int x = 0; x < columnCount; x++)
                        {
                            string val = ConvertSt(r.Cells[x].Value);
                            // 値の書き込み
                            sWriter.Write(val);
                            // 最後の項目はカンマ付けない
                            if (lastColumnIndex > x)
                            {
                                // カンマ区切りで書き込み
                                sWriter.Write(',');
                            }

                        }
                        // Lines end in CRLF, including the last one. ReadAllLines in the reader
                        // accepts this.
                        sWriter.Write("\r\n");
                    }
                    // The using block would also dispose the writer. Close here flushes it before
                    // the success return.
                    sWriter.Close();
                }
            }
            catch (Exception ex)
            {
                Common.Message.ShowErrorMessage(Msg_Title, Resources.MSG_050 + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Excel形式点情報ファイル保存。
        /// </summary>
        /// <param name="fileName">保存先のファイル</param>
        private bool SavePointData(string fileName, int startRow, string xCoordCol, string yCoordCol, string zCoordCol, string filletCol)
        {
            // All interop references are held in locals so that the finally block can release each
            // one, including intermediates such as Workbooks and Sheets.
            Excel.Application excel = null;
            Excel.Workbooks books = null;
            Excel.Workbook book = null;
            Excel.Sheets sheets = null;
            Excel.Worksheet sheet = null;
            Excel.Range rng = null;
            try
            {
                // A new visible-default Excel instance is used only for writing. DisplayAlerts is
                // then turned off, so SaveAs does not prompt, for example when overwriting.
                excel = new Excel.Application();
                // アラートオフ
                excel.DisplayAlerts = false;
                // Workbooks is kept in its own variable rather than chained, so that its COM
                // reference can be released in finally.
                books = excel.Workbooks;
                // The xlWBATWorksheet template creates a workbook with one worksheet. That sheet
                // is then taken at index 1, because Excel collections are 1-based.
                book = books.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                sheets = book.Worksheets;
                sheet = (Excel.Worksheet)sheets[1];
                // Output starts at the user's start row and moves down one row for each grid row,
                // including rows whose cells are all empty.
                int destRowIdx = startRow;

                int rIdx = -1;
                foreach (DataGridViewRow r in this.grd.Rows)
                {
                    rIdx += 1;
                    // 行追加ボタンのセットがある場合
                    if (rIdx == this.grd.RowCount - 1)
                    {
                        // 最後の行は保存しない
                        break;
                    }
                    // Grid columns are matched by the literal names that GridColumnInit gives
                    // them, and each is mapped to the worksheet column chosen in the dialog.
                    foreach (DataGridViewColumn c in this.grd.Columns)
                    {
                        string colName = string.Empty;
                        // A hidden fillet column leaves colName empty. Its cells were emptied when
                        // the column was hidden, so the empty-value test below skips them.
                        if (c.Name.Equals("colXCoord"))
                        {
                            colName = xCoordCol;
                        }
                        else if (c.Name.Equals("colYCoord"))
                        {
                            colName = yCoordCol;
                        }
                        else if (c.Name.Equals("colZCoord"))
                        {
                            colName = zCoordCol;
                        }
                        else if (c.Name.Equals("colFillet") && c.Visible)
                        {
                            colName = filletCol;
                        }
                        // 値が空の項目はExcelに書き込まない
                        if (!string.IsNullOrEmpty(ConvertSt(r.Cells[c.Name].Value)))
                        {
                            // Writes the grid value as-is into Value2 and releases each Range
                            // straight away.
                            rng = (Excel.Range)sheet.Cells[destRowIdx, colName];
                            rng.Value2 = r.Cells[c.Name].Value;

                            ReleaseComObject(rng);
                        }
                    }
                    // Advances even when every cell in the row was skipped, so grid positions and
                    // sheet rows stay aligned.
                    destRowIdx += 1;
                }
                // The format follows the extension: OpenXML for .xlsx, and the older binary
                // workbook format for anything else, meaning .xls here.
                if (fileName.ToLower().EndsWith(EXTENSION_EXCELX))
                {
                    book.SaveAs(fileName, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                else
                {
                    book.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Message.ShowErrorMessage(Msg_Title, ex.Message);
                return false;
            }
            finally
            {
                // COMリソースの解放漏れがあればExcelプロセスが残るので、確実に開放する
                ReleaseComObject(rng);
                // Releases in reverse order of acquisition, then closes the workbook and quits
                // Excel so that the hidden process can end.
                ReleaseComObject(sheet);
                ReleaseComObject(sheets);
                if (book != null)
                {
                    book.Close(Type.Missing, Type.Missing, Type.Missing);
                }
                ReleaseComObject(book);
                ReleaseComObject(books);
                excel.Quit();
                ReleaseComObject(excel);
            }
        }

        /// <summary>
        /// Releases a COM wrapper if one is present. Null is ignored, so the finally blocks can
        /// call it for objects that were never created.
        /// </summary>
        private static void ReleaseComObject(object target)
        {
            try
            {
                if (target != null)
                {
                    Marshal.ReleaseComObject(target);
                }
            }
            finally
            {
                target = null;
            }
        }
        #endregion

        /// <summary>
        /// 入力チェック(点指示/リスト化処理)
        /// </summary>
        /// <param name="action">1: 点指示、それ以外: リスト化</param>
        private bool CheckGridInputValue(int action)
        {
            string errorMsg = string.Empty;
            string xCoord = string.Empty;
            string yCoord = string.Empty;
            string zCoord = string.Empty;
            string fillet = string.Empty;
            double retNum1 = 0;
            double retNum2 = 0;
            double retNum3 = 0;
            double retFillet = 0;

            // 単位
            if (cmbUnit.SelectedIndex.Equals(-1))
            {
                // A unit must be selected. cmbUnit is set to index 0 on load, so this fails only
                // if the selection has been cleared.
                errorMsg = Resources.MSG_033;
                Common.Message.ShowWarningMessage("SWAT", errorMsg);
                cmbUnit.Focus();
                return false;
            }

            // 相対/絶対
            if (cmbBase.SelectedIndex.Equals(-1))
            {
                // A base coordinate system is required, because Create3DSketchPoints looks up its
                // transform by the combo text.
                errorMsg = Resources.MSG_034;
                Common.Message.ShowWarningMessage("SWAT", errorMsg);
                cmbBase.Focus();
                return false;
            }

            // The document's length unit code is passed to the coordinate and fillet checks.
            int linearUnitType = 0;

            // 長さ単位取得
            ClassCheck.unit(swApp, out linearUnitType);

            // エディット確定
            this.grd.EndEdit();
            // Rows.Count is re-read on every pass, because blank rows are removed inside the loop.
            // The -1 excludes the placeholder.
            for (int i = 0; i < this.grd.Rows.Count - 1; i++)
            {
                xCoord = ConvertSt(this.grd.Rows[i].Cells[colXCoord.Name].Value);
                yCoord = ConvertSt(this.grd.Rows[i].Cells[colYCoord.Name].Value);
                zCoord = ConvertSt(this.grd.Rows[i].Cells[colZCoord.Name].Value);
                fillet = ConvertSt(this.grd.Rows[i].Cells[colFillet.Name].Value);
                // 全ての列が空の場合
                if ((string.IsNullOrEmpty(xCoord)) && (string.IsNullOrEmpty(yCoord))
                    && (string.IsNullOrEmpty(zCoord)) && (string.IsNullOrEmpty(fillet)))
                {
                    // Fully blank rows are deleted, and i is stepped back so that the row that
                    // moves into this index is also checked. For example, with rows A, blank, B:
                    // the blank at 1 is removed and B is then checked at index 1.
                    try
                    {
                        //スキップで抜けた行を削除する
                        this.grd.Rows.RemoveAt(i);
                        i -= 1;
                    }
                    catch (Exception)
                    {
                        // 例外が発生した場合スキップ
                    }
                    continue;
                }

                // 直交座標系における入力チェック
                if (_coordType.Equals(CoordSystem.Rect))
                {
                    // X,Y,Zが 空以外の場合でNumber以外が入った場合
                    if (!ClassCheck.CheckInputCoord(xCoord, linearUnitType, out retNum1, ref errorMsg))
                    {
                        // On the first invalid cell, validation stops. It focuses that cell, puts
                        // the message on its row and opens the editor.
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colXCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                    if (!ClassCheck.CheckInputCoord(yCoord, linearUnitType, out retNum2, ref errorMsg))
                    {
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colYCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                    if (!ClassCheck.CheckInputCoord(zCoord, linearUnitType, out retNum3, ref errorMsg))
                    {
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colZCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                }
                else//極座標系の場合
                {
                    // cmbUnit index 0 selects angle checking and any other index selects radian
                    // checking, as in cmbUnit_SelectedIndexChanged.
                    ClassCheck.CheckType type;
                    if (cmbUnit.SelectedIndex.Equals(0))
                    {
                        type = ClassCheck.CheckType.Angle;
                    }
                    else
                    {
                        type = ClassCheck.CheckType.Radian;
                    }

                    int errorFlag;
                    // errorFlag identifies the failing column: 1 for X, 2 for Y, and anything else
                    // for Z.
                    if (!ClassCheck.CheckInputCoordPolar(xCoord, yCoord, zCoord, type, out errorFlag, ref errorMsg))
                    {
                        switch (errorFlag)
                        {
                            case 1:
                                this.grd.CurrentCell = this.grd.Rows[i].Cells[colXCoord.Name];
                                break;
                            case 2:
                                this.grd.CurrentCell = this.grd.Rows[i].Cells[colYCoord.Name];
                                break;
                            default:
                                this.grd.CurrentCell = this.grd.Rows[i].Cells[colZCoord.Name];
                                break;
                        }
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                    // 極座標系の数式チェック
                    if (!ClassCheck.CheckInputCoordPolarX(xCoord, linearUnitType, type, ref errorMsg))
                    {
                        // After the combined check, each polar value is checked again separately.
                        // X is checked with the length unit, and Y and Z with the angle type.
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colXCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                    if (!ClassCheck.CheckInputCoordPolarY(yCoord, type, ref errorMsg))
                    {
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colYCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                    if (!ClassCheck.CheckInputCoordPolarZ(zCoord, type, ref errorMsg))
                    {
                        this.grd.CurrentCell = this.grd.Rows[i].Cells[colZCoord.Name];
                        this.grd.Rows[i].ErrorText = errorMsg;
                        this.grd.BeginEdit(true);
                        return false;
                    }
                }

                // Fillet値が入力されていて不正な場合
                if (!string.IsNullOrEmpty(fillet) && !ClassCheck.CheckInputFillet(fillet, linearUnitType, out retFillet, ref errorMsg))
                {
                    // The fillet value is optional. Only a non-empty value that fails
                    // CheckInputFillet stops validation.
                    this.grd.CurrentCell = this.grd.Rows[i].Cells[colFillet.Name];
                    this.grd.Rows[i].ErrorText = errorMsg;
                    this.grd.BeginEdit(true);
                    return false;
                }
            }

            // 結線ありの点描画で点が1点以下の場合
            if ((this.grd.Rows.Count <= 2) && (!rdoNone.Checked) && (action.Equals(1)))
            {
                // Rows.Count of 2 or less means at most one data row plus the placeholder. This
                // applies only when drawing with lines or a spline, which need two or more points.
                errorMsg = Resources.MSG_035;
                Common.Message.ShowWarningMessage("SWAT", errorMsg);
                grd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// nullの場合string.Emptyにする。それ以外は文字列にして返す
        /// </summary>
        /// <param name="val">値</param>
        /// <returns>文字列</returns>
        private string ConvertSt(object val)
        {
            // Turns a null cell value into an empty string so that callers can use
            // string.IsNullOrEmpty and concatenate safely.
            if (val == null)
                return string.Empty;
            return (val.ToString());
        }

        // グリッドの列追加
        private void GridColumnInit()
        {
            // いったんグリッドをクリア
            grd.Columns.Clear();

            // Columns.Clear above has already removed the designer columns and every row. The new
            // columns are added under the same names, so lookups by colXCoord.Name still find
            // them.
            this.grd.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.grd.AutoResizeColumns();
            // 座標系グリッド列追加
            if (_coordType.Equals(CoordSystem.Rect))
            {
                // Headers come from the current _coordType, which callers set beforehand.
                // btnMakeList_Click forces rectangular mode first for this reason.
                grd.Columns.Add("colXCoord", RECT_X_NAME);
                grd.Columns.Add("colYCoord", RECT_Y_NAME);
                grd.Columns.Add("colZCoord", RECT_Z_NAME);
            }
            else
            {
                grd.Columns.Add("colXCoord", POLAR_X_NAME);
                grd.Columns.Add("colYCoord", POLAR_Y_NAME);
                grd.Columns.Add("colZCoord", POLAR_Z_NAME);
            }
            // The fillet column is always added and starts visible. Callers then run
            // chkFillet_CheckedChanged to apply the check-box state to it.
            grd.Columns.Add("colFillet", FILLET_NAME);
            // Sorting is turned off so that row order, which is the drawing order, cannot be
            // changed by clicking a header.
            grd.Columns[colXCoord.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            grd.Columns[colYCoord.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            grd.Columns[colZCoord.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            grd.Columns[colFillet.Name].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The re-created columns do not carry the context menu over, so it is attached again
            // here.
            grd.Columns[colXCoord.Name].ContextMenuStrip = menuStrip;       // X座標用
            grd.Columns[colYCoord.Name].ContextMenuStrip = menuStrip;       // Y座標用
            grd.Columns[colZCoord.Name].ContextMenuStrip = menuStrip;       // Z座標用
            grd.Columns[colFillet.Name].ContextMenuStrip = menuStrip;       // Fillet用

            // 列のセルの配置設定
            grd.Columns[colXCoord.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The alignments repeat those set in the designer, because the designer's column
            // styles are lost when the columns are re-created.
            grd.Columns[colYCoord.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns[colZCoord.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns[colFillet.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
        }

        // 座標系コレクション取得
        private void CollectCoordinateSystems()
        {
            // Lists the origin feature and every coordinate-system feature of the active model, in
            // feature-tree order, as choices for the base system.
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            Feature swFeat = null;
            string curName = string.Empty;
            // Layout is suspended while items change, and the finally block resumes it even if the
            // feature walk throws.
            cmbBase.SuspendLayout();
            cmbBase.Items.Clear();
            try
            {
                // Walks the model's feature tree from its first feature to the end through
                // GetNextFeature.
                swFeat = (Feature)swModel.FirstFeature();
                while ((swFeat != null))
                {
                    // curName keeps the name of the last origin feature found, which becomes the
                    // default choice below.
                    if (swFeat.GetTypeName().Equals("OriginProfileFeature"))
                    {
                        curName = swFeat.Name;
                        cmbBase.Items.Add(curName);
                    }
                    else if (swFeat.GetTypeName().Equals("CoordSys"))
                    {
                        cmbBase.Items.Add(swFeat.Name);
                    }
                    swFeat = (Feature)swFeat.GetNextFeature();
                }
                // If no origin feature was found, curName stays empty. In the drop-down-list
                // style, no item then matches, and validation later reports MSG_034.
                if ((cmbBase.Items.Count > 0))
                {
                    cmbBase.Text = curName;
                }
            }
            finally
            {
                cmbBase.ResumeLayout();
            }
        }

        // ラジオボタン　直交座標
        private void rdoRectangular_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoRectangular is wired to this handler. Checking rdoPolar unchecks it and runs
            // the else branch.
            if (this.rdoRectangular.Checked)
            {
                grd.Columns[colXCoord.Name].HeaderText = RECT_X_NAME;
                grd.Columns[colYCoord.Name].HeaderText = RECT_Y_NAME;
                grd.Columns[colZCoord.Name].HeaderText = RECT_Z_NAME;
                // Rectangular entries are plain numbers, so the IME is disabled and cmbUnit has no
                // role.
                this.grd.ImeMode = ImeMode.Disable;
                _coordType = CoordSystem.Rect;
                this.cmbUnit.Enabled = false;
            }
            else
            {
                // Only header captions change. Existing cell values are not converted between
                // coordinate systems.
                grd.Columns[colXCoord.Name].HeaderText = POLAR_X_NAME;
                grd.Columns[colYCoord.Name].HeaderText = POLAR_Y_NAME;
                grd.Columns[colZCoord.Name].HeaderText = POLAR_Z_NAME;
                this.cmbUnit.Enabled = true;
                // Off rather than Disable leaves the IME available, since polar angle cells may
                // contain the PI resource text.
                this.grd.ImeMode = ImeMode.Off;
                // Setting the polar _coordType is left to the unit combo's handler, so angle
                // versus radian follows the current unit selection.
                cmbUnit_SelectedIndexChanged(sender, e);
            }
        }

        // コンボボックス　角度　ラジアン
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives PolarAngle and any other index gives PolarRadian. This runs even in
            // rectangular mode, which is why FrmMain_Load resets _coordType afterwards.
            if (this.cmbUnit.SelectedIndex.Equals(0))
            {
                _coordType = CoordSystem.PolarAngle;
            }
            else
            {
                _coordType = CoordSystem.PolarRadian;
            }
        }

        /// <summary>
        /// 極座標系チェック(Radian)
        /// </summary>
        internal static bool PolarXYToNum(string coord, out double coordDbl)
        {
            // Accepts the PI resource text alone, a lone "-", a plain decimal, PI/n, n followed by
            // PI, or PI followed by n. It returns false with 0 for anything else.
            coordDbl = 0;

            // 数式π
            if (Regex.Match(coord, "^" + Resources.PI + "$").Success)
            {
                // The bare PI text evaluates to Math.PI, about 3.14159.
                coordDbl = Math.PI;
                return true;
            }
            // 数式-
            if (Regex.Match(coord, "^-$").Success)
            {
                // A lone minus sign evaluates to 0 and is accepted.
                coordDbl = 0;
                return true;
            }
            // 通常数値 例1.23
            if (Regex.Match(coord, "^-?[0-9]+(\\.[0-9]+)?$").Success)
            {
                // Plain decimals may be negative. For example, "-1.5" gives -1.5.
                if (double.TryParse(coord, out coordDbl))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // 数式パターン1 例π/2.0
            else if (Regex.Match(coord, "^" + Resources.PI + "/[0-9]+(\\.[0-9]+)?$").Success)
            {
                // The number after the slash is the divisor. For example, PI/2 gives 1.5707963. A
                // divisor of 0 is rejected rather than producing infinity.
                if (double.TryParse(coord.Split('/')[1], out coordDbl))
                {
                    if (coordDbl != 0)
                    {
                        coordDbl = Math.PI / coordDbl;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // 数式パターン2 例π.0 or 2.0π
            else if (Regex.Match(coord, @"^([0-9]+(\.[0-9]+)?" + Resources.PI + "|" + Resources.PI + "[0-9]+(\\.[0-9]+)?)$").Success)
            {
                // Removing the PI text leaves the multiplier. For example, "2.0" next to PI gives
                // 2.0 × π = 6.2831853, whichever side PI is on.
                coord = coord.Replace(Resources.PI, string.Empty);
                if (double.TryParse(coord, out coordDbl))
                {
                    coordDbl = coordDbl * Math.PI;
                    return true;
                }
            }
            // Also reached when the multiplier form's remaining text fails to parse.
            return false;
        }

        /// <summary>
        /// Builds the file-dialog filter string from whether Excel is installed and, when it is,
        /// from exec. Reading gets one combined Excel filter, and saving gets one filter per Excel
        /// format.
        /// </summary>
        private string GetExtensions()
        {
            // Without Excel, only text and CSV filters are offered, matching the extension checks
            // in the dialog helpers.
            if (!OfficeCheck.IsInstalledExcel())
            {
                return $"{Resources.fd_Filter1}(*.txt)|*.txt|{Resources.fd_Filter2}(*.csv)|*.csv";
            }

            if (OfficeCheck.IsInstalledExcel())
            {
                // A single filter for both Excel extensions on read lets either be opened. On
                // save, the filter chosen sets the extension the dialog appends.
                return (exec == ExecType.FILE_READ) ? $"{Resources.fd_Filter3}(*.xls;*.xlsx)|*.xls;*.xlsx|{Resources.fd_Filter1}(*.txt)|*.txt|{Resources.fd_Filter2}(*.csv)|*.csv"
                    : $"{Resources.fd_Filter3}(*.xls)|*.xls|{Resources.fd_Filter3}(*.xlsx)|*.xlsx|{Resources.fd_Filter1}(*.txt)|*.txt|{Resources.fd_Filter2}(*.csv)|*.csv";
            }

            return $"{Resources.fd_Filter3}(*.xls)|*.xls|{Resources.fd_Filter1}(*.txt)|*.txt|{Resources.fd_Filter2}(*.csv)|*.csv";
        }

        /// <summary>
        /// The designer wires this to rdoLine's CheckedChanged. It fires both when rdoLine gains
        /// the check and when it loses it to rdoNone or rdoSpline.
        /// </summary>
        private void rdoLine_CheckedChanged(object sender, EventArgs e)
        {
            // Fillets apply only to connected straight lines, so the check box is usable only in
            // line mode.
            if (rdoLine.Checked)
            {
                chkFillet.Enabled = true;
            }
            else
            {
                // Leaving line mode unchecks the box and runs its handler directly, which hides
                // the fillet column and clears its values.
                chkFillet.Enabled = false;
                chkFillet.Checked = false;
                chkFillet_CheckedChanged(sender, e);
            }
        }

        //　フィレット機能更新（チェックボックスでチェックした場合）
        private void chkFillet_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the fillet column and its bulk-entry controls. Hiding it also clears
            // every fillet cell, so that hidden values are not saved or drawn.
            if (chkFillet.Checked)
            {
                // At minimum form width, all four columns are narrowed to 75 so that they fit. At
                // any other width, only the fillet column is set to 100.
                if (this.Width == this.MinimumSize.Width)
                {
                    grd.Columns[colXCoord.Name].Width = 75;
                    grd.Columns[colYCoord.Name].Width = 75;
                    grd.Columns[colZCoord.Name].Width = 75;
                    grd.Columns[colFillet.Name].Width = 75;
                }
                else
                {
                    grd.Columns[colFillet.Name].Width = 100;
                }
                // Makes the fillet column visible, which the readers check before they store
                // fillet values.
                grd.Columns[colFillet.Name].Visible = true;
                txtFillet.Enabled = true;
                btnFillet.Enabled = true;
            }
            else
            {
                grd.Columns[colFillet.Name].Visible = false;
                // Clears each data row's fillet value and stops at the placeholder row.
                foreach (DataGridViewRow row in this.grd.Rows)
                {
                    if (row.Index == this.grd.Rows.Count - 1)
                    {
                        // 行追加用の最終行で終わる
                        break;
                    }
                    // フィレットへの入力を削除
                    row.Cells[colFillet.Name].Value = string.Empty;
                }
                this.grd.Refresh();
                // Resetting the bulk fillet box keeps it from holding a value for a column that is
                // hidden.
                txtFillet.Text = "";
                txtFillet.Enabled = false;
                btnFillet.Enabled = false;
            }
        }

        //　フィレット機能更新（ボタン押下時）
        private void btnFillet_Click(object sender, EventArgs e)
        {
            // The document's length unit code is passed to the fillet limit check.
            int unitType = 0;

            // 長さ単位取得
            ClassCheck.unit(swApp, out unitType);

            // フィレット値の入力チェック
            if (CheckFilletValue(unitType))
            {
                // Applies the text-box value to every data row, except that the first and last
                // data rows are always cleared.
                foreach (DataGridViewRow row in this.grd.Rows)
                {
                    if (row.Index.Equals(this.grd.Rows.Count - 1))
                    {
                        // 行追加用の最終行で終わる
                        break;
                    }
                    // The first and last points have no corner, so their fillet is cleared. For
                    // example, with 5 data rows (Rows.Count 6), rows 0 and 4 are cleared and rows
                    // 1 to 3 get the value.
                    if ((row.Index.Equals(0)) || (row.Index.Equals(this.grd.Rows.Count - 2)))
                    {
                        // グリットの左上またはグリットの右下の場合→フィレット情報は初期化。入力不可
                        row.Cells[colFillet.Name].Value = string.Empty;
                    }
                    else
                    {
                        // フィレットの値が未入力の場合
                        if (string.IsNullOrEmpty(txtFillet.Text.Trim()))
                        {
                            // 入力値をフィレット情報に格納
                            row.Cells[colFillet.Name].Value = string.Empty;
                        }
                        else
                        {
                            // 入力値をフィレット情報に格納
                             row.Cells[colFillet.Name].Value = ClassCheck.CnvStToDouble(txtFillet.Text).ToString("G");
                       }
                    }
                }
                // Redraws the grid so that the bulk-assigned values appear.
                this.grd.Refresh();
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// フィレットチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckFilletValue(int linearUnitType)
        {
            // An empty text box passes the check, which lets btnFillet_Click clear the middle
            // rows' fillets.
            string errorChkFillet = string.Empty;
            errorChkFillet = txtFillet.Text.Trim();
            if (!string.IsNullOrEmpty(errorChkFillet))
            {
                // 入力値が正しくない場合
                if (!ClassCheck.CheckCellValue(errorChkFillet) || !ClassCheck.CheckFilletLimit(linearUnitType, errorChkFillet))
                {
                    // Focus returns to the text box on failure, and the grid is left unchanged.
                    this.txtFillet.Focus();
                    return false;
                }
            }
            // A non-empty value must pass both CheckCellValue and CheckFilletLimit for the current
            // length unit before it is used.
            return true;
        }

        /// <summary>
        /// グリッドの点をアクティブな3Dスケッチに作成(結線なし: 点、直線: 直線と中間点のフィレット、スプライン: 全点を通るスプライン)
        /// </summary>
        private void Create3DSketchPoints()
        {
            // Expects CheckGridInputValue to have passed. Cells are parsed with double.Parse and
            // PolarXYToNum here without further validation.
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            SketchManager swSketchMgr = swModel.SketchManager;
            MathUtility swMathUtil = (MathUtility)swApp.GetMathUtility();
            int unitType;
            double[] coord;
            double[] points = new double[] { };

            // 長さ単位取得
            ClassCheck.unit(swApp, out unitType);
            // 基準座標系の変換(原点の場合は null: モデル座標のまま)
            MathTransform swXform = swModel.Extension.GetCoordinateSystemTransformByName(cmbBase.Text);

            // Collects one x, y, z triple per data row into the flat points array, in grid order.
            // Nothing is added to the sketch until every row has been converted.
            for (int rIdx = 0; rIdx < this.grd.RowCount - 1; rIdx++)
            {
                string xCoord = ConvertSt(this.grd.Rows[rIdx].Cells[colXCoord.Name].Value);
                string yCoord = ConvertSt(this.grd.Rows[rIdx].Cells[colYCoord.Name].Value);
                string zCoord = ConvertSt(this.grd.Rows[rIdx].Cells[colZCoord.Name].Value);
                if (_coordType.Equals(CoordSystem.Rect))
                {
                    // 直交座標(メートルに変換)
                    if (!ClassCheck.CheckCoordinateLimit(unitType, xCoord, yCoord, zCoord, out coord))
                    {
                        // A coordinate outside the limits ends the whole command. Because drawing
                        // happens after the loop, no partial geometry is created.
                        return;
                    }
                }
                else
                {
                    // 極座標(半径、角度１: Z軸からの角度、角度２: X軸からの角度)をXYZに変換
                    double radius, theta, phi;
                    // The radius is converted from the document unit to unit code 1, the unit the
                    // rectangular branch and the sketch calls use.
                    Common.InputCheck.DataConvertLength(unitType, double.Parse(xCoord), 1, out radius);
                    PolarXYToNum(yCoord, out theta);
                    PolarXYToNum(zCoord, out phi);
                    if (_coordType.Equals(CoordSystem.PolarAngle))
                    {
                        // In angle mode, both angles are converted from unit code 1 to unit code 4
                        // before the Math.Sin and Math.Cos calls below. In radian mode they are
                        // used as parsed.
                        Common.InputCheck.DataConvertAngle(1, theta, 4, out theta);
                        Common.InputCheck.DataConvertAngle(1, phi, 4, out phi);
                    }
                    // Standard spherical conversion: theta is measured from the Z axis and phi
                    // from the X axis. For example, r=10, theta=π/2, phi=0 gives (10, 0, about 0).
                    coord = new double[] { radius * Math.Sin(theta) * Math.Cos(phi), radius * Math.Sin(theta) * Math.Sin(phi), radius * Math.Cos(theta) };
                }
                // 基準座標系からモデル座標へ
                if (swXform != null)
                {
                    // The point is mapped through the base system's transform into model space.
                    // When the combo names the origin, swXform is null and the point is used
                    // unchanged.
                    coord = (double[])((MathPoint)((MathPoint)swMathUtil.CreatePoint(coord)).MultiplyTransform(swXform)).ArrayData;
                }
                // ドキュメントの単位で小数点4位に丸める
                int length = points.Length;
                // Grows the flat array by three for each row, so point k sits at indices 3k to
                // 3k+2.
                Array.Resize(ref points, length + 3);
                for (int i = 0; i < 3; i++)
                {
                    // Rounds each coordinate to four decimals in the document's unit. For example,
                    // in millimetres 0.01234567 becomes 12.34567, then 12.3457, then 0.0123457.
                    points[length + i] = OrgRoundOff(unitType, 1, coord[i]);
                }
            }

            // AddToDB places entities directly in the sketch database, so snapping and inferencing
            // do not move the given coordinates. It is turned off again after drawing.
            swSketchMgr.AddToDB = true;
            // The three modes follow the radio buttons: a spline through all the points, a chain
            // of straight lines, or separate points.
            if (rdoSpline.Checked)
            {
                // スプライン
                swSketchMgr.CreateSpline2(points, true);
            }
            else if (rdoLine.Checked)
            {
                // 直線
                double[] radius = CreateRadiusArray();
                // n points make n-1 segments. Segment i runs from point i to point i+1.
                SketchSegment[] lines = new SketchSegment[points.Length / 3 - 1];
                for (int i = 0; i < lines.Length; i++)
                {
                    // Indices i*3 to i*3+5 are the two consecutive triples that form segment i.
                    lines[i] = swSketchMgr.CreateLine(points[i * 3], points[i * 3 + 1], points[i * 3 + 2], points[i * 3 + 3], points[i * 3 + 4], points[i * 3 + 5]);
                }
                // 中間点のフィレット(前後の直線を選択して作成)
                for (int i = 1; i < lines.Length; i++)
                {
                    // Corner i is where segment i-1 meets segment i, at grid row i. The radius
                    // array follows grid rows, so radius[i] is that row's fillet, and a radius of
                    // 0 means no fillet.
                    if (radius[i] > 0 && lines[i - 1] != null && lines[i] != null)
                    {
                        // Select4 with false replaces the selection with the first segment, and
                        // with true appends the second. CreateFillet then acts on exactly this
                        // pair.
                        lines[i - 1].Select4(false, null);
                        lines[i].Select4(true, null);
                        // The fillet is created with the radius already converted to unit code 1
                        // by CreateRadiusArray.
                        swSketchMgr.CreateFillet(radius[i], (short)SolidWorks.Interop.swconst.swConstrainedCornerAction_e.swConstrainedCornerInteract);
                    }
                }
            }
            else
            {
                // 点
                for (int i = 0; i < points.Length; i += 3)
                {
                    // Point mode creates one sketch point for each triple.
                    swSketchMgr.CreatePoint(points[i], points[i + 1], points[i + 2]);
                }
            }
            // Drawing is finished, so the selection used for fillets is cleared and the view is
            // redrawn.
            swSketchMgr.AddToDB = false;
            // Clears the last pair of segments selected for a fillet, so no selection is left
            // behind.
            swModel.ClearSelection2(true);
            swModel.GraphicsRedraw2();
        }

        /// <summary>
        /// フィレットの値を配列に格納(端部はフィレット値は0をセット)(Fillet単位に合わせる)
        /// </summary>
        /// <returns>フィレットの値</returns>
        private double[] CreateRadiusArray()
        {
            // Builds one fillet radius for each data row, in grid order, so its indices match the
            // points in Create3DSketchPoints.
            int unitType;

            // 長さ単位取得
            ClassCheck.unit(swApp, out unitType);

            // return値：メートルに変換した値で返す。
            double[] retFillet = new double[] { };
            // An empty fillet cell gives 0, which the fillet loop treats as no fillet.
            double resultVal = 0;
            double curFillet = 0;
            DataGridViewRow r;
            // グリット内の行数回ループする
            for (int rIdx = 0; rIdx < this.grd.RowCount - 1; rIdx++)
            {
                // Stops before the placeholder row, like the points loop, so both arrays have the
                // same length.
                r = this.grd.Rows[rIdx];

                // フィレットの入力が空白の場合
                if (string.IsNullOrEmpty(ConvertSt(r.Cells[colFillet.Name].Value)))
                {
                    curFillet = 0;
                }
                else
                {
                    // The cell is rewritten with its value rounded to four decimals by RoundOff,
                    // so the grid shows the radius that was actually used.
                    this.grd.Rows[rIdx].Cells[colFillet.Name].Value = RoundOff(double.Parse(ConvertSt(r.Cells[colFillet.Name].Value))).ToString();
                    // 単位取得
                    // Fillet値を配列に格納
                    Common.InputCheck.DataConvertLength(unitType, double.Parse(ConvertSt(r.Cells[colFillet.Name].Value)), 1, out curFillet);
                }
                // Grows the array by one for each row, whether or not the row has a fillet.
                int length = retFillet.Length;
                Array.Resize(ref retFillet, length + 1);
                retFillet[retFillet.Length - 1] = curFillet;
            }
            // Values are in unit code 1, converted from the document's length unit.
            return retFillet;
        }

        /// <summary>
        /// 指定した値をorgTypeの単位に変換して丸めたのち、curTypeの単位に戻した値を返す。
        /// </summary>
        /// <param name="orgType">丸める単位</param>
        /// <param name="curType">現在の単位</param>
        /// <param name="inValu">編集前の値</param>
        /// <returns>丸められた値</returns>
        private double OrgRoundOff(int orgType, int curType, double inValu)
        {
            // Converts from curType to orgType, rounds there and converts back. Rounding therefore
            // happens in orgType's unit rather than in curType's.
            Common.InputCheck.DataConvertLength(curType, inValu, orgType, out inValu);
            // RoundOff keeps four decimals and rounds halves away from zero.
            inValu = RoundOff(inValu);
            // Converts back to curType so that the caller gets the value in its own unit.
            Common.InputCheck.DataConvertLength(orgType, inValu, curType, out inValu);
            return inValu;
        }
    }
}
