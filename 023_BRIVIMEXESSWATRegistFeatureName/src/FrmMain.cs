/*
 * Renames features in the active SolidWorks part by substring replacement, driven by a two-column
 * before/after table. RegistFeatureName.Run first checks that the active document is a part that
 * has a path and no unsaved changes. It then shows FrmMain modally and relays the form's closing
 * to its own subscribers as CommandFinished. In the form, the grid is the only store of the pairs.
 * It can be filled from a Shift-JIS CSV file, and ValidGridData turns it into a list of pairs.
 * That list feeds either SaveCsvFile or ExecRename, which applies at most one pair per feature and
 * counts and highlights failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.RegistFeatureName;
using BRIVIMEX.ES.SWAT.RegistFeatureName.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.RegistFeatureName
{
    /// <summary>CommandFinishedEventHandler
    /// 
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <created>2015/04/01</created>
    /// <changed>2015/04/01</changed>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    #region 画面

    public partial class FrmMain : Form
    {
        /// <summary>
        /// 
        /// </summary>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// The SolidWorks application handed over by RegistFeatureName; ExecRename reads its active
        /// document at the moment Execute is clicked, not when the form is built.
        /// </summary>
        private SldWorks swApp;

        /// <summary>
        /// One before/after pair: prev is the substring searched for in feature names and after is
        /// what replaces it. The same shape carries CSV lines, grid rows and rename input.
        /// </summary>
        private struct sctCsvFileRow
        {
            public string prev;
            public string after;
        }

        #region 初期化

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_swApp">SldWorks</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        public FrmMain(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Keeps the dialog above other windows that are not topmost.
            this.TopMost = true;
            // The same menu is attached to both columns, so it opens on any cell. Its insert and
            // delete items act on the grid's current cell, not necessarily the clicked one.
            dgvMain.Columns[colPrev.Index].ContextMenuStrip = menuStrip;
            dgvMain.Columns[colAfter.Index].ContextMenuStrip = menuStrip;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form by any route raises CommandFinished, which RegistFeatureName relays
            // to its own subscribers.
            OnCommandFinished(e);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        protected void OnCommandFinished(EventArgs e)
        {
            // With no subscribers the event field is null, so the event is skipped rather than
            // invoked.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // An empty string is the "no file" result of GetOpenFileName, covering both a
            // cancelled dialog and a rejected path.
            string file = string.Empty;
            try
            {
                // ファイル選択画面表示
                file = GetOpenFileName();
                if (file.Length.Equals(0))
                {
                    return;
                }

                // CSVファイル読み込み
                List<sctCsvFileRow> objScrData = OpenCsvFile(file);
                // Null means OpenCsvFile found no usable line and has already shown MSG_010; the
                // grid keeps its current rows.
                if (objScrData == null)
                {
                    return;
                }

                // CSVデータを画面表示
                DisplayCsvData(objScrData);
            }
            catch (Exception ex)
            {
                // Read failures from File.ReadAllLines, such as a missing or locked file, are
                // reported here instead of escaping the click handler.
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, ex.Message);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string file = string.Empty;
            List<sctCsvFileRow> objScrData;

            try
            {
                // Commits any cell still being edited, so ValidGridData sees the value just typed;
                // SuspendLayout is matched by ResumeLayout in the finally block.
                dgvMain.EndEdit();
                dgvMain.SuspendLayout();

                // 画面入力値チェック
                if (!ValidGridData(out objScrData))
                {
                    // ValidGridData has already shown its message and put the cursor on the
                    // offending cell, so nothing more is needed here.
                    return;
                }

                // ファイル選択画面表示
                file = GetSaveFileName();
                // Cancel or a rejected path leaves nothing written.
                if (file.Length.Equals(0))
                {
                    return;
                }

                // CSVファイルへ一覧出力
                SaveCsvFile(file, objScrData);
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, ex.Message);
            }
            finally
            {
                dgvMain.ResumeLayout();
                objScrData = null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            List<sctCsvFileRow> objScrData;
            int ret = 0;
            try
            {
                // Commits the cell in edit so the typed value is part of the pairs that get
                // validated.
                dgvMain.EndEdit();
                dgvMain.SuspendLayout();

                // 画面入力値チェック
                if (!ValidGridData(out objScrData))
                {
                    return;
                }

                // 部品フィーチャー名の書き換え
                ret = ExecRename(objScrData);
                // ret is the number of features whose rename failed. For example, 3 failures
                // formats "3" into MSG_001 as a warning, while 0 shows MSG_002 as success.
                if (ret > 0)
                {
                    Message.ShowWarningMessage(RegistFeatureName.DLL_NAME, String.Format(Resources.MSG_001, ret.ToString()));
                }
                else
                {
                    Message.ShowOKMessage(RegistFeatureName.DLL_NAME, Resources.MSG_002);
                }
            }
            catch (Exception ex)
            {
                // If no document is active, swDoc is null in ExecRename and the FeatureManager
                // access throws; that exception lands here.
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, ex.Message);
            }
            finally
            {
                dgvMain.ResumeLayout();
                objScrData = null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void dgvMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error text that ValidGridData sets, once the user leaves a cell of
            // that row.
            try
            {
                // メッセージテキストをクリアする
                dgvMain.Rows[e.RowIndex].ErrorText = string.Empty;
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, ex.Message);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void MenuItem_InsertRow_Click(object sender, EventArgs e)
        {
            // All three menu actions do nothing while the grid is read-only.
            if (dgvMain.ReadOnly)
            {
                return;
            }

            // Commits a pending edit first, so the typed value stays with its own row rather than
            // moving with the insert.
            dgvMain.EndEdit();
            if (dgvMain.CurrentCell != null)
            {
                // Inserts one blank row at the current row's index. For example, with the cursor
                // on row 2 the new row becomes row 2 and the old row moves to 3.
                dgvMain.Rows.Insert(dgvMain.CurrentCell.RowIndex, 1);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void MenuItem_DeleteRow_Click(object sender, EventArgs e)
        {
            if (dgvMain.ReadOnly)
            {
                return;
            }

            dgvMain.EndEdit();
            // The trailing new-entry row cannot be removed from a DataGridView, so it is excluded
            // here.
            if (dgvMain.CurrentCell != null && !dgvMain.Rows[dgvMain.CurrentCell.RowIndex].IsNewRow)
            {
                dgvMain.Rows.Remove(dgvMain.Rows[dgvMain.CurrentCell.RowIndex]);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void MenuItem_AllDelete_Click(object sender, EventArgs e)
        {
            if (dgvMain.ReadOnly)
            {
                return;
            }

            dgvMain.EndEdit();
            // Removes every row, including data not yet exported.
            dgvMain.Rows.Clear();
        }

        #endregion

        #region 独自メソッド

        /// <summary>
        /// 部品フィーチャー名の書き換え
        /// </summary>
        /// <param name="objScrData">書き換え一覧</param>
        /// <returns>int 書き換え失敗数</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private int ExecRename(List<sctCsvFileRow> objScrData)
        {
            // Failure counter; each feature adds at most one, because the inner loop breaks after
            // the first matching pair.
            int ret = 0;
            string newName;
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            // GetFeatures(false) asks for all features rather than only top-level ones. A null
            // result means there is nothing to rename, and 0 is returned so the caller shows the
            // success message.
            object[] objFeats = (object[])swDoc.FeatureManager.GetFeatures(false);

            if (objFeats == null)
            {
                return ret;
            }

            // ツリーの走査
            foreach (Feature swFeat in objFeats)
            {
                // 書き換え設定値の走査
                foreach (sctCsvFileRow objRow in objScrData)
                {
                    // MaterialFolder features are never renamed. prev cannot be empty here because
                    // ValidGridData rejects that, and an empty string would otherwise match every
                    // name at index 0.
                    if (!swFeat.GetTypeName().Equals("MaterialFolder") && swFeat.Name.IndexOf(objRow.prev) >= 0)
                    {
                        try
                        {
                            // Replace substitutes every occurrence in the name. For example, prev
                            // "Cut" and after "Hole" turn "Cut-Cut1" into "Hole-Hole1".
                            newName = swFeat.Name.Replace(objRow.prev, objRow.after);
                            // A result over 200 characters is not assigned; it counts as a failure
                            // and the pair's row is marked.
                            if (newName.Length > 200)
                            {
                                // 200文字エラーは対象外
                                ret++;
                                MarkErrorRow(objRow.prev);
                            }
                            else
                            {
                                // SolidWorks may decline the new name, so the assignment is
                                // verified by reading Name back. A mismatch counts as a failure.
                                swFeat.Name = newName;
                                if (!swFeat.Name.Equals(newName))
                                {
                                    // 書き換え失敗ログ(入力値が不正、機能の一部が抑制など)
                                    ret++;
                                    MarkErrorRow(objRow.prev);
                                }
                            }
                            // Only the first matching pair in list order applies to a feature. For
                            // example, with pairs ("A","B") then ("AB","C"), the feature "AB1"
                            // becomes "BB1" and the second pair is never tried.
                            break;
                        }
                        catch
                        {
                            // Any exception from the SolidWorks calls counts as a failure for this
                            // feature only; the outer loop moves on to the next feature.
                            ret++;
                            MarkErrorRow(objRow.prev);
                            break;
                        }
                    }
                }
            }
            // The count is of features, not pairs, so one pair that fails on five features adds 5.
            return ret;
        }

        /// <summary>
        /// 該当行をピンク色表示した時の反映
        /// </summary>
        /// <param name="prevValue">書き換え前文字列</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void MarkErrorRow(string prevValue)
        {
            // Colours the first row whose before cell equals prevValue exactly. ValidGridData
            // rejects duplicate before values, so at most one row can match.
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                if (row.Cells[colPrev.Index].Value != null && row.Cells[colPrev.Index].Value.ToString().Equals(prevValue))
                {
                    // The pink stays until the next ValidGridData call resets both cells to
                    // SystemColors.Window.
                    row.Cells[colPrev.Index].Style.BackColor = Color.Pink;
                    row.Cells[colAfter.Index].Style.BackColor = Color.Pink;
                    break;
                }
            }
        }

        /// <summary>
        /// 画面一覧の入力値チェック
        /// </summary>
        /// <param name="objScrData">入力値一覧</param>
        /// <returns>bool</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private bool ValidGridData(out List<sctCsvFileRow> objScrData)
        {
            // ret means "an error was found" and is inverted on return, so a true result means
            // every row is valid.
            bool ret = false;
            string prev, after, msg;
            int cnt = 0;

            // 重複チェック用ワーク
            List<string> objWrkDup = new List<string>();
            // Assigned up front so the out parameter is set on every path. On failure it may hold
            // a partial list, which callers ignore because they return early.
            objScrData = new List<sctCsvFileRow>();

            // 行単位で走査
            for (int i = 0; i < dgvMain.Rows.Count; i++)
            {
                // The trailing new-entry row holds no data and is skipped.
                if (!dgvMain.Rows[i].IsNewRow)
                {
                    prev = string.Empty;
                    after = string.Empty;

                    // 書き換え前
                    if (dgvMain.Rows[i].Cells[colPrev.Index].Value != null)
                    {
                        prev = dgvMain.Rows[i].Cells[colPrev.Index].Value.ToString();
                    }
                    // 書き換え後
                    if (dgvMain.Rows[i].Cells[colAfter.Index].Value != null)
                    {
                        after = dgvMain.Rows[i].Cells[colAfter.Index].Value.ToString();
                    }

                    // 該当行の色をリセット
                    dgvMain.Rows[i].Cells[colPrev.Index].Style.BackColor = SystemColors.Window;
                    dgvMain.Rows[i].Cells[colAfter.Index].Style.BackColor = SystemColors.Window;

                    // 書き換え前・後ともに未入力の場合は無視
                    if (prev.Length.Equals(0) && after.Length.Equals(0))
                    {
                        // Rows with both cells empty are deleted from the grid, and i is stepped
                        // back to cover the shift. For example, if row 1 of rows 0 to 3 is blank,
                        // old row 2 becomes row 1, i goes to 0, and the loop's increment returns
                        // it to 1.
                        dgvMain.Rows.RemoveAt(i);
                        i--;
                        continue;
                    }

                    // 書き換え前の未入力チェック
                    if (prev.Length.Equals(0))
                    {
                        // Each check below follows the same pattern: show the message, move the
                        // current cell to the faulty cell, set the row's error text, open the cell
                        // for editing, and stop scanning at this first error.
                        msg = Resources.MSG_003;
                        Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, msg);
                        dgvMain.CurrentCell = dgvMain.Rows[i].Cells[colPrev.Index];
                        dgvMain.Rows[i].ErrorText = msg;
                        dgvMain.BeginEdit(true);
                        ret = true;
                        break;
                    }

                    // 書き換え後の未入力チェック
                    if (after.Length.Equals(0))
                    {
                        msg = Resources.MSG_004;
                        Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, msg);
                        dgvMain.CurrentCell = dgvMain.Rows[i].Cells[colAfter.Index];
                        dgvMain.Rows[i].ErrorText = msg;
                        dgvMain.BeginEdit(true);
                        ret = true;
                        break;
                    }

                    // 書き換え前のワードチェック(記号)
                    msg = Resources.MSG_005;
                    if (!InputCheck.InputCheckText(InputCheck.CheckTextType.校正文字, prev))
                    {
                        Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, msg);
                        dgvMain.CurrentCell = dgvMain.Rows[i].Cells[colPrev.Index];
                        dgvMain.Rows[i].ErrorText = msg;
                        dgvMain.BeginEdit(true);
                        ret = true;
                        break;
                    }

                    // 書き換え後のワードチェック(記号)
                    if (!InputCheck.InputCheckText(InputCheck.CheckTextType.校正文字, after))
                    {
                        Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, msg);
                        dgvMain.CurrentCell = dgvMain.Rows[i].Cells[colAfter.Index];
                        dgvMain.Rows[i].ErrorText = msg;
                        dgvMain.BeginEdit(true);
                        ret = true;
                        break;
                    }

                    // 書き換え前のワードチェック(重複)
                    msg = Resources.MSG_006;
                    // Only before values must be unique, compared as exact strings; two rows may
                    // share the same after value.
                    if (objWrkDup.Contains(prev))
                    {
                        Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, msg);
                        dgvMain.CurrentCell = dgvMain.Rows[i].Cells[colPrev.Index];
                        dgvMain.Rows[i].ErrorText = msg;
                        dgvMain.BeginEdit(true);
                        ret = true;
                        break;
                    }

                    // 重複チェックにデータ保持
                    objWrkDup.Add(prev);

                    // 出力データ作成
                    sctCsvFileRow scr = new sctCsvFileRow();
                    scr.prev = prev;
                    scr.after = after;
                    objScrData.Add(scr);

                    // cnt counts accepted rows and always equals objScrData.Count.
                    cnt++;
                }
            }

            // 出力データが1件もないエラー
            if (!ret && cnt.Equals(0))
            {
                // Reached when no row failed but no row was accepted either, for example a grid
                // holding only blank rows, which were removed above.
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_007);
                dgvMain.Focus();
                ret = true;
            }
            return !ret;
        }

        /// <summary>
        /// ファイル選択画面表示(読み込み専用)
        /// </summary>
        /// <returns>ファイルパス</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private String GetOpenFileName()
        {
            // Empty means cancelled or rejected, matching what btnImport_Click tests for.
            string file = string.Empty;

            // 読み込むファイルのフィルタを設定する
            ofdCsv.Multiselect = false;
            // Clearing FileName stops the previous selection from being preselected.
            ofdCsv.FileName = "";
            ofdCsv.RestoreDirectory = true;
            // A filter string is a display label and a pattern separated by '|'; the label is a
            // resource text followed by "(*.csv)".
            ofdCsv.Filter = Resources.fdCsv_Filter1 + "(*.csv)|*.csv";
            ofdCsv.Title = Resources.fdCsv_Title1;
            // After OK, the directory and file name are checked separately with InputCheck. The
            // extension is then compared after lower-casing, so ".CSV" is accepted.
            if (ofdCsv.ShowDialog() == DialogResult.OK)
            {
                // ディレクトリ・ファイル名チェック
                if (!InputCheck.InputCheckText(InputCheck.CheckTextType.ディレクトリパス, Path.GetDirectoryName(ofdCsv.FileName)) || !InputCheck.InputCheckText(InputCheck.CheckTextType.ファイル名, Path.GetFileName(ofdCsv.FileName)))
                {
                    Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_008);
                    return file;
                }

                // 拡張子のチェック
                if (!".csv".Equals(Path.GetExtension(ofdCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_009);
                    return file;
                }
                file = ofdCsv.FileName;
            }

            return file;
        }

        /// <summary>
        /// CSVファイル読み込み(パース)
        /// </summary>
        /// <param name="path"></param>
        /// <returns>読み込んだ結果</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private List<sctCsvFileRow> OpenCsvFile(string path)
        {
            List<sctCsvFileRow> objScrData = new List<sctCsvFileRow>();
            string[] array = null;
            // The whole file is read at once and decoded as Shift-JIS; SaveCsvFile writes with the
            // same encoding.
            foreach (string wrk in File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")))
            {
                // Reading stops at the first empty or whitespace-only line, and later lines are
                // ignored even if valid.
                if (wrk.Trim().Length <= 0)
                {
                    break;
                }
                // A plain comma split with no quoting. A line with any other number of fields than
                // two also stops reading, but the rows already read are kept. For example, "Hole,
                // Cut " gives prev "Hole" and after "Cut", while "a,b,c" ends the import.
                array = wrk.Split(',');
                if (array.Length != 2)
                {
                    break;
                }

                // Empty fields such as "a," are kept as they are; they are rejected later by
                // ValidGridData on export or execute.
                sctCsvFileRow scr = new sctCsvFileRow();
                scr.prev = array[0].Trim();
                scr.after = array[1].Trim();
                objScrData.Add(scr);
            }

            // An empty file, or one whose first line is blank or malformed, yields null and an
            // error message.
            if (objScrData == null || objScrData.Count.Equals(0))
            {
                objScrData = null;
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_010);
            }

            return objScrData;
        }

        /// <summary>
        /// CSVデータを画面へ表示
        /// </summary>
        /// <param name="objRows">CSVデータ</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void DisplayCsvData(List<sctCsvFileRow> objRows)
        {
            // The grid is replaced, not merged; earlier rows are discarded before loading.
            dgvMain.Rows.Clear();
            dgvMain.SuspendLayout();
            try
            {
                foreach (sctCsvFileRow scr in objRows)
                {
                    // Values go in column order, before then after, matching the column order set
                    // in the designer.
                    dgvMain.Rows.Add(new string[] { scr.prev, scr.after });
                }
            }
            finally
            {
                dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// ファイル選択画面表示(上書き保存専用)
        /// </summary>
        /// <returns>ファイルパス</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private String GetSaveFileName()
        {
            // Empty means cancelled or rejected, matching what btnExport_Click tests for.
            string file = string.Empty;

            // デフォルトのファイル名を設定する
            sfdCsv.FileName = file;
            // はじめのディレクトリを指定する
            sfdCsv.InitialDirectory = "C:\\";
            // 保存ファイルのフィルタを設定する
            sfdCsv.Filter = Resources.fdCsv_Filter1 + "(*.csv)|*.csv";
            // The rest of the setup starts in C:\ and uses OverwritePrompt, so confirming
            // replacement of an existing file is left to the dialog.
            sfdCsv.Title = Resources.fdCsv_Title2;
            // ダイアログを閉じる前に現在のディレクトリを復元する
            sfdCsv.RestoreDirectory = true;
            // 既存の名前が指定された場合に警告を表示する
            sfdCsv.OverwritePrompt = true;
            // These are the same path, name and extension checks as in GetOpenFileName.
            if (sfdCsv.ShowDialog() == DialogResult.OK)
            {
                // ディレクトリ・ファイル名チェック
                if (!InputCheck.InputCheckText(InputCheck.CheckTextType.ディレクトリパス, Path.GetDirectoryName(sfdCsv.FileName)) || !InputCheck.InputCheckText(InputCheck.CheckTextType.ファイル名, Path.GetFileName(sfdCsv.FileName)))
                {
                    Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_008);
                    return file;
                }

                // 拡張子のチェック
                if (!".csv".Equals(Path.GetExtension(sfdCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_009);
                    return file;
                }

                file = sfdCsv.FileName;
            }

            return file;
        }

        /// <summary>
        /// CSVファイルへ一覧出力
        /// </summary>
        /// <param name="path">出力先</param>
        /// <param name="objScrData">出力内容</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void SaveCsvFile(string path, List<sctCsvFileRow> objScrData)
        {

            StringBuilder strb;
            try
            {
                strb = new StringBuilder();
                foreach (sctCsvFileRow scr in objScrData)
                {
                    // Each pair is written as "prev,after" on its own line without quoting, so a
                    // file reloads through OpenCsvFile as long as no value contains a comma;
                    // values are trimmed on reload.
                    strb.AppendLine(scr.prev + "," + scr.after);
                }

                // ファイル生成
                File.WriteAllText(path, strb.ToString(), Encoding.GetEncoding("shift_jis"));
                // The success message is shown only after the whole file has been written.
                Message.ShowOKMessage(RegistFeatureName.DLL_NAME, Resources.MSG_011);
            }
            catch (Exception ex)
            {
                // Write errors are handled here, with MSG_012 plus the exception text, and do not
                // reach the catch in btnExport_Click.
                Message.ShowErrorMessage(RegistFeatureName.DLL_NAME, Resources.MSG_012 + "\r\n" + ex.Message);
            }
            finally
            {
                strb = null; 
            }
        }

        private void ofdCsv_FileOk(object sender, CancelEventArgs e)
        {
        }

        #endregion

    }

    #endregion

    /// <summary>
    /// 
    /// </summary>
    /// <created>2015/04/01</created>
    /// <changed>2015/04/01</changed>
    public class RegistFeatureName:IDisposable
    {
        private SldWorks swApp;
        /// <summary>
        /// Kept so that Dispose can detach the handler added in Run.
        /// </summary>
        private FrmMain frmMain;

        /// <summary>
        /// 
        /// </summary>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// Read from resources once, when the type is initialised, and passed as the first argument
        /// of every Message call in both classes.
        /// </summary>
        public static string DLL_NAME = Resources.DLL_NAME;

        #region 初期化

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_swApp">SldWorks</param>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        public RegistFeatureName(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// Removing a newly built delegate works because delegate equality compares target and
        /// method, so it matches the one added in Run.
        /// </summary>
        public void Dispose()
        {
            if (frmMain != null)
            {
                // CommandFinished削除
                frmMain.CommandFinished -= new CommandFinishedEventHandler(rfn_CommandFinished);
                frmMain = null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private void rfn_CommandFinished(object sender, EventArgs e)
        {
            // Re-raises the form's event with this wrapper as sender.
            OnCommandFinished(e);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e">EventArgs</param>
        /// <returns>なし</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// アドイン起動エントリポイント
        /// </summary>
        /// <returns>bool</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        public bool Run()
        {
            // SolidWorks環境の初期チェック
            if (!ChkSwEnv())
            {
                // A failed environment check still raises CommandFinished, with null event data,
                // so callers are notified either way.
                OnCommandFinished(null);
                return false;
            }

            // A new form is created on every Run, so no grid contents carry over.
            frmMain = new FrmMain(swApp);
            // CommandFinished登録
            frmMain.CommandFinished += new CommandFinishedEventHandler(rfn_CommandFinished);
            // ShowDialog blocks until the form closes, and CommandFinished fires from FormClosed
            // before it returns. True only means the dialog was shown, not that any rename
            // succeeded.
            frmMain.ShowDialog();
            return true;
        }

        /// <summary>
        /// SolidWorks環境のチェック
        /// </summary>
        /// <returns>bool</returns>
        /// <created>2015/04/01</created>
        /// <changed>2015/04/01</changed>
        private bool ChkSwEnv()
        {
            // ActiveDoc is null when no document is open, which the first check below catches.
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;

            // 部品以外
            if (swDoc == null || !swDoc.GetType().Equals((int)swDocumentTypes_e.swDocPART))
            {
                // Also fires when the document type code returned by the SolidWorks GetType method
                // is not swDocPART, for example for an assembly or a drawing.
                Message.ShowErrorMessage(DLL_NAME, Message.NOT_PART_DOCUMENT);
                return false;
            }

            // 保存前
            if (swDoc.GetPathName().Length.Equals(0))
            {
                // An empty path means the part has never been saved to a file.
                Message.ShowErrorMessage(DLL_NAME, Resources.MSG_013);
                return false;
            }

            // 未保存
            if (swDoc.GetSaveFlag())
            {
                // GetSaveFlag is true while the document has unsaved changes, and Run refuses to
                // open the dialog in that state.
                Message.ShowErrorMessage(DLL_NAME, Resources.MSG_014);
                return false;
            }

            return true;
        }
        #endregion

    }
}
