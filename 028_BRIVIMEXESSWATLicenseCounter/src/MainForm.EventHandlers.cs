/*
 * Event handlers and input checks for the main form. The buttons open dialogs that fill the
 * log-file, output-folder and user-group-file text boxes. The date pickers and the hour/minute
 * combo boxes are checked so that the end never comes before the start. When a check fails, the
 * changed side is reset to match the other side. The Excel helper opens a workbook through COM
 * interop, deletes a named sheet, saves it, and releases every COM object it took.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Management;

using BRIVIMEX.ES.SWAT.LicenseCounterCommon;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;


namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    /// <summary>
    /// MainFormの実装クラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 時間の種類
        /// </summary>
        private enum TimeKind
        {
            Hour = 0,
            Minutes = 1
        }

        #region イベントハンドラ
        /// <summary>
        /// ログファイルの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block. RestoreDirectory puts the process's
            // current directory back after the dialog closes.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.filter1 + "(*.log)|*.log";
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string strFileName = dialog.FileName;
                    // A log chosen from the same folder as modulePath is refused with MSG_024, and
                    // the text box keeps its earlier value.
                    if ((Path.GetDirectoryName(strFileName)).Equals(modulePath))
                    {
                        MessageBox.Show(Resources.MSG_024, Program.APP_NAME);
                        return;
                    }
                    // The filter is only a suggestion, so a typed name such as "app.txt" can still
                    // come back. The lower-cased extension check turns it away with MSG_025, while
                    // "APP.LOG" is accepted.
                    if ((Path.GetExtension(strFileName).ToLower()).Equals(".log"))
                    {
                        tbxInputPath.Text = strFileName;
                    }
                    else
                    {
                        MessageBox.Show(Resources.MSG_025, Program.APP_NAME);
                    }
                }
            }
        }

        /// <summary>
        /// 出力先の選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = dialog.SelectedPath;
                    tbxOutputPath.Text = folderPath;
                }
            }
        }

        /// <summary>
        /// 閉じるボタン(終了)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 日付の入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker_CloseUp(object sender, EventArgs e)
        {
            // A CloseUp event can only come from a DateTimePicker, so the cast holds. The bool
            // result is dropped because checkDateTerm already shows the message and corrects the
            // value itself.
            checkDateTerm((DateTimePicker)sender);
        }

        /// <summary>
        /// 「時」「分」のValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbHM_SelectedValueChanged(object sender, EventArgs e)
        {
            // The start/end correction runs both during and after initialization, but the dialog
            // appears only once initFlg is true. Loading saved values therefore never pops up a
            // message.
            if (initFlg) 
            {
                // 初期化完了時
                checkTimeTerm((ComboBox)sender, true);
            }
            else 
            {
                // 初期化中
                checkTimeTerm((ComboBox)sender, false);
            }
        }

        /// <summary>
        /// バージョン情報ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            // ライセンス有効期限ファイルを復号して、ライセンス番号を取得する
            // exeのパスを渡す。
            var licenseChecker = new LicenseChecker(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            // 復号する
            licenseChecker.Validate();

            //バージョン画面を表示
            VersionDispMenu VDispMenu = new VersionDispMenu(licenseChecker.LicensedFrom, licenseChecker.LicensedTo);
            // Validate runs before LicensedFrom and LicensedTo are read, so the version screen
            // shows the values it produced. The dialog is modal.
            VDispMenu.ShowDialog();
        }

        /// <summary>
        /// 言語ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            frmLanguage frmLanguage = new frmLanguage();
            frmLanguage.ShowDialog();
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 時刻の入力チェック（時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbH_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string inputH = ((ComboBox)sender).Text;
            // Blank input passes here; range and number checks apply only to non-blank text.
            if (!IsTimeByKind(TimeKind.Hour, inputH, true))
            {
                // Cancelling Validating keeps focus in the combo box until the hour is valid or
                // cleared.
                e.Cancel = true;
                this.ActiveControl = (ComboBox)sender;
            }
        }

        /// <summary>
        /// 時刻の入力チェック（分）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbM_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string inputM = ((ComboBox)sender).Text;
            // Same rule as the hour box, with the range 0–59 and message MSG_027.
            if (!IsTimeByKind(TimeKind.Minutes, inputM, true))
            {
                e.Cancel = true;
                this.ActiveControl = (ComboBox)sender;
            }
        }

        /// <summary>
        /// 時刻入力チェック
        /// </summary>
        /// <param name="timeKind">時or分</param>
        /// <param name="inputVal">入力値</param>
        /// <param name="showErrorMessage">エラーメッセージを表示するかどうか</param>
        /// <returns>true:入力チェックが通った　false:入力チェックが通らなかった</returns>
        private bool IsTimeByKind(TimeKind timeKind, string inputVal, bool showErrorMessage)
        {
            // 対象の数値
            int intTarget = 0;
            // メッセージ
            String strMessage = String.Empty;

            // Surrounding spaces are ignored, so " 7 " is checked as "7".
            inputVal = inputVal.Trim();

            //未入力の場合はOKとする
            if(string.IsNullOrEmpty(inputVal))
            {
                return true;
            }

            // Only the upper bound and the message differ by kind; the lower bound is always 0.
            if (timeKind == TimeKind.Hour) //時
            {
                intTarget = 23;
                strMessage = Resources.MSG_026;
            }
            else //分
            {
                intTarget = 59;
                strMessage = Resources.MSG_027;
            }

            int intVal;
            // Example for hours: "23" parses and is inside 0–23, so it returns true. "24" and "-1"
            // parse but are out of range, and "ab" does not parse. In all three failing cases the
            // method falls through to the message and returns false.
            if (Int32.TryParse(inputVal, out intVal))
            {
                if (intVal >= 0 && intVal <= intTarget)
                {
                    return true;
                }
            }

            if (showErrorMessage)
            {
                MessageBox.Show(strMessage, Program.APP_NAME);
            }

            return false;
        }

        /// <summary>
        /// 日付の入力チェック
        /// </summary>
        /// <param name="picker"></param>
        private bool checkDateTerm(DateTimePicker picker)
        {
            string strMessage = string.Empty;
            // The message depends on which picker changed: MSG_028 for the start picker and
            // MSG_029 for the end picker.
            if (picker == startDate) { strMessage = Resources.MSG_028; } else { strMessage = Resources.MSG_029; }

            // 触ってない値を採取しとく。
            DateTime tempVal = picker.Value;

            // 開始日と終了日のチェック
            DateTime dtStartDate = DateTime.Parse(startDate.Value.ToString());
            // The two pickers' values are compared, not tempVal.
            DateTime dtEndtDate = DateTime.Parse(EndDate.Value.ToString());
            if (dtEndtDate < dtStartDate)
            {
                MessageBox.Show(strMessage, Program.APP_NAME);
                // The picker the user just moved is pulled back to the other one's value. Example:
                // start on day 10 and the end moved to day 5 sets the end back to day 10. Moving
                // the start to day 12 while the end is day 8 sets the start to day 8.
                picker.Value = (picker == startDate) ? dtEndtDate : dtStartDate;
                this.ActiveControl = picker;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 時刻の入力チェック
        /// </summary>
        /// <param name="cmbBox">対象のコンボボックス（時or分）</param>
        /// <param name="showErrorMessage">エラーメッセージを表示するかどうか</param>
        private bool checkTimeTerm(ComboBox cmbBox, bool showErrorMessage)
        {
            string strMessage = string.Empty;
            bool isFromTime = false;

            // どれかが未入力の場合はチェックしない
            if (string.IsNullOrEmpty(cmbstrH.Text.Trim()) ||
                 string.IsNullOrEmpty(cmbstrM.Text.Trim()) ||
                 string.IsNullOrEmpty(cmbendH.Text.Trim()) ||
                 string.IsNullOrEmpty(cmbendM.Text.Trim()))
            {
                // The order check waits until all four boxes have text. A half-filled time is
                // never compared or corrected.
                return true;
            }

            // The combo box that raised the event decides which side counts as changed, and so
            // which side is overwritten and which message is used.
            if (cmbBox.Equals(cmbstrH) || cmbBox.Equals(cmbstrM))
            {
                //開始時刻の時、分が変更された
                isFromTime = true;
                strMessage = Resources.MSG_030;
            }
            else
            {
                //終了時刻の時、分が変更された
                isFromTime = false;
                strMessage = Resources.MSG_031;
            }

            // 開始時刻と終了時刻のチェック
            DateTime dtStrTime = DateTime.Parse(cmbstrH.Text.Trim() + ":" + cmbstrM.Text.Trim());
            // DateTime.Parse on "H:M" gives today's date at that time. Only the time of day
            // matters in the comparison. Example: "9:5" becomes 09:05.
            DateTime dtEndTime = DateTime.Parse(cmbendH.Text.Trim() + ":" + cmbendM.Text.Trim());
            if (dtEndTime < dtStrTime)
            {
                if(showErrorMessage)
                {
                    MessageBox.Show(strMessage, Program.APP_NAME);
                    errChangeFlg = true;
                }

                // The side that was not edited is copied from the edited side. Example: start
                // 10:30 and the end changed to 09:15 resets the end to 10:30. Start changed to
                // 11:00 while the end is 10:00 resets the start to 10:00.
                if (isFromTime)
                {
                    //開始時刻の時、分が変更された
                    cmbendH.Text = cmbstrH.Text.Trim();
                    cmbendM.Text = cmbstrM.Text.Trim();
                }
                else
                {
                    //終了時刻の時、分が変更された
                    cmbstrH.Text = cmbendH.Text.Trim();
                    cmbstrM.Text = cmbendM.Text.Trim();
                }

                // Focus goes back to the box that triggered the correction.
                this.ActiveControl = cmbBox;
                return false;
            }
            else if (cmbstrH.Text.Trim().Equals(cmbendH.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) &&
                        cmbstrM.Text.Trim().Equals(cmbendM.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                // After a correction the two times are equal. errChangeFlg, set above, makes the
                // next equal-times check skip MSG_041 once, so the user does not get a second
                // dialog about the result of the correction.
                if (showErrorMessage && !errChangeFlg)
                {
                    // 開始時刻と終了時刻が同じ場合警告ダイアログ
                    MessageBox.Show(Resources.MSG_041, Program.APP_NAME);
                }
                // The flag is cleared on every equal-times pass, so the suppression lasts for one
                // check only.
                errChangeFlg = false;
                return false;
            }

            // Reached when the end is strictly later than the start.
            return true;
        }

        /// <summary>
        /// ユーザグループ定義ファイル参照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUsrGrpFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Only .xlsx is offered. The chosen path is stored without further checks.
                dialog.Filter = Resources.filter2 + "(*.xlsx)|*.xlsx";
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string strFileName = dialog.FileName;
                    txtUserGroupFilePath.Text = strFileName;
                }
            }
        }

        /// <summary>
        /// Excelファイルから指定したワークシートを削除する
        /// </summary>
        /// <param name="excelFilePath">対象のExcelファイルのパス</param>
        /// <param name="sheetName">ワークシート名</param>
        private void DeleteExcelSheet(string excelFilePath, string sheetName)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbooks workBooks = null;
            Microsoft.Office.Interop.Excel.Workbook workBook = null;
            Microsoft.Office.Interop.Excel.Worksheet workSheet = null;
            Microsoft.Office.Interop.Excel.Sheets sheets = null;

            // The outer try/finally guarantees that Excel quits and the COM references are
            // released on every path, including the early return after a delete.
            try
            {
                try
                {
                    // Excelアプリケーション起動
                    excelApp = new Microsoft.Office.Interop.Excel.Application();
                    //Alertメッセージを非表示
                    excelApp.DisplayAlerts = false;
                }
                catch (Exception ex)
                {
                    // If Excel cannot be started, the error is shown and the method does nothing
                    // more, because excelApp is left null.
                    MessageBox.Show(ex.Message, Program.APP_NAME);
                    if (excelApp != null)
                    {
                        Marshal.ReleaseComObject(excelApp);
                    }
                    excelApp = null;
                }

                if (excelApp != null)
                {
                    // workbooks取得
                    workBooks = excelApp.Workbooks;
                    //excelファイルオープン
                    workBook = workBooks.Open(
                        excelFilePath,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing);

                    sheets = workBook.Worksheets;
                    int sheetCount = workBook.Worksheets.Count;
                    // The search runs only when the workbook has more than one sheet. With a
                    // single sheet nothing is deleted or saved.
                    if (sheetCount > 1)
                    {
                        // ワークシートのlength分のループ
                        for (int i = 1; i <= sheetCount; i++)
                        {
                            // Excel collections are 1-based, so the loop runs from 1 to
                            // sheetCount.
                            workSheet = sheets[i] as Microsoft.Office.Interop.Excel.Worksheet;
                            // シート名が指定されたワークシート名の場合はシートを削除
                            if (sheetName.Equals(workSheet.Name))
                            {
                                // Only the first sheet with an exactly matching, case-sensitive
                                // name is removed. The workbook is saved at once and the method
                                // returns, and the finally block still runs.
                                workSheet.Delete();
                                workBook.Save();
                                return;
                            }
                        }
                    }
                }
            }
            finally
            {
                // DisplayAlerts was turned off at startup, so Quit does not prompt. The COM
                // objects are then released in reverse order of acquisition, from worksheet to
                // application.
                if(excelApp != null)
                {
                    excelApp.Quit();
                }
                if(workSheet != null)
                {
                    Marshal.ReleaseComObject(workSheet);
                }
                if (sheets != null)
                {
                    Marshal.ReleaseComObject(sheets);
                }
                if (workBook != null)
                {
                    Marshal.ReleaseComObject(workBook);
                }
                if (workBooks != null)
                {
                    Marshal.ReleaseComObject(workBooks);
                }
                if (excelApp != null)
                {
                    Marshal.ReleaseComObject(excelApp);
                }
            }
        }

        /// <summary>
        /// ユーザグループ定義ファイルパス削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserGroupFilePath_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the whole path in one keystroke instead of removing one
            // character.
            if (e.KeyCode == Keys.Delete
                || e.KeyCode == Keys.Back)
            {
                if (txtUserGroupFilePath.Text != "")
                {
                    txtUserGroupFilePath.Text = "";
                }
            }
        }
        #endregion

        #region フォーム破棄 
        /// <summary>
        /// フォーム破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
