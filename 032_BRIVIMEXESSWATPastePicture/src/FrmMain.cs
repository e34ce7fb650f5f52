/*
 * Lets the user list image files in a grid, each with a layer, height, width, aspect-ratio lock
 * and angle, and paste every checked image into the active SolidWorks drawing at each sketch point
 * on that image's layer. The grid can also be saved to and loaded from a Shift-JIS CSV file, and
 * the drawing can be exported as a TIFF. Pasting validates the grid, collects every sketch point
 * of every view into ListViewSketchInfo, and copies the checked rows into rPastePictureInfoList.
 * It then inserts one picture per matching point and records each one in rDeletePictureList so the
 * Undo button can remove them. With the option box checked, the distinct layers go into
 * rOptionInfoList, and callDotPoint walks them in order. For the first layer with no point it
 * opens a DotPoint form, and pasting resumes through FrmDotPointDecision. The constructor requires
 * the active document to be a drawing, and the form closes itself when that drawing is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PastePicture.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
namespace BRIVIMEX.ES.SWAT.PastePicture
{
    /// <summary>
    /// 画像貼り付けメインフォームクラス
    /// </summary>
    public partial class FrmMain : Form
    {
        #region "定数定義"

        /// <summary>
        /// CSVの「TRUE」を表す文字列
        /// </summary>
        private const string CSTR_CSV_TRUE = "Yes";

        /// <summary>
        /// CSVの「FALSE」を表す文字列
        /// </summary>
        private const string CSTR_CSV_FALSE = "No";

        /// <summary>
        /// 拡張子「.csv」ファイル
        /// </summary>
        private const string EXTENSION_CSV = "csv";

        /// <summary>
        /// 拡張子「.tif」ファイル
        /// </summary>
        private const string EXTENSION_TIF = "tif";

        /// <summary>
        /// 貼り付け可能な画像ファイル拡張子配列
        /// </summary>
        private string[] EXTENSIONS_IMAGE;
        #endregion

        #region "列挙型定義"

        /// <summary>
        /// ファイルの種類の列挙
        /// </summary>
        private enum enmFileType
        {
            /// <summary>
            /// CSVファイル
            /// </summary>
            TYPE_CSV,

            /// <summary>
            /// 画像形式のデータファイル
            /// </summary>
            TYPE_IMAGE
        }
        #endregion

        #region "構造体定義"
        /// <summary>
        /// rPastePictureInfoListで使用する構造体
        /// </summary>
        public struct PastePictureInfo
        {
            /// <summary>
            /// 選択したファイル名
            /// パスは分離済み
            /// </summary>
            public string fileName;

            /// <summary>
            /// 選択したフォルダのパス
            /// </summary>
            public string folderName;

            /// <summary>
            /// 選択したレイヤー名
            /// </summary>
            public string Layer;

            /// <summary>
            /// 高さ
            /// </summary>
            public double LengthSize;

            /// <summary>
            /// 幅
            /// </summary>
            public double WidthSize;

            /// <summary>
            /// アスペクト比の有無
            /// </summary>
            public bool AspectRatio;

            /// <summary>
            /// 回転角度
            /// </summary>
            public double RotateAngle;
        }
        /// <summary>
        /// rOptionInfoListで使用する構造体
        /// </summary>
        public struct OptionInfo
        {
            /// <summary>
            /// 選択したレイヤー名
            /// </summary>
            public string layerName;
            /// <summary>
            /// 選択したファイル名
            /// パスは分離済み
            /// </summary>
            public string fileName;
        }
        /// <summary>
        /// 点追加でしか使用しない構造体
        /// </summary>
        public struct StructViewSketchInfo
        {
            /// <summary>
            /// View that owns the point; PastePictureToDraw reads its Position and ScaleRatio to
            /// place the picture, and callDotPoint reads its sketch.
            /// </summary>
            public SolidWorks.Interop.sldworks.View swView;
            /// <summary>
            /// Point whose Layer decides which rows paste here, and whose X and Y become the
            /// picture origin.
            /// </summary>
            public SolidWorks.Interop.sldworks.SketchPoint swSKPoint;
        }
        /// <summary>
        /// 取消操作で使用する構造体
        /// </summary>
        public struct DeleteSketchPictureInfo
        {
            /// <summary>
            /// Picture inserted by PastePictureToDraw; DeleteImage selects its feature by name to
            /// remove it.
            /// </summary>
            public SolidWorks.Interop.sldworks.SketchPicture swSketchPicture;
            /// <summary>
            /// Ratio of the view's ScaleRatio second element over its first, taken when the picture
            /// was inserted.
            /// </summary>
            public double swScale;
        }
        #endregion

        /// ******************************************
        ///  フィールド
        /// ******************************************

        #region "フィールド"

        /// <summary>
        /// ソリッドワークス アプリケーションオブジェクト
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>
        /// Active document; several methods re-read it from swApp.ActiveDoc before use, so it
        /// follows whichever document is active at that moment.
        /// </summary>
        private SolidWorks.Interop.sldworks.ModelDoc2 swDoc;
        /// <summary>
        /// Same document as a DrawingDoc; the cast in the constructor requires the active document
        /// to be a drawing.
        /// </summary>
        private SolidWorks.Interop.sldworks.DrawingDoc swDDoc;
        /// <summary>
        /// One entry per sketch point per view, rebuilt from scratch by GetViewSketchPoint before
        /// each paste.
        /// </summary>
        private List<StructViewSketchInfo> ListViewSketchInfo;
        /// <summary>
        /// Checked rows converted to numbers; GetGridInfo only appends, so PastePictureToDraw and
        /// LayerDisplayControll clear it before refilling.
        /// </summary>
        private List<PastePictureInfo> rPastePictureInfoList;
        /// <summary>
        /// Pictures pasted since the last undo; it grows across repeated pastes until DeleteImage
        /// clears it.
        /// </summary>
        private List<DeleteSketchPictureInfo> rDeletePictureList;
        /// <summary>
        /// One entry per distinct layer among the checked rows, in first-seen order; callDotPoint
        /// indexes into it by position.
        /// </summary>
        private List<OptionInfo> rOptionInfoList;
        #endregion

        /// <summary>
        /// コンポーネントデザイナ変数
        /// </summary>
        private IContainer components = null;

        /// ******************************************
        ///  プロパティ
        /// ******************************************

        #region "プロパティ"
        /// <summary>
        /// オプション情報プロパティ
        /// </summary>
        public List<OptionInfo> OptionInfoList
        {
            // Returns the live list, not a copy, so changes made through it affect callDotPoint.
            get { return rOptionInfoList; }
            // Replacing the list changes what callDotPoint and later pastes iterate over.
            set { rOptionInfoList = value; }
        }
        #endregion

        /// ******************************************
        ///  イベント
        /// ******************************************

        #region "イベント"
        /// <summary>
        ///  コマンド終了イベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        /// ******************************************
        ///  コンストラクタ
        /// ******************************************

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">ソリッドワークス アプリケーションオブジェクト</param>
        public FrmMain(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            // Controls must exist before any field or handler below touches the grid.
            InitializeComponent();

            // The application object is kept for the form's lifetime; every later document lookup
            // goes through it.
            swApp = _swApp;
            // The document active when the form opens; the DestroyNotify subscription below is
            // tied to this drawing.
            swDoc = (ModelDoc2)swApp.ActiveDoc;
            // Throws if the active document is a part or assembly, so the form cannot open on one.
            swDDoc = (DrawingDoc)swDoc;
            // 図面を閉じたらフォームも閉じる
            swDDoc.DestroyNotify += swDraw_DestroyNotify;

            // Lists are created here because the click handlers assume they exist and only clear
            // or append to them.
            ListViewSketchInfo = new List<StructViewSketchInfo>();
            rPastePictureInfoList = new List<PastePictureInfo>();
            rDeletePictureList = new List<DeleteSketchPictureInfo>();
            rOptionInfoList = new List<OptionInfo>();

            // Order here sets the order of the dialog filter and of the regex alternation built by
            // GetImagesExtentions.
            EXTENSIONS_IMAGE = new string[] { "bmp", "gif", "jpg", "jpeg", "png", "tif", "tiff" };
        }
        #endregion

        /// ******************************************
        ///  イベントハンドラ
        /// ******************************************
        #region "イベントハンドラ"
        /// <summary>
        ///  画像貼り付けフォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            // Keeps the form above the SolidWorks window while the user works in the drawing.
            this.TopMost = true;

            // Layer combo items must be filled before rows are edited or loaded, or the layer
            // cells have no choices.
            this.CreateLayerComboList();

            // Row 0 is the new-row placeholder at load; it gets the unchecked, aspect-locked,
            // 0-degree defaults.
            this.SetNewRowValue(0);
        }

        /// <summary>
        ///  画像貼り付けフォームクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching stops the drawing from calling Close on a form that is already closed.
            swDDoc.DestroyNotify -= swDraw_DestroyNotify;

            // Tells the listener that the command has ended, whichever way the form was closed.
            this.OnCommandFinished(e);
        }
        #endregion

        #region "関数定義"

        /// <summary>
        /// OnCommandFinished項目
        /// </summary>
        /// <param name="e"></param>
        protected void OnCommandFinished(System.EventArgs e)
        {
            // The event is null when no one subscribed, so invoking it directly would throw.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }

        /// <summary>
        /// 印刷削除時の対応関数
        /// </summary>
        /// <returns></returns>
        private int swDraw_DestroyNotify()
        {
            // Closing here runs FrmMain_FormClosed, which unsubscribes and raises CommandFinished.
            this.Close();
            // Zero is returned to SolidWorks as the notification result.
            return 0;
        }
        #endregion

        #region "ボタンクリックイベント処理"

        /// <summary>
        /// [全て選択]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelAll_Click(object sender, System.EventArgs e)
        {
            // Commits any cell being edited so its pending value does not overwrite the check set
            // below.
            this.dgvMain.EndEdit();
            // Layout is suspended during the bulk change and resumed in finally even if a cell
            // throws.
            this.dgvMain.SuspendLayout();

            try
            {
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    // Every row is set, including the new-row placeholder.
                    row.Cells[this.colCheck.Index].Value = true;
                }
            }
            catch (Exception ex)
            {
                // The resource message is followed by the exception text on a new line.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_002 + "\r\n" + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// [全て解除]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnselAll_Click(object sender, System.EventArgs e)
        {
            // Commits a pending edit so it cannot restore a check after the loop clears it.
            this.dgvMain.EndEdit();

            this.dgvMain.SuspendLayout();

            try
            {
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    // Every row is cleared, including the placeholder, which keeps check values
                    // non-null for later bool casts.
                    row.Cells[this.colCheck.Index].Value = false;
                }
            }
            catch (Exception ex)
            {
                // Error text pairs the resource message with the exception message.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_003 + "\r\n" + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// [削除]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Checked rows are gathered first because removing rows inside a foreach over Rows
            // would change the collection being enumerated.
            List<DataGridViewRow> rowList = new List<DataGridViewRow>();

            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                #region チェック入力した図面名検索
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    // The placeholder row cannot be removed, so it is never collected.
                    if (row.IsNewRow == true)
                    {
                        continue;
                    }

                    // The null test comes first because an unset check cell holds null and the
                    // bool cast would throw.
                    if (row.Cells[this.colCheck.Index].Value != null && (bool)row.Cells[this.colCheck.Index].Value == true)
                    {
                        rowList.Add(row);
                    }
                }
                #endregion

                #region メッセージ表示
                // Deletion happens only after the user confirms; choosing No leaves every row in
                // place.
                if (rowList.Count != 0)
                {
                    if (Message.ShowYesNoMessage(PastePicture.DLL_NAME, Resources.MSG_004) == DialogResult.Yes)
                    {
                        foreach (DataGridViewRow row in rowList)
                        {
                            this.dgvMain.Rows.Remove(row);
                        }
                    }
                }
                else
                {
                    // A count of one means only the placeholder is left, so an empty grid gets no
                    // "nothing selected" warning.
                    if (this.dgvMain.Rows.Count != 1)
                    {
                        Message.ShowWarningMessage(PastePicture.DLL_NAME, Resources.MSG_005);
                    }
                }
                #endregion

                #region MessageBox.Show表示後のチェック解除処理
                // Clears all checks after the dialog, whether the user confirmed, declined or was
                // only warned.
                this.btnUnselAll_Click(null, null);
                #endregion
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_006 + "\r\n" + ex.Message);
            }
            finally
            {
                // The list holds row references only and is emptied whether or not an error
                // occurred.
                rowList.Clear();
                this.dgvMain.ResumeLayout();
            }
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            // Makes visible the layers named by the checked rows.
            LayerDisplayControll(true);
        }

        private void btnNonDisplay_Click(object sender, EventArgs e)
        {
            // Hides the layers named by the checked rows.
            LayerDisplayControll(false);
        }

        /// <summary>
        /// [閉じる]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Goes through the normal close path, so FormClosed unsubscribes and raises
            // CommandFinished.
            this.Close();
        }

        /// <summary>
        /// [画像読込み]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadImage_Click(object sender, System.EventArgs e)
        {
            string filePath = string.Empty;

            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // Empty when the dialog is cancelled or any selected file fails validation, so
                // nothing is added in either case.
                List<string> pathList = this.GetOpenFilePath(enmFileType.TYPE_IMAGE);

                if (pathList.Count.Equals(0))
                {
                    return;
                }

                foreach (string strPathFile in pathList)
                {
                    // Name and directory are split here so the grid stores them in separate
                    // columns.
                    FileInfo fileInfo = new FileInfo(strPathFile);

                    // Loading the bitmap is the only way its pixel size is read; an unreadable
                    // file throws and skips the rest, while earlier files stay added.
                    Bitmap bmpImg = new Bitmap(strPathFile);

                    // Add inserts before the placeholder and raises RowsAdded, which applies the
                    // default check, aspect and angle values.
                    this.dgvMain.Rows.Add();
                    // The new row is second to last because the placeholder stays last; with two
                    // data rows, the count becomes four and the new row is index 2.
                    DataGridViewRow newRow = this.dgvMain.Rows[this.dgvMain.Rows.Count - 2];

                    newRow.Cells[this.colFileName.Index].Value = fileInfo.Name;
                    newRow.Cells[this.colFolderPath.Index].Value = fileInfo.DirectoryName;

                    // Pixel dimensions become the initial height and width, later divided by 1000
                    // when pasting.
                    newRow.Cells[this.colHeight.Index].Value = bmpImg.Height.ToString();
                    newRow.Cells[this.colWidth.Index].Value = bmpImg.Width.ToString();
                    // The Back columns hold the baseline size that aspect-ratio edits scale from.
                    newRow.Cells[this.colHeightBack.Index].Value = bmpImg.Height.ToString();
                    newRow.Cells[this.colWidthBack.Index].Value = bmpImg.Width.ToString();

                    // Disposing releases the file handle the Bitmap keeps open.
                    bmpImg.Dispose();
                }
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_007 + "\r\n" + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }



        /// <summary>
        /// [読込み]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadList_Click(object sender, System.EventArgs e)
        {
            string filePath = string.Empty;

            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // Multiselect is off for CSV, so a valid choice yields exactly one path.
                List<string> pathList = this.GetOpenFilePath(enmFileType.TYPE_CSV);

                // Returning inside try still runs finally, and the grid is left untouched when the
                // dialog is cancelled.
                if (pathList.Count.Equals(0) || pathList.Count > 1)
                {
                    return;
                }
                filePath = pathList[0];
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_008 + "\r\n" + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
            // Existing rows are dropped before loading, since GetFileInfo writes to rows by
            // position starting at zero.
            this.GridInitialize();


            string selectFile = filePath;
            // Shows the wait cursor while the file is read and the rows are built.
            Cursor.Current = Cursors.WaitCursor;

            // On failure GetFileInfo has already shown its own message.
            if (this.GetFileInfo(selectFile) == false) return;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// [保存]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveList_Click(object sender, System.EventArgs e)
        {
            string filePath = string.Empty;

            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // False checks every data row, checked or not, and marks bad cells red before
                // anything is written.
                if (!this.ValidateGridData(false))
                {
                    return;
                }

                // False covers both cancel and a rejected path or extension; the dialog has
                // already explained a rejection.
                if (!this.GetSaveFilePath(enmFileType.TYPE_CSV, out filePath))
                {
                    return;
                }

                // Writes the CSV and shows the success message itself.
                this.ExportCSV(filePath);
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_009 + "\r\n" + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }
        #endregion

        /// <summary>
        /// [貼り付け]ボタン押下処理
        /// 書き出し用のメソッドと引数の参照先を作成し、
        /// 点の選択を繋ぎで実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaste_Click(object sender, System.EventArgs e)
        {
            #region 変数宣言
            string sFileName = "";
            string sLayerName = "";
            #endregion 変数宣言

            #region 前処理判定
            // Requires at least one checked row and valid values in every checked row; invalid
            // cells are turned red.
            if (!this.ValidateGridData(true))
            {
                return;
            }
            #endregion 前処理判定

            #region 各ビューごとにスケッチポイント配列を格納させる
            // Sketch points are collected before the option check because callDotPoint scans
            // ListViewSketchInfo for each layer.
            this.GetViewSketchPoint();
            #endregion 各ビューごとにスケッチポイント配列を格納させる

            #region [オプション]の有無による処理分岐
            if (this.chkOption.Checked)
            {
                // callDotPoint starts checking from the first layer in rOptionInfoList.
                int iCnt = 0;
                int iOCnt = 0;
                bool checkFlag = false;
                OptionInfo OIstruct = new OptionInfo();//構造体の定義
                // Fills rPastePictureInfoList from the checked rows so their layers can be
                // deduplicated below.
                this.GetGridInfo();

                #region 構造体の初期化処理
                // Layers from an earlier paste are discarded so only the current rows are checked.
                if (rOptionInfoList.Count > 0)
                {
                    rOptionInfoList.Clear();
                }
                #endregion

                #region 構造体へのデータ格納処理
                // Builds the distinct layer list in first-seen order; rows with layers A, B, A
                // give two entries, A with the first file and B with the second.
                for (int i = 0; i < rPastePictureInfoList.Count; i++)
                {
                    checkFlag = false;
                    PastePictureInfo PPLstruct = rPastePictureInfoList[i];

                    sFileName = PPLstruct.fileName;
                    sLayerName = PPLstruct.Layer;

                    // The first row is always added, since there is nothing to compare it against
                    // yet.
                    if (iOCnt == 0)
                    {
                        OIstruct.layerName = sLayerName;
                        OIstruct.fileName = sFileName;
                        rOptionInfoList.Add(OIstruct);
                        iOCnt = rOptionInfoList.Count;
                    }
                    else
                    {
                        #region 同じレイヤー名かを判定する処理
                        // A linear search is enough because the list holds one entry per distinct
                        // layer.
                        for (int j = 0; j < iOCnt; j++)
                        {
                            if (rOptionInfoList[j].layerName == sLayerName)
                            {
                                checkFlag = true;
                                break;
                            }
                        }
                        #endregion

                        #region レイヤー格納処理
                        // Only the first row of each layer is stored, so its fileName is the file
                        // of that first row.
                        if (!checkFlag)
                        {
                            OIstruct.layerName = sLayerName;
                            OIstruct.fileName = sFileName;
                            rOptionInfoList.Add(OIstruct);
                            iOCnt = rOptionInfoList.Count;//構造体カウント
                        }
                        #endregion
                    }
                }
                #endregion

                // True only when every layer already has a point; otherwise a DotPoint form is
                // open and pasting resumes later through FrmDotPointDecision.
                if (this.callDotPoint(iCnt) == true)
                {
                    this.PastePictureToDraw();                    
                }
                    
            }
            else
            {
                // Without the option, rows whose layer has no point are simply not pasted
                // anywhere.
                this.PastePictureToDraw();
            }
            #endregion

            // Undo becomes available after every paste attempt, including one deferred to the
            // DotPoint form.
            this.btnUndo.Enabled = true;
        }

        /// <summary>
        /// [取り消し]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removes every picture recorded since the last undo.
                this.DeleteImage();
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_010 + "\r\n" + ex.Message);
            }
            finally
            {
                // Disabled even after an error, because DeleteImage clears the recorded list
                // either way.
                this.btnUndo.Enabled = false;
            }
        }

        /// <summary>
        /// [Tiff出力]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportTiff_Click(object sender, System.EventArgs e)
        {
            string path = string.Empty;
            int errors = 0;
            int warnings = 0;

            try
            {
                // Re-reads the active document so the export uses the drawing currently in front.
                swDoc = (ModelDoc2)swApp.ActiveDoc;
                // The TIFF path must end in .tif or the dialog helper rejects it.
                if (this.GetSaveFilePath(enmFileType.TYPE_IMAGE, out path) == false)
                {
                    return;
                }

                // The tif extension decides the output format; the Silent option suppresses
                // SolidWorks dialogs during the save.
                swDoc.SaveAs4(path, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errors, ref warnings);

                Message.ShowOKMessage(PastePicture.DLL_NAME, Resources.MSG_011);
            }
            catch
            {
                // Any failure, including a COM error, shows only the resource message without
                // details.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_012);
            }
        }

        /// <summary>
        /// 行変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Applies defaults to the added row, so both rows added in code and rows typed by the
            // user start with the same values.
            this.SetNewRowValue(e.RowIndex);
        }

        /// <summary>
        /// セルの編集後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewColumn column = this.dgvMain.Columns[e.ColumnIndex];
                DataGridViewRow row = this.dgvMain.Rows[e.RowIndex];

                // Height and width are only recomputed while the row's aspect-ratio box is on.
                if (Convert.ToBoolean(row.Cells[this.colAspectRatio.Index].Value) == true)
                {

                    // A height edit recomputes width from the baseline ratio.
                    if (column.Name.Equals(this.colHeight.Name))
                    {
                        this.AspectRatioConvertHorizon(row);
                    }
                    else if (column.Name.Equals(this.colWidth.Name))
                    {
                        // A width edit recomputes height from the baseline ratio.
                        this.AspectRatioConvertVertical(row);
                    }
                }

                // Changing the aspect box re-bases the baseline to the current size, so later
                // edits keep that shape.
                if (column.Name.Equals(this.colAspectRatio.Name))
                {
                    this.ModifySizeBack(row);
                }

                // The angle is cut to three decimals after each edit.
                if (column.Name.Equals(this.colAngle.Name))
                {
                    this.ReviseAngle(row);
                }
            }
            catch
            {
                // Any failure in these conversions shows a single generic message and leaves the
                // cell as the user entered it.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_013);
            }
        }
        #region "関数定義"

        /// <summary>
        /// レイヤー一覧コンボボックス作成
        /// </summary>
        private void CreateLayerComboList()
        {
            // Items are set on the column, so every row's combo offers the same layer list.
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)this.dgvMain.Columns[this.colLayer.Index];
            column.Items.Clear();

            // The blank first item lets a row choose no layer, matching the empty string
            // ValidateGridData puts in null layer cells.
            column.Items.Add(string.Empty);
             // The layer list comes back as an object array, or null when the cast fails or there
             // is nothing to list.
             object[] objLayerNameList =  ((LayerMgr)((ModelDoc2)((ISldWorks)this.swApp).ActiveDoc).GetLayerManager()).GetLayerList() as Object[];

            // Without this check, AddRange would receive null when no layers are returned.
            if (objLayerNameList != null)
            {
                column.Items.AddRange(objLayerNameList);
            }
        }

        /// <summary>
        /// ファイル名取得
        /// </summary>
        /// <param name="eintType">ファイルタイプ</param>
        /// <returns>選択ファイルパス</returns>
        private List<string> GetOpenFilePath(enmFileType eintType)
        {
            string strFilter = string.Empty;
            string filter1 = string.Empty;
            string checkPatern = string.Empty;

            List<string> pathList = new List<string>();

            // A new dialog replaces the designer's instance on each call, so no earlier selection
            // or filter carries over.
            this.ofdMain = new OpenFileDialog();

            // ファイルタイプ別フィルター作成
            switch (eintType)
            {
                case enmFileType.TYPE_CSV:
                    // CSV filter "*.csv" with pattern "\.csv"; single selection only.
                    strFilter = "*." + EXTENSION_CSV;
                    filter1 = Resources.ofdMain_filter1 + "(" + strFilter + ")";
                    checkPatern = @"\." + EXTENSION_CSV;
                    this.ofdMain.Multiselect = false;
                    break;
                case enmFileType.TYPE_IMAGE:
                    // The filter form is "*.bmp;*.gif;...", and the pattern becomes
                    // "\.(bmp|gif|jpg|jpeg|png|tif|tiff)".
                    strFilter = this.GetImagesExtentions(true);
                    filter1 = Resources.ofdMain_filter2 + "(" + strFilter + ")";
                    checkPatern = @"\.(" + this.GetImagesExtentions(false) + ")";
                    this.ofdMain.Multiselect = true;
                    break;
                default :
                    break;
            }

            // 画面の初期化
            this.ofdMain.FileName = string.Empty;
            // Each call starts on the desktop, and RestoreDirectory puts the process's current
            // directory back afterwards.
            this.ofdMain.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.ofdMain.RestoreDirectory = true;
            this.ofdMain.Title = Resources.ofdMain_title1;
            // Filter text has the form "description|pattern", as the file dialog requires.
            this.ofdMain.Filter = filter1 + "|" + strFilter;

            // ダイアログ表示
            if (DialogResult.OK == this.ofdMain.ShowDialog())
            {
                // FileNames holds every chosen file, or one when Multiselect is off.
                pathList = new List<string>(this.ofdMain.FileNames);

                foreach (string file in pathList)
                {
                    // ファイルパスの入力チェック
                    if (!InputCheck.InputCheckText(InputCheck.CheckTextType.Path, Path.GetDirectoryName(file)) ||
                        !InputCheck.InputCheckText(InputCheck.CheckTextType.FileName, Path.GetFileName(file)))
                    {
                        Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_014);
                        // A single bad file rejects the whole selection by returning an empty
                        // list.
                        return new List<string>();
                    }
                    // Lowercasing first lets ".PNG" match the lowercase pattern.
                    if(!Regex.Match(Path.GetExtension(file).ToLower(), checkPatern).Success)
                    {
                        Message.ShowErrorMessage(PastePicture.DLL_NAME, string.Format(Resources.MSG_015, filter1));
                        return new List<string>();
                    }
                }
            }

            // Stays empty when the dialog was cancelled.
            return pathList;
        }

        /// <summary>
        /// 画像ファイル拡張子文字列を取得します。
        /// </summary>
        /// <param name="isFilter">フィルター形式で取得する場合はtrue、拡張子のみならfalseを指定</param>
        /// <returns>拡張子文字列</returns>
        private string GetImagesExtentions(bool isFilter)
        {
            StringBuilder extensionsFilter = new StringBuilder();
            // Without the filter form, the pipe separator makes a regex alternation.
            string separator = "|";

            if (isFilter)
            {
                // In filter form each extension is joined as ";*.ext".
                separator = ";*.";
            }

            for (int i = 0; i < this.EXTENSIONS_IMAGE.Length; i++)
            {
                // The separator is skipped before the first item; in filter form the first item
                // gets "*." instead.
                if (extensionsFilter.Length.Equals(0))
                {
                    if (isFilter)
                    {
                        extensionsFilter.Append("*.");
                    }
                }
                else
                {
                    extensionsFilter.Append(separator);
                }

                // Traced: true gives "*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff", and false
                // gives "bmp|gif|jpg|jpeg|png|tif|tiff".
                extensionsFilter.Append(this.EXTENSIONS_IMAGE[i]);
            }

            return extensionsFilter.ToString();

        }

        /// <summary>
        /// 指定したファイルタイプの保存ファイル選択画面を表示し、選択したパスを返します。
        /// </summary>
        /// <param name="eintType">ファイルタイプ</param>
        /// <param name="strPath">選択した保存先のパスを格納するパラメータ</param>
        /// <returns>結果：キャンセル/OK</returns>
        private bool GetSaveFilePath(enmFileType eintType, out string strPath)
        {
            // Stays false on cancel or on any rejected path, and strPath then stays empty.
            bool retFlag = false;
            strPath = string.Empty;

            string strFilter = string.Empty;
            string filter1 = string.Empty;
            string checkPatern = string.Empty;

            switch (eintType)
            {
                case enmFileType.TYPE_CSV:
                    strFilter = "*." + EXTENSION_CSV;
                    filter1 = Resources.ofdMain_filter1 + "(" + strFilter + ")";
                    checkPatern = @"\." + EXTENSION_CSV;
                    break;

                case enmFileType.TYPE_IMAGE:
                    // Image saves are limited to .tif, the format used by the TIFF export.
                    strFilter = "*." + EXTENSION_TIF;
                    filter1 = Resources.ofdMain_filter2 + "(" + strFilter + ")";
                    checkPatern = @"\." + EXTENSION_TIF;
                    break;
                default :
                    break;
            }

            this.sfdMain = new SaveFileDialog();
            this.sfdMain.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.sfdMain.Filter = filter1 + "|" + strFilter;
            this.sfdMain.Title = Resources.ofdMain_title2;
            this.sfdMain.RestoreDirectory = true;
            // The dialog asks before overwriting an existing file.
            this.sfdMain.OverwritePrompt = true;

            if (DialogResult.OK == this.sfdMain.ShowDialog())
            {
                // Same folder and name checks as GetOpenFilePath, applied to the single chosen
                // path.
                if (!InputCheck.InputCheckText(InputCheck.CheckTextType.Path, Path.GetDirectoryName(this.sfdMain.FileName)) ||
                    !InputCheck.InputCheckText(InputCheck.CheckTextType.FileName, Path.GetFileName(this.sfdMain.FileName)))
                {
                    Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_014);
                    return retFlag;
                }
                // The extension must match the type's pattern even though the filter already
                // suggests it.
                if (!Regex.Match(Path.GetExtension(this.sfdMain.FileName).ToLower(), checkPatern).Success)
                {
                    Message.ShowErrorMessage(PastePicture.DLL_NAME, string.Format(Resources.MSG_015, filter1));
                    return retFlag;
                }
                // The path is only returned once both checks pass.
                strPath = this.sfdMain.FileName;
                retFlag = true;
            }
            return retFlag;
        }

        /// <summary>
        /// グリッド新規行追加時の初期化処理
        /// </summary>
        /// <param name="intRowIndex">行番号</param>
        private void SetNewRowValue(int intRowIndex)
        {
            //チェック
            this.dgvMain.Rows[intRowIndex].Cells[this.colCheck.Index].Value = false;
            //アスペクト比
            this.dgvMain.Rows[intRowIndex].Cells[this.colAspectRatio.Index].Value = true;
            //角度
            this.dgvMain.Rows[intRowIndex].Cells[this.colAngle.Index].Value = "0";
        }

        /// <summary>
        /// グリッドビューの内容を確認する。
        /// </summary>
        /// <param name="doNeedSelectCheck">ビュー内に選択されている行がいるかどうかの判定要求</param>
        /// <returns>結果</returns>
        private bool ValidateGridData(bool doNeedSelectCheck)
        {
            //1行でも選んでいるか
            bool flag1 = false;
            //入力チェック
            bool flag2 = false;
            // flag3 marks a bad height or width; flag4 marks a bad angle.
            bool flag3 = false;
            bool flag4 = false;
            //エラーメッセージ
            StringBuilder warningMessage = new StringBuilder();

            //行が１つ（もしくは無かったら警告
            if (this.dgvMain.Rows.Count <= 1)
            {
                // A count of one means only the placeholder row, so there is nothing to save or
                // paste.
                Message.ShowWarningMessage(PastePicture.DLL_NAME, Resources.MSG_016);
                return false;
            }

            if (doNeedSelectCheck == true)
            {
                // Scans all rows for any check; the placeholder's check is false from
                // SetNewRowValue.
                for (int row = 0; row < this.dgvMain.Rows.Count; row++)
                {
                    if ((this.dgvMain.Rows[row].Cells[this.colCheck.Index].Value != null) && (bool)this.dgvMain.Rows[row].Cells[this.colCheck.Index].Value == true)
                    {
                        flag1 = true;
                        break;
                    }
                }
                if (!flag1)
                {
                    Message.ShowWarningMessage(PastePicture.DLL_NAME, Resources.MSG_005);
                    return false;
                }
            }

            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (row.IsNewRow == true)
                {
                    continue;
                }

                // When selection matters, unchecked rows are neither validated nor recolored.
                if (doNeedSelectCheck == true && (row.Cells[this.colCheck.Index].Value == null || (bool)row.Cells[this.colCheck.Index].Value == false))
                {
                    continue;
                }

                // Every row is checked before reporting, so all bad cells are colored red in one
                // pass.
                if (this.CheckImageCell(row.Cells[this.colFileName.Index], row.Cells[this.colFolderPath.Index]) == false)
                {
                    flag2 = true;
                }
                // A null layer becomes an empty string so the later string cast and layer
                // comparisons have a value to work with.
                if (row.Cells[this.colLayer.Index].Value == null)
                {
                    row.Cells[this.colLayer.Index].Value = string.Empty;
                }
                // Height and width must be numbers from 0 to 500000 inclusive.
                if (this.CheckNumricCell(row.Cells[this.colHeight.Index], 0, 500000) == false)
                {
                    flag3 = true;
                }
                if (this.CheckNumricCell(row.Cells[this.colWidth.Index], 0, 500000) == false)
                {
                    flag3 = true;
                }
                // Angle must be a number from -360 to 360 inclusive.
                if (this.CheckNumricCell(row.Cells[this.colAngle.Index], -360, 360) == false)
                {
                    flag4 = true;
                }
            }

            // Messages are joined with blank lines, so one warning lists every kind of error
            // found.
            if (flag2)
            {
                warningMessage.Append(Resources.MSG_017);
            }
            if (flag3)
            {
                if (warningMessage.Length > 0)
                {
                    warningMessage.Append("\r\n\r\n");
                }
                warningMessage.Append(Resources.MSG_018);
            }
            if (flag4)
            {
                if (warningMessage.Length > 0)
                {
                    warningMessage.Append("\r\n\r\n");
                }
                warningMessage.Append(Resources.MSG_019);
            }

            if (warningMessage.Length > 0)
            {
                Message.ShowWarningMessage(PastePicture.DLL_NAME, warningMessage.ToString());
                return false;
            }

            // Reached only when every validated row passed all checks.
            return true;
        }

        /// <summary>
        /// CSVにデータグリッドビューの内容を出力する。
        /// </summary>
        /// <param name="strPath">CSVの保存先パス</param>
        private void ExportCSV(string strPath)
        {

            List<string> rowValueList = new List<string>();

            StringBuilder csvString = new StringBuilder();

            //ヘッダをセットする
            foreach (DataGridViewColumn column in this.dgvMain.Columns)
            {
                // Column 0 is the check column, so it is left out of both the header and the data.
                if (column.Index > 0)
                {
                    rowValueList.Add(column.HeaderText);
                }
            }
            // The header uses the display texts of the remaining nine columns, in grid order.
            csvString.AppendLine(string.Join(",", rowValueList.ToArray()));

            //データを書き込む
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                // The placeholder row has no data and is never written.
                if (row.IsNewRow == true)
                {
                    continue;
                }
                rowValueList.Clear();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // The check state is not saved, so loaded rows start unchecked.
                    if (cell.ColumnIndex.Equals(0))
                    {
                        continue;
                    }
                    // Checkbox cells are written as Yes or No; a null cell counts as No.
                    if (this.dgvMain.Columns[cell.ColumnIndex].GetType().Equals(typeof(DataGridViewCheckBoxColumn)))
                    {
                        if (cell.Value == null || (bool)cell.Value == false)
                        {
                            rowValueList.Add(CSTR_CSV_FALSE);
                        }
                        else
                        {
                            rowValueList.Add(CSTR_CSV_TRUE);
                        }
                    }
                    else
                    {
                        if (cell.Value == null)
                        {
                            rowValueList.Add(string.Empty);
                        }
                        else
                        {
                            // Other values are written as their text; a null cell becomes an empty
                            // field.
                            rowValueList.Add(cell.Value.ToString());
                        }

                    }
                }
                csvString.AppendLine(string.Join(",", rowValueList.ToArray()));
            }

            // CSVファイルのData作成
            File.WriteAllText(strPath, csvString.ToString(), Encoding.GetEncoding("shift_jis"));

            //保存成功のメッセージ
            Message.ShowOKMessage(PastePicture.DLL_NAME, Resources.MSG_020);
        }

        /// <summary>
        /// 指定ファイルのデータを取得し、データグリッドビューにセットする。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        private bool GetFileInfo(string fileName)
        {
            string sFileName = string.Empty;
            string sFolderPath = string.Empty;
            string sLayerName = string.Empty;
            string sHeight = string.Empty;
            string sWidth = string.Empty;
            string sAspectRatio = string.Empty;
            string sAngle = string.Empty;

            //ファイル有無チェック
            if (File.Exists(fileName) == false)
            {
                // A missing file is reported with its path inserted into the message.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, string.Format(Resources.MSG_021, fileName));
                return false;
            }

            Encoding enc = Encoding.GetEncoding("shift_jis");
            string[] csvData = null;

            try
            {
                // Shift-JIS here matches what ExportCSV writes.
                csvData = File.ReadAllLines(fileName, enc);
            }
            catch (Exception ex)
            {
                Message.ShowWarningMessage(PastePicture.DLL_NAME, ex.Message.ToString());
                return false;
            }


            //選択したＣＳＶファイルの文字列データを配列に格納する。
            int n = 0;
            foreach (string csvRow in csvData)
            {
                // Fields are split on plain commas.
                string[] splitedCsv = csvRow.Split(',');

                // Missing trailing fields become empty strings; only the first seven fields are
                // read, and the Back columns are rebuilt from height and width.
                sFileName    = splitedCsv.Length - 1 >= 0 ? splitedCsv[0] : string.Empty;
                sFolderPath  = splitedCsv.Length - 1 >= 1 ? splitedCsv[1] : string.Empty;
                sLayerName   = splitedCsv.Length - 1 >= 2 ? splitedCsv[2] : string.Empty;
                sHeight      = splitedCsv.Length - 1 >= 3 ? splitedCsv[3] : string.Empty;
                sWidth       = splitedCsv.Length - 1 >= 4 ? splitedCsv[4] : string.Empty;
                sAspectRatio = splitedCsv.Length - 1 >= 5 ? splitedCsv[5] : string.Empty;
                sAngle       = splitedCsv.Length - 1 >= 6 ? splitedCsv[6] : string.Empty;
                // The first fully empty line ends loading, and any lines after it are ignored.
                if (string.IsNullOrEmpty(sFileName) && string.IsNullOrEmpty(sFolderPath) && string.IsNullOrEmpty(sLayerName)
                    && string.IsNullOrEmpty(sHeight) && string.IsNullOrEmpty(sWidth) && string.IsNullOrEmpty(sAspectRatio)
                    && string.IsNullOrEmpty(sAngle))
                {
                    break;
                }
                
                //1行目以外をデータグリッドビューに貼り付ける
                if (n > 0)
                {
                    this.dgvMain.Rows.Add();
                    this.dgvMain.Rows[n - 1].Cells[this.colFileName.Name].Value = sFileName;
                    this.dgvMain.Rows[n - 1].Cells[this.colFolderPath.Name].Value = sFolderPath;
                    this.dgvMain.Rows[n - 1].Cells[this.colLayer.Name].Value = sLayerName;
                    this.dgvMain.Rows[n - 1].Cells[this.colHeight.Name].Value = sHeight;
                    this.dgvMain.Rows[n - 1].Cells[this.colWidth.Name].Value = sWidth;
                    // Only an exact Yes or No changes the box; any other value keeps the aspect
                    // default set by RowsAdded.
                    if (sAspectRatio == CSTR_CSV_TRUE)
                    {
                        this.dgvMain.Rows[n - 1].Cells[this.colAspectRatio.Index].Value = true;
                    }
                    else if (sAspectRatio == CSTR_CSV_FALSE)
                    {
                        this.dgvMain.Rows[n - 1].Cells[this.colAspectRatio.Index].Value = false;
                    }
                    this.dgvMain.Rows[n - 1].Cells[this.colAngle.Name].Value = sAngle;
                    // The loaded size becomes the aspect-ratio baseline.
                    this.dgvMain.Rows[n - 1].Cells[this.colHeightBack.Name].Value = sHeight;
                    this.dgvMain.Rows[n - 1].Cells[this.colWidthBack.Name].Value = sWidth;
                }
                n++;
            }

            return true;
        }

        /// <summary>
        /// グリッドを呼び出したときの初期化処理
        /// </summary>
        private void GridInitialize()
        {
            // Clearing leaves only the placeholder at row 0, which loses its defaults.
            this.dgvMain.Rows.Clear();
            // Restores the placeholder's defaults after the clear.
            this.SetNewRowValue(0);
        }

        /// <summary>
        /// データグリッド情報を基に画像貼り付けを行う。
        /// </summary>
        private void PastePictureToDraw()
        {
            #region "変数定義"

            //貼り付け情報の文字列
            string sPicPath = "";
            string sLayerName = "";

            //ループ用のカウンター
            int iPPL;

            //座標変換用の倍率
            double dScale = 0;

            // 返り値用フラグ(各貼り付け処理で、画像が配置されないものがあったらfalseを返す。)
            bool returnvalue = true;

            //図面サイズ
            double dSheetSize;

            //エラーの画像情報を格納するリスト
            List<string> errImageList = new List<string>();

            // Re-reads the active document so pictures go into the drawing that is active now.
            swDoc = (ModelDoc2)swApp.ActiveDoc;

            swDDoc = (DrawingDoc)swDoc;

            SolidWorks.Interop.sldworks.LayerMgr layerMgr = ((LayerMgr)(swDoc.GetLayerManager()));


            #endregion "変数定義"

            SketchPicture swSketchPicture = null;

            //リストの初期化処理
            PastePictureInfo PPLstruct = new PastePictureInfo();
            // GetGridInfo appends, so the list is cleared first to avoid pasting rows twice.
            rPastePictureInfoList.Clear();
            DeleteSketchPictureInfo DSPLstruct = new DeleteSketchPictureInfo();

            //データグリッドビューの情報を取得
            this.GetGridInfo();

            // The sheet factor is read once per paste and used for every picture.
            dSheetSize = this.GetSheetScale();

            //viewごとにスケッチポイント配列を格納する
            this.GetViewSketchPoint();



            // Each checked row is pasted once for every point on its layer in any view, so an
            // image can be placed many times or not at all.
            for (iPPL = 0; iPPL < (this.rPastePictureInfoList.Count); iPPL++)
            {

                // Each row starts as a success; a missing file or a failed SetOrigin marks it as
                // an error.
                returnvalue = true;
                //構造体に格納した値を変数に格納する
                PPLstruct = this.rPastePictureInfoList[iPPL];
                sPicPath = PPLstruct.folderName + "\\" + PPLstruct.fileName;

                //ファイルが存在するか
                if (File.Exists(sPicPath) == true)
                {
                    sLayerName = PPLstruct.Layer;

                    // Grid values are treated as millimetres and SolidWorks sizes use metres, so
                    // 250 becomes 0.25.
                    double sheetscaleHeight = PPLstruct.LengthSize / 1000;
                    double sheetscaleWidth = PPLstruct.WidthSize / 1000;

                    foreach (StructViewSketchInfo pSketchInfo in ListViewSketchInfo)
                    {
                        SolidWorks.Interop.sldworks.View view = pSketchInfo.swView;
                        // Position is the view's location on the sheet, used below as the offset
                        // for the point.
                        double[] viewPosition = (double[])view.Position;

                        //スケッチポイントからレイヤー名の取得
                        //レイヤー名が入力しているレイヤー名と一致するか判定
                        if (pSketchInfo.swSKPoint.Layer == sLayerName)
                        {

                            // dScale is the second ratio element over the first, so {1,2} gives 2;
                            // the origin is X*sheet/dScale + viewX*sheet, which with X 0.02, sheet
                            // 1, dScale 2 and view X 0.1 gives 0.11.
                            double[] viewScale = (double[])view.ScaleRatio;
                            dScale = viewScale[1] / viewScale[0];    //縮尺を取得


                            //画像を挿入している間は、スケッチポイントの選択をしないようにする。
                            swDoc.SetPickMode();


                            //画像の挿入
                            swSketchPicture = swDoc.SketchManager.InsertSketchPicture(sPicPath);



                            // A failed insert shows an error and moves on to the next point.
                            if (swSketchPicture == null)
                            {
                                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_007 + "\r\n" + sPicPath);
                            }
                            else
                            {
                                //画像の情報変更
                                swSketchPicture.Angle = this.ConvertAngleToRadian(PPLstruct.RotateAngle);
                                // Width comes first, then height, both in metres; the rotation was
                                // applied just before.
                                swSketchPicture.SetSize(sheetscaleWidth, sheetscaleHeight, false);


                                //ワールド原点から挿入したスケッチポイントの座標を計算
                                // スケッチポイントの倍率*図面サイズ
                                //X座標とY座標の値を詰める
                                bool bret = swSketchPicture.SetOrigin(pSketchInfo.swSKPoint.X * dSheetSize / dScale + viewPosition[0] * dSheetSize, pSketchInfo.swSKPoint.Y * dSheetSize / dScale + viewPosition[1] * dSheetSize);


                                //取り消し処理用の構造体を作成
                                DSPLstruct.swSketchPicture = swSketchPicture;
                                // Every placed picture is recorded, even when SetOrigin reports
                                // failure, so Undo removes it too.
                                DSPLstruct.swScale = dScale;

                                //構造体格納処理
                                this.rDeletePictureList.Add(DSPLstruct);

                                // A false from SetOrigin lists this image among the errors.
                                if (!bret)
                                {
                                    returnvalue = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing file is listed as an error, and nothing is pasted for this row.
                    returnvalue = false;
                }
                if (!returnvalue)
                {
                    // Each path is listed once, with a line break inserted before every entry
                    // after the first.
                    if (!errImageList.Contains(sPicPath))
                    {
                        if (errImageList.Count > 0)
                        {
                            errImageList.Add("\r\n");
                        }

                        errImageList.Add(sPicPath);
                    }
                }
            }

            // The rebuild shows all inserted pictures together.
            returnvalue = swDoc.ForceRebuild3(true);

            // Brings the form forward again after SolidWorks drawing operations.
            this.Activate();

            if (errImageList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string file in errImageList)
                {
                    sb.Append(file);
                }
                // Lists every failed path under one message; with no errors, a single success
                // message is shown.
                Message.ShowErrorMessage(PastePicture.DLL_NAME, Resources.MSG_022 + "\r\n" + sb.ToString());
            }
            else
            {
                Message.ShowOKMessage(PastePicture.DLL_NAME, Resources.MSG_023);
            }
        }

        /// <summary>
        /// 図面シートの尺度を取得する。
        /// </summary>
        /// <returns>シート座標への倍率(尺度 1:2 なら 2)</returns>
        private double GetSheetScale()
        {
            // [2]:尺度の分子 [3]:尺度の分母
            double[] sheetProperties = (double[])((Sheet)swDDoc.GetCurrentSheet()).GetProperties();

            // The value is denominator over numerator, so a 1:2 sheet gives 2 and a 2:1 sheet
            // gives 0.5.
            return sheetProperties[3] / sheetProperties[2];
        }

        /// <summary>
        /// 指定したレイヤーのスケッチポイントが無ければ点選択画面を表示する。
        /// </summary>
        /// <param name="index">オプション情報の番号</param>
        /// <returns>全レイヤーにスケッチポイントがある場合true</returns>
       public bool callDotPoint(int index)
        {
            bool retFlag = false;
            // Going past the last layer means every layer had a point, which is the only way this
            // returns true.
            if(rOptionInfoList.Count <= index) return true;

            bool iLayerMatch = false;
            // ListViewSketchInfo repeats a view once per point, so the same view can be scanned
            // more than once.
            for(int j = 0; j < ListViewSketchInfo.Count; j++)
            {

                SolidWorks.Interop.sldworks.Sketch myskview = (SolidWorks.Interop.sldworks.Sketch)ListViewSketchInfo[j].swView.GetSketch();
                // Views with no points are skipped, because their point list would be empty.
                if (myskview.GetSketchPointsCount2() != 0)
                {
                    //初期化
                    Object[] mysk3 = (Object[])(myskview.GetSketchPoints2());
                    SolidWorks.Interop.sldworks.SketchPoint[] mysk = new SolidWorks.Interop.sldworks.SketchPoint[mysk3.Length];
                    for (int i = 0; i < mysk3.Length; i++)
                    {
                        mysk[i] = (SolidWorks.Interop.sldworks.SketchPoint)mysk3[i];

                        // A single point on the layer is enough; the search stops at once.
                        if (mysk[i].Layer == this.rOptionInfoList[index].layerName)
                        {
                            iLayerMatch = true;
                            break;//問題なし
                        }
                    }
                    if (iLayerMatch == true)
                    {
                        break;
                    }
                }
            }

            // The DotPoint form opens without blocking, given this form and the layer index, and
            // this call returns false so nothing is pasted yet.
            if (iLayerMatch == false)
            {
                //フォームクラスの読み込みと、表示
                DotPoint frmdot = new DotPoint(this, index, swApp);
                frmdot.Show();
            }
            else
            {
                // On a match, the search moves to the next layer; for layers [A,B] with only A
                // present, index 1 opens DotPoint and false returns up the chain.
                if(rOptionInfoList.Count >= index)
                {
                    index ++;
                   retFlag = callDotPoint(index);
                }
            }

            return retFlag;


        }
        /// <summary>
        /// [Instance > 長さ計測]からのイベント発行から情報を受けるメソッド。
        /// </summary>
        /// <param name="Index"></param>
        public void FrmDotPointDecision(int Index)
        {

            // Resumes checking from the given layer; another layer without points opens a new
            // DotPoint form instead of pasting.
            if (!this.callDotPoint(Index))
            {
                return;
            }
            // Pasting re-reads the grid and the points, so anything added in the meantime is used.
            this.PastePictureToDraw();
        }
        /// <summary>
        /// データグリッドビューの情報を構造体にセットする。
        /// </summary>
        private void GetGridInfo()
        {
            // The struct is reused, but Add stores a copy, so each list entry keeps its own
            // values.
            PastePictureInfo PPLstruct = new PastePictureInfo();

            // The last row is the placeholder and is excluded.
            for (int iDG = 0; iDG < (this.dgvMain.Rows.Count - 1); iDG++)
            {
                // The bool cast needs a non-null check value, which SetNewRowValue and the select
                // buttons supply.
                if ((bool)dgvMain.Rows[iDG].Cells[this.colCheck.Name].Value == true)
                {
                    PPLstruct.fileName = (string)dgvMain.Rows[iDG].Cells[this.colFileName.Name].Value;
                    PPLstruct.folderName = (string)dgvMain.Rows[iDG].Cells[this.colFolderPath.Name].Value;
                    // The layer text as chosen; ValidateGridData turned a null layer into an empty
                    // string.
                    PPLstruct.Layer = (string)dgvMain.Rows[iDG].Cells[this.colLayer.Name].Value;
                    // Text sizes are parsed with the current culture; validation has already made
                    // sure they are numeric.
                    PPLstruct.LengthSize = Convert.ToDouble(dgvMain.Rows[iDG].Cells[this.colHeight.Name].Value);
                    PPLstruct.WidthSize = Convert.ToDouble(dgvMain.Rows[iDG].Cells[this.colWidth.Name].Value);
                    // The aspect value is copied but pasting does not read it, because sizes were
                    // already adjusted at edit time.
                    PPLstruct.AspectRatio = (bool)dgvMain.Rows[iDG].Cells[this.colAspectRatio.Name].Value;
                    PPLstruct.RotateAngle = Convert.ToDouble(dgvMain.Rows[iDG].Cells[this.colAngle.Name].Value);
                    this.rPastePictureInfoList.Add(PPLstruct);
                }
            }
        }

        /// <summary>
        /// ビューごとにスケッチポイント配列を格納する処理
        /// </summary>
        private void GetViewSketchPoint()
        {
            // Points are read from the drawing that is active now.
            swDoc = (ModelDoc2)this.swApp.ActiveDoc;

            swDDoc = (DrawingDoc)swDoc;


            //リスト変数の初期化
            this.ListViewSketchInfo.Clear();

            //アクティブドキュメントのビューを順に処理する。
            for (SolidWorks.Interop.sldworks.View swView = (SolidWorks.Interop.sldworks.View)swDDoc.GetFirstView(); swView != null; swView = (SolidWorks.Interop.sldworks.View)swView.GetNextView())
            {

                // The loop starts with GetFirstView, which gives the sheet itself first, so points
                // sketched directly on the sheet are included.
                SolidWorks.Interop.sldworks.Sketch sketch = (SolidWorks.Interop.sldworks.Sketch)swView.GetSketch();

                // A sketch with no points returns null, which the check below skips.
                object[] swSKPoints = (object[])sketch.GetSketchPoints2();


                //スケッチポイントの数だけ回数繰り返す
                if (swSKPoints != null)
                {
                    // One entry per point, each paired with its view for scale and position.
                    foreach (SolidWorks.Interop.sldworks.SketchPoint swSKPoint in swSKPoints)
                    {
                        StructViewSketchInfo viewSketchPoint = new StructViewSketchInfo();

                        viewSketchPoint.swView = swView;
                        viewSketchPoint.swSKPoint = swSKPoint;

                        //リストの作成
                        this.ListViewSketchInfo.Add(viewSketchPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 画像の削除機能
        /// </summary>
        private void DeleteImage()
        {
            bool deleteDoFlag = true;

            // Uses swDoc as last set, which is the drawing the pictures were pasted into.
            SolidWorks.Interop.sldworks.SelectionMgr swMgr = (SolidWorks.Interop.sldworks.SelectionMgr)swDoc.SelectionManager;

            // Starts from an empty selection so the count check below sees only this picture.
            swDoc.ClearSelection2(true);

            foreach (DeleteSketchPictureInfo DSPLstruct in this.rDeletePictureList)
            {
                //削除するイメージを選択
                swDoc.SelectByName(0, DSPLstruct.swSketchPicture.GetFeature().Name);

                // Deletes only when exactly one object is selected; otherwise the picture is
                // skipped and a warning is given later.
                if (swMgr.GetSelectedObjectCount() == 1)
                {
                    //イメージの削除処理
                    swDoc.EditDelete();
                }
                else
                {
                    deleteDoFlag = false;
                }
            }


            //リストのクリア
            this.rDeletePictureList.Clear();

            if (!deleteDoFlag)
            {
                Message.ShowWarningMessage(PastePicture.DLL_NAME, Resources.MSG_024);
            }
        }

        /// <summary>
        /// 数値項目のセルチェック
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <param name="min">範囲最小値</param>
        /// <param name="max">範囲最大値</param>
        /// <returns></returns>
        private bool CheckNumricCell(DataGridViewCell cell, double min, double max)
        {
            if (!this.IsNumeric(cell.Value) || !this.IsInnerRangeNumber(Convert.ToDouble(cell.Value), min, max))
            {
                cell.Style.BackColor = Color.Red;
                return false;
            }
            else
            {
                cell.Style.BackColor = Color.White;
                return true;
            }
        }

        /// <summary>
        /// 画像項目のセルチェック
        /// </summary>
        /// <param name="cellFile">ファイル名セル</param>
        /// <param name="cellFolder">フォルダパスセル</param>
        /// <returns></returns>
        private bool CheckImageCell(DataGridViewCell cellFile, DataGridViewCell cellFolder)
        {
            // Both cells are checked and colored independently, so both can be marked in one call.
            bool returnFlag = true;
            if (cellFile.Value == null)
            {
                cellFile.Style.BackColor = Color.Red;
                returnFlag = false;
            }
            else
            {
                cellFile.Style.BackColor = Color.White;
            }
            if (cellFolder.Value == null)
            {
                cellFolder.Style.BackColor = Color.Red;
                returnFlag = false;
            }
            else
            {
                cellFolder.Style.BackColor = Color.White;
            }

            return returnFlag;
        }

        /// <summary>
        /// 数値の範囲チェック
        /// </summary>
        /// <param name="val"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool IsInnerRangeNumber(double val, double min, double max)
        {
            // Bounds are inclusive: 500000 passes and 500000.1 fails.
            if (val < min || val > max)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool IsNumeric(Object val)
        {
            // An empty cell is not numeric.
            if(val == null)
            {
                return false;
            }
            else
            {
                // The value's text is judged by the shared InputCheck rule.
                return InputCheck.IsNumeric(val.ToString());
            }
        }

        /// <summary>
        /// 正数値チェック
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool IsPositiveNumeric(Object val)
        {
            if (IsNumeric(val) == false)
            {
                return false;
            }

            // Zero passes; only values below zero fail.
            if (Convert.ToDouble(val) < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 対象の行の高さと幅の確認処理
        /// </summary>
        /// <param name="row">対象の行</param>
        private void ModifySizeBack(DataGridViewRow row)
        {
            DataGridViewCell height = row.Cells[this.colHeight.Index];
            DataGridViewCell width = row.Cells[this.colWidth.Index];
            DataGridViewCell heightBack = row.Cells[this.colHeightBack.Index];
            DataGridViewCell widthBack = row.Cells[this.colWidthBack.Index];


            // The baseline changes only when the box is now on and both sizes are non-negative
            // numbers; with 80 by 50 showing, it becomes 80 by 50.
            if (Convert.ToBoolean(row.Cells[this.colAspectRatio.Index].Value) == true
                 && IsPositiveNumeric(height.Value) == true
                 && IsPositiveNumeric(width.Value) == true)
            {
                heightBack.Value = height.Value;
                widthBack.Value = width.Value;
            }
        }

        /// <summary>
        /// 対象の行の高さに対して、比率を維持し幅の調整をする
        /// </summary>
        /// <param name="row">対象の行</param>
        private void AspectRatioConvertHorizon(DataGridViewRow row)
        {
            DataGridViewCell height = row.Cells[this.colHeight.Index];
            DataGridViewCell width = row.Cells[this.colWidth.Index];
            DataGridViewCell heightBack = row.Cells[this.colHeightBack.Index];
            DataGridViewCell widthBack = row.Cells[this.colWidthBack.Index];

            // All three values must be non-negative numbers, or the edit is left as typed.
            if (IsPositiveNumeric(height.Value) == true &&
                IsPositiveNumeric(heightBack.Value) == true &&
                IsPositiveNumeric(widthBack.Value) == true
                )
            {
                // The typed height is cut to three decimals before it is used as the divisor.
                height.Value = this.ToRoundDown(Convert.ToDouble(height.Value), 3);
                double dRate = Convert.ToDouble(heightBack.Value) / Convert.ToDouble(height.Value);
                // Traced with baseline 100 high and 200 wide: height 50 gives a rate of 2 and a
                // width of 100.
                double dSize = Convert.ToDouble(widthBack.Value) / dRate;
                width.Value = this.ToRoundDown(dSize, 3);
            }
        }

        /// <summary>
        /// 対象の行の幅に対して、比率を維持し高さの調整をする
        /// </summary>
        /// <param name="row">対象の行</param>
        private void AspectRatioConvertVertical(DataGridViewRow row)
        {
            DataGridViewCell height = row.Cells[this.colHeight.Index];
            DataGridViewCell width = row.Cells[this.colWidth.Index];
            DataGridViewCell heightBack = row.Cells[this.colHeightBack.Index];
            DataGridViewCell widthBack = row.Cells[this.colWidthBack.Index];

            // Same checks as the height case, but on the edited width.
            if (IsPositiveNumeric(width.Value) == true &&
                IsPositiveNumeric(heightBack.Value) == true &&
                IsPositiveNumeric(widthBack.Value) == true
                )
            {
                width.Value = this.ToRoundDown(Convert.ToDouble(width.Value), 3);

                // Traced with baseline 100 high and 200 wide: width 50 gives a rate of 4 and a
                // height of 25.
                double dRate = Convert.ToDouble(widthBack.Value) / Convert.ToDouble(width.Value);
                double dSize = Convert.ToDouble(heightBack.Value) / dRate;
                height.Value = this.ToRoundDown(dSize, 3);
            }
        }

        /// <summary>
        /// 角度の調整
        /// </summary>
        /// <param name="row"></param>
        private void ReviseAngle(DataGridViewRow row)
        {
            DataGridViewCell angle = row.Cells[this.colAngle.Index];

            // Non-numeric text is left in place for ValidateGridData to mark red.
            if (IsNumeric(angle.Value))
            {
                angle.Value = this.ToRoundDown(Convert.ToDouble(angle.Value), 3);
            }
        }

        /// <summary>
        /// 切り捨て処理を行う
        /// </summary>
        /// <param name="dValue">対象の値</param>
        /// <param name="iDigits">対象の桁数</param>
        /// <returns></returns>
        private double ToRoundDown(double dValue, int iDigits)
        {
            // Cuts toward zero at iDigits places: 1.23456 becomes 1.234 and -1.23456 becomes
            // -1.234.
            double dCoef = System.Math.Pow(10, iDigits);
            if (dValue > 0)
            {
                return System.Math.Floor(dValue * dCoef) / dCoef;
            }
            else
            {

                // Ceiling is used for negatives and zero so they are also cut toward zero.
                return System.Math.Ceiling(dValue * dCoef) / dCoef;
            }
        }

        /// <summary>
        /// ラジアン変換を行う
        /// </summary>
        /// <param name="angle">角度</param>
        /// <returns>ラジアンの値</returns>
        private double ConvertAngleToRadian(double angle)
        {
            // Degrees to radians, for example 90 becomes π/2.
            return angle * System.Math.PI / 180;
        }

        private void LayerDisplayControll(bool layerState)
        {
            // Uses the layer manager of the drawing that is active now.
            SolidWorks.Interop.sldworks.LayerMgr layerMgr = ((LayerMgr)(((ModelDoc2)((ISldWorks)this.swApp).ActiveDoc).GetLayerManager()));
            // The list is cleared first because GetGridInfo appends; only checked rows are
            // affected.
            this.rPastePictureInfoList.Clear();
            this.GetGridInfo();
            for (int i = 0; i < this.rPastePictureInfoList.Count; i++)
            {
                // GetLayer returns null for a name that does not exist, such as an empty layer,
                // and that row is skipped.
                SolidWorks.Interop.sldworks.Layer selecteLayer = ((Layer)layerMgr.GetLayer((this.rPastePictureInfoList[i].Layer)));
                if (selecteLayer != null)
                {
                    selecteLayer.Visible = layerState;
                }
            }
        }
        #endregion
    }
}
