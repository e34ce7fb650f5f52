/*
 * Runs a 2D-to-3D conversion session between the active drawing and a part document. The
 * constructor opens or creates the part, tiles the windows and hooks drawing and close events. The
 * user picks a reference plane in the grid and switches sketching on, then clicks a base sketch
 * point and segments in the drawing. DrawingDoc_NewSelectionNotify copies each clicked segment
 * into the part's open sketch, offset by a point chosen in the part and optionally rotated by an
 * angle guide shown with a triad manipulator. The Add, Cut and Intersect buttons close the sketch
 * and open a depth or axis dialog, whose Committed handlers extrude or revolve the sketch and
 * combine bodies. Everything created is tracked in MadeFeats for the final folder and the one-step
 * undo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// Signature of CommandFinished, which is raised once when the form closes, after all cleanup
    /// has run.
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
	/// <summary>
    /// 2D→3Dコンバート[コンバートメニュー]クラス
	/// </summary>
	/// <returns>なし</returns>
    public partial class ConvertMenu : Form
    {
        #region 宣言部

        /// <summary>
        /// Raised from ConvertMenu_FormClosed through OnCommandFinished, after the part and drawing
        /// references have already been set to null.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        #region "定数"
        /// <summary>
        /// Resource text used both as the idle status-bar message and as the warning shown when
        /// sketching cannot start.
        /// </summary>
        private string INIT_TSL_MESSAGE = Properties.Resources.ConvertMenu_tslMessage_1;
        /// <summary>
        /// Column names of the DataTable behind dgvPlane; only the name column is bound to a
        /// visible grid column, the other two hold data.
        /// </summary>
        private const string DATA_TEXT_COLNAME = "PlaneName";
        private const string DATA_PLANE_COLNAME = "Plane";
        private const string DATA_DEFAULT_PLANE_COLNAME = "DefaultPlane";
        #endregion

        #region "変数"
        /// <summary>
        /// Application object used for preferences, math utilities and document activation.
        /// </summary>
        private SldWorks swApp;
        private DrawingDoc swDraw;
        private PartDoc swPart;
        /// <summary>
        /// First sketch point clicked in the drawing during a sketching session; null means no base
        /// has been chosen yet, and every later segment is placed relative to it.
        /// </summary>
        private SketchPoint swBaseSktchPt;
        /// <summary>
        /// Point picked in the part, in the coordinates of the part's active sketch; stays null
        /// until a vertex or sketch point is selected there on a non-default plane.
        /// </summary>
        private double[] PartPoint;
        /// <summary>
        /// Comes from the default-plane column of the current grid row when sketching starts; when
        /// true the part-side point is not needed and part selections are ignored.
        /// </summary>
        private bool IsDefaultPlaneSketching;
        /// <summary>
        /// Base point used on non-default planes: the drawing base point minus PartPoint, computed
        /// by CalculateBasePoint.
        /// </summary>
        private double[] BaseSktchPt;
        /// <summary>
        /// Parallel to DrawedSketch: entry i is the drawing segment that produced DrawedSketch[i];
        /// both lists are added to and removed from together so indices stay aligned.
        /// </summary>
        private List<SketchSegment> SelectedSketch;
        private List<SketchSegment> DrawedSketch;
        /// <summary>
        /// Every sketch, plane, extrusion, revolve and combine created in this session, in creation
        /// order; btnComplete puts them in a folder and btnReSolid reads its last entries.
        /// </summary>
        private List<Feature> MadeFeats;
        /// <summary>
        /// User preference captured in the constructor and written back by SetSystemOptionDefault
        /// after each segment copy and when the form closes.
        /// </summary>
        private bool inputDimValOnCreate;
        private bool sketchInference;
        /// <summary>
        /// Set when the user chooses to keep working on a sketch that failed the extrusion check;
        /// it stops btnThreeDimension_Click from resetting the UI and chkSketching from restarting
        /// the sketch.
        /// </summary>
        private bool isRetrySelection;
        /// <summary>
        /// Triad shown in the drawing at the base point as an angle guide; null when no triad is
        /// displayed.
        /// </summary>
        private TriadManipulator swTriadManipulator;
        private ManipulatorHandler2 manipulatorHandle;
        /// <summary>
        /// Captured when sketching starts: true when chkSuihei or chkEncyoku is checked, meaning
        /// copied segments must be rotated by the angle of a guide line.
        /// </summary>
        private bool flgNeedAngleGuide;
        /// <summary>
        /// Drawing line picked after the base point when an angle guide is needed; its Angle drives
        /// both the triad axes and the rotation of copied segments.
        /// </summary>
        private SketchLine swAngleGuide;
        /// <summary>
        /// Flipped by switchHandle each time the triad's axes are reversed; when true, copied
        /// segments are rotated by an extra -π.
        /// </summary>
        private bool reverseAngle;
        /// <summary>
        /// Hash code of the last extrusion or revolve; 0 means there is nothing for btnReSolid to
        /// undo.
        /// </summary>
        private int undoTarget;
        /// <summary>
        /// Hash code of the last combine created after that extrusion or revolve, or 0 when none
        /// was made.
        /// </summary>
        private int undoCombine;

        #endregion

        /// <summary>
        /// Path of an existing part to open; the constructor uses its own parameter of the same
        /// name.
        /// </summary>
        public string openFileName = string.Empty;
        /// <summary>
        /// Name given to the feature-tree folder that btnComplete creates around all features made
        /// in the session.
        /// </summary>
        private string FOLDER_NAME = Properties.Resources.FOLDER_NAME;

        /// <summary>
        /// Set only through SelectPartDocKbn; the constructor chooses between new and open from its
        /// parameter, not from this field.
        /// </summary>
        private SelectPartDoc.PartKbn partDocKbn;

        #endregion

        #region プロパティ
        /// <summary>
        /// Write-only property.
        /// </summary>
        public SelectPartDoc.PartKbn SelectPartDocKbn
        {
            set { this.partDocKbn = value; }
        }

        public string OpenFileName
        {
            set { this.openFileName = value; }
        }

        #endregion

        #region 関数
        #region 外部から使用する関数
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_swApp"></param>
        public ConvertMenu(SldWorks _swApp, SelectPartDoc.PartKbn partDocKbn , string openFileName)
        {

            //初期化
            this.swApp = _swApp;
            // Created before the drawing check so MadeFeats is never null while the form is open.
            this.MadeFeats = new List<Feature>();

            //2D図面前処理
            ModelDoc2 swModel = (ModelDoc2)this.swApp.ActiveDoc;
            // Returning early leaves swDraw and swPart null and skips InitializeComponent and
            // every event hook.
            if (swModel == null || swModel.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
                return;

            this.swDraw = (DrawingDoc)swModel;
            //クリックイベント登録
            AttachDrawSelectionEvent();

            //3D図面
            if (partDocKbn == SelectPartDoc.PartKbn.New)
            {//新規の場合
                // The default part template from user preferences is used to create a fresh part.
                string strTplate = swApp.GetUserPreferenceStringValue((int)swUserPreferenceStringValue_e.swDefaultTemplatePart);
                // Paper size and the two zero sizes apply to drawings; for a part template only
                // the template path matters.
                this.swPart = (PartDoc)swApp.NewDocument(strTplate,
                        (int)swDwgPaperSizes_e.swDwgPaperAsize, 0, 0);
            }
            else
            {//登録済みの場合
                // Receive the error and warning codes reported by OpenDoc6.
                int nErr = 0;
                int nWarn = 0;
                this.swPart = (PartDoc)swApp.OpenDoc6(openFileName,
                    (int)swDocumentTypes_e.swDocPART,
                    (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
                    "",
                    ref nErr,
                    ref nWarn);

                // When the part file is already in use elsewhere, an error is shown and the form
                // is disposed.
                if (nWarn == (int)swFileLoadWarning_e.swFileLoadWarning_SharingViolation)
                {
                    // ファイルが使用中の場合は処理終了
                    Message.ShowErrorMessage(Convert2Dto3D.APP_NAME,
                        Properties.Resources.MSG_016);
                    this.Dispose();
                }
            }

            // The part is shown isometric and zoomed to fit so it is visible beside the drawing.
            ModelDoc2 swModel3D = (ModelDoc2)swPart;
            swModel3D.ShowNamedView2("", (int)swStandardViews_e.swIsometricView);//アイソメトリックビュー
            swModel3D.ViewZoomtofit2();

            //寸法値入力の現在の設定を取得
            this.inputDimValOnCreate = this.swApp.GetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate);
            //スケッチ推定の現在の設定を取得
            this.sketchInference = this.swApp.GetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSketchInference);

            //ウィンドウ整列
            this.swApp.ArrangeWindows((int)swArrangeWindowsStyle_e.swArrangeWindowsTileVertically);
            //2D図面前に戻すに
            int nOutWarn = 0;
            // Opening or creating the part made it the active document; reactivating the drawing
            // puts it back in front so clicks go to the drawing first.
            this.swApp.ActivateDoc2(swModel.GetTitle(), true, ref nOutWarn);
            //終了イベント
            AttachDocumentCloseEvent();

            // Controls are created last, after both documents and all event hooks are in place.
            InitializeComponent();

        }

        /// <summary>
        /// Load
        /// ステータス,平面,3次元作成フラグ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertMenu_Load(object sender, EventArgs e)
        {

            //編集ボタンの初期設定
            this.btnEditPlane.Enabled = false;

            //datatable
            DataTable dt = new DataTable();
            //カラム追加
            dt.Columns.Add(DATA_TEXT_COLNAME);
            // The plane column is typed as RefPlane so the grid row can hold the plane object
            // itself, not only its name.
            dt.Columns.Add(DATA_PLANE_COLNAME);
            dt.Columns[DATA_PLANE_COLNAME].DataType = typeof(RefPlane);
            dt.Columns.Add(DATA_DEFAULT_PLANE_COLNAME);
            dt.Columns[DATA_DEFAULT_PLANE_COLNAME].DataType = typeof(Boolean);

            // Walks the whole feature tree from the first feature, following GetNextFeature until
            // it returns null.
            Feature swFeat = (Feature)this.swPart.FirstFeature();
            //参照平面取得
            while (swFeat != null)
            {
                // Only reference planes are listed; other feature types are skipped.
                if (swFeat.GetTypeName() == "RefPlane")
                {
                    bool defPlane = swFeat.IsBase2();
                    RefPlane refPlane = (RefPlane)swFeat.GetSpecificFeature2();

                    // Each row added here stores false in the default-plane column.
                    dt.Rows.Add(swFeat.Name, refPlane, false);
                }
                swFeat = (Feature)swFeat.GetNextFeature();
            }

            //列の自動生成なし
            dgvPlane.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only Column1 is shown and it is bound to the plane
            // name through DataPropertyName; the plane object and flag stay hidden in the table.
            dgvPlane.DataSource = dt;
            dgvPlane.Columns[0].DataPropertyName = DATA_TEXT_COLNAME;
            //最初を選択状態に
            if (dt.Rows.Count > 0)
            {
                ((Feature)dt.Rows[0][DATA_PLANE_COLNAME]).Select2(false, 0);
            }

            //押出オプション
            this.rdoMakeExtrusion.Checked = true;
            // Start state: sketching controls are usable, while the 3D operation panel waits until
            // sketching begins.
            this.grpSketching.Enabled = true;
            this.pnlThreeDimension.Enabled = false;

            // 角度チェック ver1.2.0  
            this.chkEncyoku.Checked = false;
            // The two angle boxes start cleared, so the first session has no angle guide.
            this.chkSuihei.Checked = false;

            // 元に戻る          ver1.2.0
            btnReSolid.Enabled = false;

        }

        /// <summary>
        /// DataGridView.CellClick
        /// クリック平面編集ボタン有効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPlane_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Disabled first so that a click on a non-editable plane or on a header leaves the
            // edit button off.
            this.btnEditPlane.Enabled = false;

            // Header clicks arrive with RowIndex -1 and only clear the button.
            if (e.RowIndex >= 0)
            {
                DataTable dt = (DataTable)this.dgvPlane.DataSource;
                DataRow row = dt.Rows[e.RowIndex];
                ((Feature)row[DATA_PLANE_COLNAME]).Select2(false, 0);
                // Only planes whose definition is an offset distance or an angle can be edited,
                // because editPln_Committed rebuilds just those two types.
                RefPlaneFeatureData refPlaneDef = (RefPlaneFeatureData)((Feature)row[DATA_PLANE_COLNAME]).GetDefinition();
                //オフセット、または角度の場合のみ有効化
                if (refPlaneDef.Type.Equals((int)swRefPlaneType_e.swRefPlaneDistance) ||
                    refPlaneDef.Type.Equals((int)swRefPlaneType_e.swRefPlaneAngle))
                {
                    this.btnEditPlane.Enabled = true;
                }
            }

        }

        /// <summary>
        /// chkSketching.CheckedChanged
        /// スケッチ作成モードの開始or中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSketching_CheckedChanged(object sender, EventArgs e)
        {
            // ver 1.2.0
            btnReSolid.Enabled = false;


            // Checking starts a sketch on the current plane; unchecking only resets the labels and
            // panel.
            if (this.chkSketching.Checked)
            {
                // While a retry of a rejected sketch is pending, turning the box on must not open
                // a new sketch or clear the collected segments.
                if (isRetrySelection)
                {
                    return;
                }
                if (this.dgvPlane.SelectedCells == null)
                {
                    this.chkSketching.Checked = false;
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME,
                        INIT_TSL_MESSAGE);
                    return;
                }

                // Switches the checkbox caption to the text for an active sketching session.
                this.chkSketching.Text = Properties.Resources.chkSketching_1;

                // ver1.2.0  角度が垂直・平行（±90°）設定されているかどうか
                flgNeedAngleGuide = ((chkSuihei.Checked || chkEncyoku.Checked) == true);
                //UIの構成
                this.pnlThreeDimension.Enabled = true;
                // The sketching group, which also holds both angle boxes, is disabled for the
                // session, so flgNeedAngleGuide cannot drift from those boxes until the UI is
                // reset.
                this.grpSketching.Enabled = false;

                // All sketch operations here go to the part document.
                ModelDoc2 swModel = (ModelDoc2)swPart;
                //現在のスケッチを終了
                if (swModel.GetActiveSketch2() != null)
                {
                    // Any open sketch is closed first, because InsertSketch toggles the sketch
                    // state and would otherwise end the sketch instead of starting one.
                    swModel.SketchManager.InsertSketch(true);
                }

                //規定の平面か選択面フラグ
                DataRow row = ((DataTable)this.dgvPlane.DataSource).Rows[dgvPlane.CurrentRow.Index];
                // Assumes the default plane, then switches to part-point mode when the row's flag
                // is false.
                IsDefaultPlaneSketching = true;
                if (!(bool)row[DATA_DEFAULT_PLANE_COLNAME])
                {
                    IsDefaultPlaneSketching = false;
                    // Cleared so that a new point has to be picked in the part for this sketch.
                    PartPoint = null;
                    //選択平面の場合はPartDocで面選択イベントを登録
                    AttachPartSelectionEvent();
                }

                ((Feature)row[DATA_PLANE_COLNAME]).Select2(false, 0);
                //平面でスケッチスタート
                swModel.SketchManager.InsertSketch(false);

                //変数初期化
                this.swBaseSktchPt = null;
                // New lists per session, so reselecting a segment only matches segments copied in
                // this sketch.
                this.SelectedSketch = new List<SketchSegment>();
                this.DrawedSketch = new List<SketchSegment>();

                //ビューを切り替える
                swModel.ShowNamedView2("", 0);
                //フィットズーム
                swModel.ViewZoomtofit2();

                //ここでSwユーザー使用でアクティブ化しないと原点選択不可
                this.swApp.ActivateDoc(((ModelDoc2)swDraw).GetTitle());

                //ステータス構成
                if (IsDefaultPlaneSketching)
                {
                    // Prompt for the default-plane mode, where only a base point in the drawing is
                    // needed.
                    this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_2;
                }
                else
                {
                    // Prompt for the selected-plane mode, where a point in the part is also
                    // needed.
                    this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_3;
                }

            }
            else
            {
                // Unchecking does not re-enable grpSketching; EnableSketching does that after a 3D
                // operation.
                this.chkSketching.Text = Properties.Resources.chkSketching_2;
                //UIの構成
                this.tslMessage.Text = INIT_TSL_MESSAGE;
                this.pnlThreeDimension.Enabled = false;
            }
        }


        /// <summary>
        /// btnEdit.Click
        /// 平面編集ダイアログを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditPlane_Click(object sender, EventArgs e)
        {
            // ver 1.2.0
            btnReSolid.Enabled = false;

            // Planes cannot be edited while a sketch is in progress.
            if (this.chkSketching.Checked)
            {
                return;
            }

            Feature editFeature = null;

            // The current grid row chooses the plane to edit.
            int row = dgvPlane.CurrentRow.Index;
            if (row < 0)
            {
                return;
            }

            // The plane object is read from the hidden plane column of the bound DataTable.
            editFeature = (Feature)((DataTable)dgvPlane.DataSource).Rows[row][DATA_PLANE_COLNAME];

            editFeature.Select2(false, 0);

            // The edit dialog is shown modeless with this form as owner; Committed applies the
            // change, Finished removes both handlers again.
            EditPlane editPln = new EditPlane(this, swPart, swDraw, editFeature);
            editPln.Committed += new CommitEventHandler(editPln_Committed);
            editPln.Finished += new FinishEventHandler(editPln_Finished);
            editPln.Show(this);
        }

        /// <summary>
        /// btnAdd.Click
        /// 平面入力ダイアログを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPlane_Click(object sender, EventArgs e)
        {
            // ver 1.2.0
            btnReSolid.Enabled = false;

            // New planes cannot be added while a sketch is in progress.
            if (this.chkSketching.Checked)
            {
                return;
            }

            // Modeless dialog; pln_Committed creates the plane and pln_Finished detaches both
            // handlers.
            InputPlane inPln = new InputPlane(this, swPart, swDraw);
            inPln.Committed += new CommitEventHandler(pln_Committed);
            inPln.Finished += new FinishEventHandler(pln_Finished);
            inPln.Show(this);

        }

        /// <summary>
        /// btn.Cancel
        /// コンバートメニュー終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs ConvertMenu_FormClosed, which restores options and releases the
            // documents.
            this.Close();
        }

        /// <summary>
        /// btn.Complete
        /// フォルダーを作成して処理作成物格納
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            ModelDoc2 swModel = (ModelDoc2)swPart;

            // With no created features, no folder is made and the part is only reoriented before
            // closing.
            if (MadeFeats.Count > 0)
            {
                //選択状態で
                swModel.Extension.MultiSelect(MadeFeats.ToArray(), false, null);
                //フォルダー追加
                Feature swFeat = (Feature)swModel.FeatureManager.InsertFeatureTreeFolder2((int)swFeatureTreeFolderType_e.swFeatureTreeFolder_Containing);
                //名称変更
                if (swFeat != null) { swFeat.Name = FOLDER_NAME; }

                //選択解除とリビルド
                swModel.ClearSelection2(true);
                // After everything has been moved into the folder, the selection is cleared and
                // the part rebuilt.
                swPart.EditRebuild();
            }


            //アイソメトリックビュー
            swModel.ShowNamedView2("", 7);
            //フィットズーム
            swModel.ViewZoomtofit2();

            // Closing triggers the FormClosed cleanup and CommandFinished.
            this.Close();
        }

        /// <summary>
        /// FormClosed
        /// システムオプションを戻して、生成物を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            //システムオプションを戻す
            SetSystemOptionDefault();

            // Options are restored and events detached before the document fields are set to null,
            // because these calls still use swPart and swDraw.
            DetachDrawSelectionEvent();//クリックイベント解除
            DetachDocumentCloseEvent();//終了イベント解除
            DetachPartSelectionEvent();//3D面選択解除

            // Removes any triad left in the drawing together with the angle guide.
            removeManipulator(true);

            //変数初期化
            this.swBaseSktchPt = null;
            // Releasing the lists and documents means no handler may run after this point.
            this.SelectedSketch = null;
            this.DrawedSketch = null;
            this.MadeFeats = null;
            this.swDraw = null;
            this.swPart = null;

            // Raised last so listeners see the form fully cleaned up.
            this.OnCommandFinished(e);
        }

        /// <summary>
        /// depth_Committed
        /// 深さをもとに押出・結合を作成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void depth_Committed(object sender, System.EventArgs e)
        {
            // The dialog that raised the event supplies the depth, the sketch and the model to
            // extrude.
            double depth = ((InputDepth)sender).Depth;
            Sketch swSktch = ((InputDepth)sender).Sketch;
            ModelDoc2 swModel = ((InputDepth)sender).ModelDoc;

            //押出
            Feature swFeat = MakeExtrusionFeature(swModel, swSktch, depth);
            // A failed extrusion leaves MadeFeats and the undo state unchanged.
            if (swFeat != null)
            {
                this.MadeFeats.Add(swFeat);
                // A new solid replaces the undo target; the combine hash is cleared until a
                // combine is confirmed below.
                this.undoTarget = swFeat.GetHashCode();
                this.undoCombine = 0;
                //結合
                List<Feature> combineFeats = MakeCombineFeature(swModel, swFeat);
                // Null means the part had only one solid body, so there was nothing to combine.
                if (combineFeats != null)
                {
                    MadeFeats.AddRange(combineFeats);
                    // Hash of the last MadeFeats entry; after a Cut that produced no combines, the
                    // list is empty and this last entry is the extrusion itself.
                    this.undoCombine = MadeFeats[MadeFeats.Count - 1].GetHashCode();
                    // That case gives the same hash as undoTarget, so undoCombine is reset to 0
                    // and btnReSolid treats it as an extrusion without a combine.
                    if (this.undoCombine.Equals(this.undoTarget))
                    {
                        this.undoCombine = 0;
                    }
                }
            }

            // ver 1.2.0 
            btnReSolid.Enabled = true;
            // The angle boxes are cleared after each solid, so the next sketch starts without an
            // angle guide.
            this.chkEncyoku.Checked = false;
            this.chkSuihei.Checked = false;
        }

        /// <summary>
        /// Detaches the dialog's handlers and restores the idle status text.
        /// </summary>
        private void depth_Finished(object sender, System.EventArgs e)
        {
            ((InputDepth)sender).Committed -= depth_Committed;
            ((InputDepth)sender).Finished -= depth_Finished;
            //ステータス構成
            this.tslMessage.Text = INIT_TSL_MESSAGE;
        }
        /// <summary>
        /// editPln_Committed 
        /// 選択された平面を編集する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editPln_Committed(object sender, System.EventArgs e)
        {
            // Defaults used when a value does not apply: distance stays 0 for angle planes and
            // angle stays 0 for offset planes.
            int swRefPlaneValue = 0;
            double runDistance = 0;
            bool isRev = false;
            double runAngle = 0.0;
            object hasPlane = null;
            object hasAx = null;
            Entity[] swEnts = null;

            // The dialog carries the plane being edited and the new references and values.
            EditPlane swEditPln = (EditPlane)sender;
            Feature swFeat = swEditPln.EditingPlane;
            swFeat.Select2(false, 0);

            RefPlaneFeatureData RefPlnData = (RefPlaneFeatureData)swFeat.GetDefinition();
            // AccessSelections must be called before the definition's selections are read or
            // replaced.
            RefPlnData.AccessSelections(swPart, null);
            //オフセットか角度によりセットする値が異なる
            if (swEditPln.DistanceMode)
            {//オフセットの場合
                // Offset plane: one reference, either a plane or a face.
                swRefPlaneValue = (int)swRefPlaneType_e.swRefPlaneDistance;

                // The entered value is divided by 1000 and made positive; its sign becomes the
                // reverse flag. For example -10 gives Distance 0.01 with ReverseDirection true.
                runDistance = (System.Math.Abs(swEditPln.Distance / 1000));
                if (swEditPln.Distance < 0)
                {
                    isRev = true;
                }

                if (swEditPln.Plane != null)
                {//参照平面
                    // A reference plane takes precedence over a face when both are set.
                    hasPlane = swEditPln.Plane;
                }
                else if (swEditPln.Face != null) { hasPlane = swEditPln.Face; }
                swEnts = new Entity[] { (Entity)hasPlane };
            }
            else
            {//角度の場合
                // Angle plane: a plane or face plus an axis, edge or sketch about which to rotate.
                swRefPlaneValue = (int)swRefPlaneType_e.swRefPlaneAngle;

                // Degrees to radians; 30 becomes about 0.5236.
                runAngle = (System.Math.PI / 180) * swEditPln.Angle;

                if (swEditPln.Plane != null)
                {//参照平面
                    hasPlane = swEditPln.Plane;
                }
                else if (swEditPln.Face != null) { hasPlane = swEditPln.Face; }

                // Axis reference, in priority order axis, then edge, then sketch.
                if (swEditPln.Axis != null)
                {//軸
                    hasAx = swEditPln.Axis;
                }
                else if (swEditPln.Edge != null)
                {//エッジ
                    hasAx = swEditPln.Edge;
                }
                else
                {//スケッチ
                    hasAx = swEditPln.Sketch;
                }
                swEnts = new Entity[] { (Entity)hasPlane, (Entity)hasAx };
            }

            // Both distance and angle are written; only the one matching the type is used.
            RefPlnData.Type = swRefPlaneValue;
            RefPlnData.Angle = runAngle;
            RefPlnData.Distance = runDistance;
            RefPlnData.ReverseDirection = isRev;
            RefPlnData.Selections = swEnts;
            // Applies the new definition to the plane feature in the part.
            swFeat.ModifyDefinition(RefPlnData, swPart, null);

            //編集した平面のDataRow更新
            if (swFeat != null)
            {
                // Refreshes the grid row for the edited plane and clears its default-plane flag.
                swFeat.Select2(false, 0);
                DataTable dt = (DataTable)dgvPlane.DataSource;
                DataRow row = dt.Rows[dgvPlane.CurrentRow.Index];
                row[DATA_TEXT_COLNAME] = swFeat.Name;
                row[DATA_PLANE_COLNAME] = swFeat;
                row[DATA_DEFAULT_PLANE_COLNAME] = false;
                // Commits the row edits so the table has no pending changes.
                dt.AcceptChanges();
                int idx = 0;
                // If this plane was created in this session, its MadeFeats entry with the same
                // name is replaced by the updated feature.
                foreach (Feature w_feat in this.MadeFeats)
                {
                    if (w_feat.Name.Equals(swFeat.Name))
                    {
                        this.MadeFeats[idx] = swFeat;
                        break;
                    }
                    idx++;
                }
            }
        }
        /// <summary>
        /// Detaches the edit dialog's handlers once it has finished.
        /// </summary>
        private void editPln_Finished(object sender, System.EventArgs e)
        {
            ((EditPlane)sender).Committed -= editPln_Committed;
            ((EditPlane)sender).Finished -= editPln_Finished;
        }
        /// <summary>
        /// pln_Committed 
        /// 平面を作成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pln_Committed(object sender, EventArgs e)
        {
            // Stays null when plane creation fails, so nothing is added to the grid.
            RefPlane swRefPln = null;
            InputPlane inPln = (InputPlane)sender;
            // Offset mode: the reference is selected alone, then CreatePlaneAtOffset3 uses that
            // selection.
            if (inPln.DistanceMode)
            {
                //オフセット
                double runDistance = (System.Math.Abs(inPln.Distance / 1000));
                // A negative entry flips the side; for example -5 makes a plane 0.005 away on the
                // reverse side.
                bool isRev = false;
                if (inPln.Distance < 0)
                {
                    isRev = true;
                }

                // A reference plane is used if set; otherwise the dialog's face is used.
                if (inPln.Plane != null)
                {//参照平面
                    inPln.Plane.Select2(false, 0);
                    swRefPln = (RefPlane)((ModelDoc2)swPart).CreatePlaneAtOffset3(runDistance, isRev, false);
                }
                else
                {//面
                    inPln.Face.Select4(false, null);
                    swRefPln = (RefPlane)((ModelDoc2)swPart).CreatePlaneAtOffset3(runDistance, isRev, false);
                }
            }
            else
            {
                //角度
                double runAngle = inPln.Angle;
                // Degrees to radians before creating the angled plane.
                runAngle = (System.Math.PI / 180) * runAngle;

                // The plane or face is selected first without appending, replacing any earlier
                // selection.
                if (inPln.Plane != null)
                {//参照平面
                    inPln.Plane.Select2(false, 0);
                }
                else
                {//面
                    inPln.Face.Select4(false, null);
                }
                // The rotation reference is appended to the selection, in priority order axis,
                // edge, sketch.
                if (inPln.Axis != null)
                {//軸
                    inPln.Axis.Select2(true, 0);
                }
                else if (inPln.Edge != null)
                {//エッジ
                    inPln.Edge.Select4(true, null);
                }
                else
                {//スケッチ
                    inPln.Sketch.Select4(true, null);
                }

                // Creates the angled plane from the two selected references.
                swRefPln = (RefPlane)((ModelDoc2)swPart).CreatePlaneAtAngle3(runAngle, false, false);
            }

            // Only a successfully created plane is hidden, listed and recorded.
            if (swRefPln != null)
            {//平面が作成できたら
                ((Feature)swRefPln).Select2(false, 0);
                //平面を隠す
                ((ModelDoc2)swPart).BlankRefGeom();
                //平面一覧に追加
                DataTable dt = (DataTable)dgvPlane.DataSource;
                // New row with the plane's name, the plane object and the default-plane flag set
                // to false.
                DataRow row = dt.NewRow();
                Feature swFeat = (Feature)swRefPln;
                row[DATA_TEXT_COLNAME] = swFeat.Name;
                row[DATA_PLANE_COLNAME] = swRefPln;
                row[DATA_DEFAULT_PLANE_COLNAME] = false;
                dt.Rows.Add(row);
                // Moving the current cell to the last row makes the new plane the target of the
                // edit and sketching commands.
                dgvPlane.CurrentCell = dgvPlane.Rows[dgvPlane.RowCount - 1].Cells[0];

                ((Feature)swRefPln).Select2(false, 0);
                //生成したFeatureを追加
                this.MadeFeats.Add(swFeat);
                //編集ボタンを有効
                this.btnEditPlane.Enabled = true;
            }
        }
        /// <summary>
        /// Detaches the add-plane dialog's handlers once it has finished.
        /// </summary>
        private void pln_Finished(object sender, System.EventArgs e)
        {
            ((InputPlane)sender).Committed -= pln_Committed;
            ((InputPlane)sender).Finished -= pln_Finished;
        }

        /// <summary>
        /// axis_Committed 
        /// 作成されたスケッチを指定した[中心線またはエッジ]で回転
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axis_Committed(object sender, System.EventArgs e)
        {
            // The active document is read again, so the revolve is applied to whichever part is
            // active when the dialog commits.
            this.swPart = (PartDoc)this.swApp.ActiveDoc;
            ModelDoc2 swModel = (ModelDoc2)this.swPart;
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            // Full revolution of 2π radians, in one direction.
            double revAngle = 2 * Math.PI;

            // The axis dialog carries the sketch to revolve and one of three axis kinds: a
            // centre-line feature, an edge or a sketch.
            InputAxis RevolveSkech = (InputAxis)sender;
            swModel.ClearSelection2(true);

            if (RevolveSkech.AxisFeat != null)
            {//中心線
                swModel.ClearSelection2(true);
                //中心線が選択されていない場合は元の処理に戻る
                double[] sktchPt = new double[3];
                // Without a point on the centre line the axis cannot be selected, so a warning is
                // shown and no revolve is made.
                if (RevolveSkech.AxisPoint == null || RevolveSkech.AxisPoint.Length == 0)
                {
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME,
                        Properties.Resources.MSG_017);
                    return;
                }

                // Only the first three coordinates are used to pick the axis by position.
                Array.Copy(RevolveSkech.AxisPoint, sktchPt, 3);
                // Selects the axis at that point with mark 4, the mark that identifies the revolve
                // axis.
                swModel.Extension.SelectByID2("", "AXIS", sktchPt[0], sktchPt[1], sktchPt[2], false, 4, null, 0);
            }
            else if (RevolveSkech.AxisEdge != null)
            {//エッジ
                // The edge is selected with the same axis mark 4.
                swModel.ClearSelection2(true);
                ((Entity)RevolveSkech.AxisEdge).Select2(false, 4);
            }
            else if (RevolveSkech.AxisSktch != null)
            {//スケッチ
                swModel.ClearSelection2(true);
                RevolveSkech.AxisSktch.Select4(false, null);
                // The sketch itself has no mark argument, so mark 4 is set on the first selected
                // object afterwards.
                swSelMgr.SetSelectedObjectMark(1, 4, (int)swSelectionMarkAction_e.swSelectionMarkSet);
            }
            ((Feature)RevolveSkech.RevolveSketch).Select2(true, 0);
            // The profile sketch was appended with mark 0; FeatureRevolve uses the marked axis and
            // the profile, one direction, full angle.
            Feature swFeat = swModel.FeatureManager.FeatureRevolve(revAngle, false,
                0, (int)swRevolveType_e.swRevolveTypeOneDirection, 0,
                false, true, true);
            //右クリック　ディフォルト戻し
            swSelMgr.EnableContourSelection = false;

            // A failed revolve shows a warning and leaves MadeFeats and the undo state unchanged.
            if (swFeat == null)
            {
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME,
                    Properties.Resources.MSG_018);
                return;
            }
            else
            {
                // Same undo and combine bookkeeping as depth_Committed: the revolve becomes
                // undoTarget, combines set undoCombine.
                this.MadeFeats.Add(swFeat);
                this.undoTarget = swFeat.GetHashCode();
                this.undoCombine = 0;
                //結合
                List<Feature> combineFeats = MakeCombineFeature(swModel, swFeat);
                if (combineFeats != null)
                {
                    MadeFeats.AddRange(combineFeats);
                    this.undoCombine = MadeFeats[MadeFeats.Count - 1].GetHashCode();
                    // When no combine was added, the last entry is the revolve itself and the
                    // combine hash is cleared.
                    if (this.undoCombine.Equals(this.undoTarget))
                    {
                        this.undoCombine = 0;
                    }
                }
            }

            // ver 1.2.0 
            btnReSolid.Enabled = true;
            // Angle boxes are reset so the next sketch has no angle guide.
            this.chkEncyoku.Checked = false;
            this.chkSuihei.Checked = false;
        }


        /// <summary>
        /// Detaches the axis dialog's handlers once it has finished.
        /// </summary>
        private void axis_Finished(object sender, System.EventArgs e)
        {
            ((InputAxis)sender).Committed -= axis_Committed;
            ((InputAxis)sender).Finished -= axis_Finished;
        }
        #endregion


        #region ClassMethod

        /// <summary>
        /// Raises CommandFinished only when a handler is attached.
        /// </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (this.CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        //クリックイベント↓↓↓ DrawingDoc
        private int DrawingDoc_NewSelectionNotify()
        {
            //スケッチ作成モードでない場合は無視する
            if (!this.chkSketching.Checked)
            {
                // Drawing clicks outside a sketching session are ignored; every path returns 0.
                return 0;
            }
            // The selection is read from the drawing, while new geometry goes to the part model.
            SelectionMgr selMgr = (SelectionMgr)((ModelDoc2)swDraw).SelectionManager;
            ModelDoc2 swModel = (ModelDoc2)swPart;
            ModelDocExtension swModExt = swModel.Extension;
            //選択肢１のみ
            if (selMgr.GetSelectedObjectCount2(-1) != 1)
            {
                // Only a single selected object is handled; multiple or empty selections are
                // ignored.
                return 0;
            }

            // Only sketch segments and sketch points are relevant; anything else is ignored.
            if (selMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHSEGS
                || selMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHPOINTS)
            {
                // First phase: no base point yet, so a sketch point becomes the base; a segment
                // clicked now is not copied.
                if (this.swBaseSktchPt == null)
                {//基準となるスケッチ点

                    if (selMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHPOINTS)
                    {
                        this.swBaseSktchPt = (SketchPoint)selMgr.GetSelectedObject6(1, -1);
                        // Default plane: the base point alone is enough; either show the triad for
                        // the angle guide or prompt for segments.
                        if (this.IsDefaultPlaneSketching)
                        {
                            if (flgNeedAngleGuide)
                            {
                                // ver 1.2.0
                                drawManipulator(false);
                            }
                            else
                            {
                                this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_4;
                            }
                        }
                    }
                    // Selected plane: if the part point was picked first, the offset base is
                    // computed now; otherwise PartDoc_NewSelectionNotify computes it when the part
                    // point arrives.
                    if (!this.IsDefaultPlaneSketching && PartPoint != null)
                    {
                        BaseSktchPt = CalculateBasePoint(this.swBaseSktchPt, PartPoint);
                        if (flgNeedAngleGuide)
                        {
                            // ver 1.2.0
                            drawManipulator(false);
                        }
                        else
                        {
                            this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_4;
                        }
                    }
                }
                else
                {//線

                    // On a selected plane, segment clicks are ignored until a point has been
                    // picked in the part.
                    if (!this.IsDefaultPlaneSketching && PartPoint == null)
                    {
                        return 0;
                    }

                    // With an angle guide requested and none chosen yet, the next clicked segment
                    // becomes the guide instead of being copied.
                    if (flgNeedAngleGuide && swAngleGuide == null)
                    {
                        SketchSegment skSegment = (SketchSegment)selMgr.GetSelectedObject6(1, -1);
                        if (skSegment != null)
                        {
                            // Only straight lines can serve as a guide, because their Angle is
                            // used.
                            if (skSegment.GetType() == (int)swSketchSegments_e.swSketchLINE)
                            {
                                this.swAngleGuide = (SketchLine)skSegment;
                                // Redraws the triad aligned to the guide line.
                                drawManipulator(true);
                                this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_4;
                            }
                        }
                    }
                    else
                    {
                        // Copy phase: sketch points are ignored here, only segments are copied.
                        if(selMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHSEGS)
                        {
                            SketchSegment selSegment = (SketchSegment)selMgr.GetSelectedObject6(1, -1);
                            //スケッチを選択し直した場合に地万にする
                            for (int i = 0; i < this.SelectedSketch.Count; i++)
                            {
                                // Clicking a segment already copied acts as a toggle: its copy is
                                // deleted and both parallel entries are removed.
                                if (this.SelectedSketch[i] == selSegment)
                                {
                                    //作成したスケッチを削除
                                    this.DrawedSketch[i].Select4(false, null);
                                    swModel.EditDelete();
                                    this.SelectedSketch.RemoveAt(i);
                                    this.DrawedSketch.RemoveAt(i);

                                    return 0;
                                }
                            }


                            // Dimension entry and inference are turned off and direct database
                            // insertion turned on while the copy is drawn, and restored right
                            // after.
                            SetSystemOptionOff();

                            //スケッチセグメント選択
                            DrawSketchSegment sktchSgm = null;
                            // The base point depends on the mode: the drawing sketch point on the
                            // default plane, the offset array on a selected plane.
                            if (IsDefaultPlaneSketching)
                            {
                                sktchSgm = new DrawSketchSegment(swModel, this.swBaseSktchPt,
                                    selSegment);
                            }
                            else
                            {
                                sktchSgm = new DrawSketchSegment(swModel, this.BaseSktchPt,
                                    selSegment);
                            }
                            // Draw returns the new segment in the part, or null when nothing was
                            // drawn.
                            SketchSegment DrwSgm = sktchSgm.Draw();

                            if (flgNeedAngleGuide && DrwSgm != null)
                            {
                                // Rotation cancels the guide's angle; for a guide at 30° the angle
                                // is -0.5236 rad.
                                double bakAngle = swAngleGuide.Angle * -1;
                                // After the triad was flipped, an extra -π is applied, giving
                                // -0.5236 - π for the same guide.
                                if (this.reverseAngle)
                                {
                                    bakAngle = bakAngle - System.Math.PI;
                                }
                                // With chkEncyoku checked, a further π/2 is added; the 30° guide
                                // then gives +1.0472 rad.
                                if (this.chkEncyoku.Checked)
                                {
                                    bakAngle += System.Math.PI / 2;
                                    DrwSgm.Select(false);
                                    // Moves the new segment (no copy, one instance, keeping
                                    // relations) about the Z axis through PartPoint.
                                    swModExt.RotateOrCopy(
                                        false, 1,
                                        true, PartPoint[0], PartPoint[1], PartPoint[2],
                                        0, 0, 1, bakAngle);
                                    swModel.ClearSelection2(true);
                                }
                                else
                                {
                                    // Otherwise the segment is rotated by the unchanged angle
                                    // about the same point and axis.
                                    DrwSgm.Select(false);
                                    swModExt.RotateOrCopy(
                                        false, 1,
                                        true, PartPoint[0], PartPoint[1], PartPoint[2],
                                        0, 0, 1, bakAngle);
                                    swModel.ClearSelection2(true);
                                }
                            }

                            // Only drawn segments are recorded, keeping both lists the same
                            // length.
                            if (DrwSgm != null)
                            {
                                this.SelectedSketch.Add(selSegment);
                                this.DrawedSketch.Add(DrwSgm);
                            }
                            // Restores the preferences saved in the constructor and turns off
                            // direct database insertion.
                            SetSystemOptionDefault();
                        }
                    }
                }
            }

            return 0;
        }

        //マニピュレータイベント↓↓↓
        private void AttachManipulatorEvent()
        {
            // Guarded because no handler exists until drawManipulator has run.
            if (manipulatorHandle != null)
            {
                // The SwitchAngle event is routed to switchHandle, which flips the triad.
                manipulatorHandle.SwitchAngle += new SwitchAngleEventHandler(switchHandle);
            }
        }
        private void DetachManipulatorEvent()
        {
            if (manipulatorHandle != null)
            {
                manipulatorHandle.SwitchAngle -= new SwitchAngleEventHandler(switchHandle);
            }
        }

        //ドキュメント終了イベント
        private int Document_DestroyNotify()
        {
            // When a hooked document is destroyed the form closes, which runs the normal
            // FormClosed cleanup.
            Close();
            return 0;
        }

        //選択イベント↓↓↓ PartDoc
        /// <summary>
        /// PartDoc.NewSelectionNotify event
        /// </summary>
        /// <returns></returns>
        private int PartDoc_NewSelectionNotify()
        {
            //規定の平面モードの場合は無視
            if (this.IsDefaultPlaneSketching)
            {
                // Part selections matter only on selected planes.
                return 0;
            }

            ModelDoc2 swModel = (ModelDoc2)this.swPart;
            if (swModel.SelectionManager == null)
            {
                return 0;
            }

            // Only a single selected object is handled.
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            //選択肢１のみ
            if (swSelMgr.GetSelectedObjectCount2(-1) != 1)
            {
                return 0;
            }

            // Accepts a model vertex, a sketch point or an external sketch point as the part-side
            // reference.
            if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelVERTICES
                || swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHPOINTS
                || swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelEXTSKETCHPOINTS)
            {
                //頂点
                if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelVERTICES)
                {
                    // A vertex returns model coordinates, which are converted below.
                    Vertex swVertex = (Vertex)swSelMgr.GetSelectedObject6(1, -1);
                    MathPoint swPt = (MathPoint)((MathUtility)swApp.GetMathUtility()).CreatePoint(swVertex.GetPoint()); //選択した頂点
                    // Requires an open sketch in the part, whose transform maps model space into
                    // sketch space.
                    Sketch SelSketch = (Sketch)swModel.GetActiveSketch2();
                    swPt = (MathPoint)swPt.MultiplyTransform(SelSketch.ModelToSketchTransform); //スケッチ点に
                    // PartPoint ends up in the coordinates of the active sketch.
                    PartPoint = (double[])swPt.ArrayData;
                }
                else
                {
                    // A sketch point already has sketch coordinates, so X, Y and Z are copied
                    // directly.
                    SketchPoint swSketchPt = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);
                    PartPoint = new double[3];
                    PartPoint[0] = swSketchPt.X;
                    PartPoint[1] = swSketchPt.Y;
                    PartPoint[2] = swSketchPt.Z;
                }

                //基準となるスケッチ点が選択されていたら、スケッチ平面を作成
                if ((!this.IsDefaultPlaneSketching) && this.swBaseSktchPt != null)
                {
                    // If the drawing base point was chosen first, the offset base is computed here
                    // instead of in the drawing handler.
                    BaseSktchPt = CalculateBasePoint(this.swBaseSktchPt, PartPoint);
                    if (flgNeedAngleGuide)
                    {
                        // ver 1.2.0
                        drawManipulator(false);
                    }
                    else
                    {
                        // Prompts for segment selection when no angle guide is needed.
                        this.tslMessage.Text = Properties.Resources.ConvertMenu_tslMessage_4;
                    }
                    ((ModelDoc2)swDraw).ClearSelection2(true); //---------------------------Draw 選択クリア
                }

            }
            // The return value is ignored; 0 is returned in every case.
            return 0;
        }

        /// <summary>
        /// 基準点を計算
        /// Solidworks特有の値（クリックされたスケッチ点）とPartDocで用いられる値（スケッチ点）が異なるため
        /// </summary>
        /// <param name="swSktchPt"></param>
        /// <param name="PartPt"></param>
        private double[] CalculateBasePoint(SketchPoint swSktchPt, double[] PartPt)
        {
            // Component-wise difference: drawing base (0.05, 0.02, 0) minus part point (0.01,
            // 0.01, 0) gives (0.04, 0.01, 0).
            double[] rtnPoint = { swSktchPt.X - PartPt[0], swSktchPt.Y - PartPt[1], swSktchPt.Z - PartPt[2] };
            return rtnPoint;
        }
        /// <summary>
        /// 3D作成処理用のシステムオプション　falseオプション
        /// </summary>
        private void SetSystemOptionOff()
        {
            //寸法値入力を無効に
            this.swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, false);
            //スケッチ推定の便宜オフ
            this.swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSketchInference, false);
            //データベースへ直接追加
            ((ModelDoc2)swPart).SetAddToDB(true);
        }
        /// <summary>
        /// システムオプションを元に戻す
        /// </summary>
        private void SetSystemOptionDefault()
        {
            //寸法値入力の設定を復帰
            this.swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, this.inputDimValOnCreate);
            //スケッチ推定の便宜復帰
            this.swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSketchInference, this.sketchInference);
            //データベースへの直接追加を解除
            ((ModelDoc2)swPart).SetAddToDB(false);
        }

        /// <summary>
        /// スケッチ押し出し
        /// </summary>
        /// <param name="swSktch"></param>
        private Feature MakeExtrusionFeature(ModelDoc2 swModel, Sketch swSktch, double depth)
        {
            // The sign of depth picks the direction and its absolute value the length; -20 becomes
            // reverse direction with 0.02.
            bool isRev = false;
            if (depth < 0)
            {
                isRev = true;
            }

            ((Feature)swSktch).Select2(false, 0);
            // Single-ended blind extrusion starting from the sketch plane, using only the sketch
            // selected on the previous line.
            return (Feature)swModel.FeatureManager.FeatureExtrusion2(true, false, isRev,
                (int)swEndConditions_e.swEndCondBlind, 0, System.Math.Abs(depth) / 1000, 0, false,
                false, false, false,
                0, 0,
                false, false, false, false,
                false, false, false,
                (int)swStartConditions_e.swStartSketchPlane, 0, false);
        }

        /// <summary>
        /// 結合オブジェクトを作成する
        /// </summary>
        /// <param name="swModel"></param>
        /// <param name="swFeat"></param>
        private List<Feature> MakeCombineFeature(ModelDoc2 swModel, Feature swFeat)
        {
            bool result;

            //ボディ数取得
            object retVal = ((PartDoc)swModel).GetBodies2((int)swBodyType_e.swSolidBody, false);
            // All solid bodies in the part are counted, hidden ones included.
            int ln = ((object[])retVal).Length;
            // With one body or none there is nothing to combine, so null is returned rather than
            // an empty list.
            if (ln <= 1)
            {
                return null;
            }

            Body2[] Bodies = new Body2[ln];
            ((object[])retVal).CopyTo(Bodies, 0);

            //操作を取得
            int swBodyValue = 0;
            // The radio buttons, set from the clicked 3D button, pick the combine operation.
            if (this.rdoAdd.Checked == true)
            {
                swBodyValue = (int)swBodyOperationType_e.SWBODYADD;
            }
            else if (this.rdoCut.Checked == true)
            {
                swBodyValue = (int)swBodyOperationType_e.SWBODYCUT;

            }
            else if (this.rdoIntersect.Checked == true)
            {
                swBodyValue = (int)swBodyOperationType_e.SWBODYINTERSECT;
            }

            //Feature作成
            List<Feature> swCombFeatList = new List<Feature>();
            // Add and Intersect combine all bodies in one feature with no main body.
            if (this.rdoAdd.Checked == true ||
                this.rdoIntersect.Checked == true)
            {
                //ソリッドボディを渡して結合のFeatureを作成（最初　+　次、から最後まで）
                Feature swCombFeature =
                    (Feature)swModel.FeatureManager.InsertCombineFeature(swBodyValue, null, Bodies);
                // A failed combine adds nothing, so the list can come back empty.
                if (swCombFeature != null)
                {
                    swCombFeatList.Add(swCombFeature);
                }
            }
            else
            {
                //Featureが対象とするBody取得
                List<Body2> ExtrusionBody = GetAllBodies(swFeat);

                // Cut makes one combine per existing body, with that body as main and the new
                // feature's bodies as tools.
                foreach (Body2 swBody in Bodies)
                {
                    result = ExtrusionBody.Exists(delegate(Body2 swBody2)
                    {
                        return swBody2.Equals(swBody);
                    });
                    // The new feature's own bodies are skipped as main bodies.
                    if (result == true)
                    {
                        continue;
                    }

                    Feature swCombFeature =
                        (Feature)swModel.FeatureManager.InsertCombineFeature(swBodyValue, swBody, ExtrusionBody.ToArray());
                    if (swCombFeature != null)
                    {
                        swCombFeatList.Add(swCombFeature);
                    }
                }
            }
            // May be empty, for example when every combine failed.
            return swCombFeatList;
        }
        /// <summary>
        /// Featureが作成するBodyを取得
        /// </summary>
        /// <param name="swFeat"></param>
        /// <returns></returns>
        private List<Body2> GetAllBodies(Feature swFeat)
        {
            bool result;
            // Distinct bodies that own at least one face of the feature.
            List<Body2> Bodies = new List<Body2>();
            //コンバート平面中心線に対する左右の押し出しの為　
            //押し出しFetureを作成すると、２つのBodyを作成するから、それを結合の対象としました
            object[] Faces = (object[])swFeat.GetFaces();
            for (int i = 0; i < Faces.Length; i++)
            {
                Face2 swFace = (Face2)Faces[i];
                Body2 swBody1 = (Body2)swFace.GetBody();
                // Bodies are compared with Equals, so each body is listed once even when many
                // faces share it.
                result = Bodies.Exists(delegate(Body2 swBody)
                {
                    return swBody.Equals(swBody1);
                });
                if (result == false)
                {
                    Bodies.Add(swBody1);
                }
            }
            return Bodies;
        }

        //3次元作成モード開始ボタン
        private void btnThreeDimension_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click starts with the retry flag cleared, so the finally block resets the
                // UI unless a retry is chosen below.
                isRetrySelection = false;

                ModelDoc2 swModel = (ModelDoc2)swPart;
                Sketch swSktch = (Sketch)swModel.GetActiveSketch2();
                // With no open sketch in the part, only the part selection event is detached and
                // the UI reset.
                if (swSktch != null)
                {
                    // An empty sketch is closed and the operation ends; the finally block still
                    // resets the UI.
                    if (swSktch.GetSketchSegments() == null)
                    {
                        swModel.SketchManager.InsertSketch(true);
                        this.tslMessage.Text = String.Empty;
                        return;
                    }
                    int nSelct = 0, nRef = 0;
                    // A nonzero result means the sketch is not usable as an extrusion profile as
                    // it stands.
                    if (swSktch.CheckFeatureUse((int)swSketchCheckFeatureProfileUsage_e.swSketchCheckFeature_BASEEXTRUDE, ref nSelct, ref nRef) != 0)
                    {
                        // Anything but Yes abandons the sketch: it is closed, recorded for later
                        // removal and the guide removed.
                        if (Message.ShowYesNoMessage(Convert2Dto3D.APP_NAME,
                            Properties.Resources.MSG_019) != System.Windows.Forms.DialogResult.Yes)
                        {
                            swModel.SketchManager.InsertSketch(true);

                            //今後消されるために登録
                            this.MadeFeats.Add((Feature)swSktch);

                            this.tslMessage.Text = String.Empty;

                            // ver 1.2.0
                            removeManipulator(true);

                            return;
                        }
                        else
                        {
                            // Yes keeps the sketch open and sketching on; the retry flag makes the
                            // finally block skip EnableSketching.
                            isRetrySelection = true;
                            this.chkSketching.Text = Properties.Resources.chkSketching_1;
                            return;
                        }
                    }
                    // A valid sketch is closed and recorded before the dialog uses it.
                    swModel.SketchManager.InsertSketch(true);
                    this.MadeFeats.Add((Feature)swSktch);

                    //ビューをアイソメとする
                    swModel.ShowNamedView2("", 7);
                    //フィットズーム
                    swModel.ViewZoomtofit2();

                    //ラジオボタンのセットをDlgで判断
                    if (((Button)sender).Name == this.btnAdd.Name)
                    {
                        // The radio button matching the clicked button is what MakeCombineFeature
                        // reads later.
                        this.rdoAdd.Checked = true;
                    }
                    else if (((Button)sender).Name == this.btnCut.Name)
                    {
                        this.rdoCut.Checked = true;
                    }
                    else if (((Button)sender).Name == this.btnIntersect.Name)
                    {
                        this.rdoIntersect.Checked = true;
                    }

                    //押出ダイヤログ
                    if (rdoMakeExtrusion.Checked)
                    {
                        // Extrusion: modeless depth dialog; depth_Committed makes the solid.
                        InputDepth Depth = new InputDepth(this, this.swApp, swModel, swSktch, this.swDraw);
                        Depth.Committed += new CommitEventHandler(depth_Committed);
                        Depth.Finished += new FinishEventHandler(depth_Finished);
                        Depth.Show(this);
                    }
                    else
                    {//回転ダイヤログ
                        // Revolve: modeless axis dialog; axis_Committed makes the solid.
                        InputAxis swAx = new InputAxis(this, this.swApp, swModel, this.swPart, swSktch);
                        swAx.Committed += new CommitEventHandler(axis_Committed);
                        swAx.Finished += new FinishEventHandler(axis_Finished);
                        swAx.Show(this);
                    }
                }
                // Part-side point picking is no longer needed once the sketch is closed.
                DetachPartSelectionEvent();//3Dの選択イベント解除

            }
            finally
            {
                // Runs also on the early returns, so the UI goes back to plane selection except
                // during a retry.
                if (!isRetrySelection)
                {
                    EnableSketching();
                }
            }
        }

        /// <summary>
        /// Returns the UI to plane and sketch selection with extrusion as the shape.
        /// </summary>
        private void EnableSketching()
        {
            //スケッチ作成
            this.grpSketching.Enabled = true;
            // Unchecking raises chkSketching_CheckedChanged, which resets the caption, status and
            // panel.
            this.chkSketching.Checked = false;
            //規定値を設定
            this.rdoMakeExtrusion.Checked = true;

            this.pnlThreeDimension.Enabled = false;

            // The triad and angle guide are dropped, so the next session starts without them.
            removeManipulator(true);
        }

        /// <summary>
        /// Builds the prompt for picking a guide line, prefixed according to chkSuihei.
        /// </summary>
        private void ShowAngleGuidMsg()
        {
            string sTarget = string.Empty;
            if (this.chkSuihei.Checked)
            {
                sTarget = Properties.Resources.target_1;
            }
            else
            {
                sTarget = Properties.Resources.target_2;
            }
            // The drawing selection is cleared so the base point click is not handled again.
            tslMessage.Text = sTarget + Properties.Resources.ConvertMenu_tslMessage_5;
            ((ModelDoc2)(swDraw)).ClearSelection2(true);
        }

        /// <summary>
        /// Keeps at most one angle box checked; unchecking chkSuihei re-enters its handler, which
        /// does nothing when unchecked.
        /// </summary>
        private void chkEncyoku_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkEncyoku.Checked)
            {
                this.chkSuihei.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of chkEncyoku_CheckedChanged.
        /// </summary>
        private void chkSuihei_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSuihei.Checked)
            {
                this.chkEncyoku.Checked = false;
            }
        }

        /// <summary>
        /// Shows the triad at the base point; withAngle false uses standard axes, true aligns it to
        /// the guide line.
        /// </summary>
        private void drawManipulator(bool withAngle)
        {
            // Any earlier triad is removed first, but the guide line is kept.
            removeManipulator(false);
            if (withAngle)
            {
                // Needs a base point and a guide line when aligning; without them nothing is
                // shown.
                if (!flgNeedAngleGuide || swBaseSktchPt == null || swAngleGuide == null)
                {
                    return;
                }
            }
            else
            {
                if (!flgNeedAngleGuide || swBaseSktchPt == null)
                {
                    return;
                }
            }
            double rate = Math.PI / 180;

            // Axis vectors have length 1.
            double LEN = 1;
            double RIGHT_ANGLE = 90 * rate;

            // Without a guide, X ends at 0 and Y at 90°, giving the standard axes.
            double xAngle = RIGHT_ANGLE;
            double yAngle = RIGHT_ANGLE;

            if (withAngle)
            {
                // Both axes start at the guide's angle θ.
                xAngle = this.swAngleGuide.Angle;
                yAngle = this.swAngleGuide.Angle;
                if (chkSuihei.Checked)
                {
                    // With chkSuihei the Y axis is turned 90° past the guide; with θ = 30°, X is
                    // (0.866, 0.5) and Y is (-0.5, 0.866).
                    yAngle += RIGHT_ANGLE;
                }
                else
                {
                    // Otherwise X is turned back 90° and Y follows the guide.
                    xAngle -= RIGHT_ANGLE;
                }
            }
            else
            {
                xAngle -= RIGHT_ANGLE;
            }

            // Unit vectors in the XY plane from the two angles.
            double v1X = LEN * Math.Cos(xAngle);
            double v1Y = LEN * Math.Sin(xAngle);
            double v2X = LEN * Math.Cos(yAngle);
            double v2Y = LEN * Math.Sin(yAngle);

            MathUtility swMathUt = (MathUtility)swApp.GetMathUtility();
            MathVector v1 = (MathVector)swMathUt.CreateVector(new double[] { v1X, v1Y, 0.0 });
            MathVector v2 = (MathVector)swMathUt.CreateVector(new double[] { v2X, v2Y, 0.0 });


            // The triad is drawn in the drawing, not in the part.
            ModelDoc2 swModel = (ModelDoc2)swDraw;

            // A new handler per triad; AttachManipulatorEvent connects its SwitchAngle event.
            this.manipulatorHandle = new ManipulatorHandler2();

            Manipulator swMans = (Manipulator)swModel.ModelViewManager.CreateManipulator(
                (int)swManipulatorType_e.swTriadManipulator, manipulatorHandle);
            // The triad only shows direction and cannot be selected.
            swMans.Selectable = false;
            swTriadManipulator = (TriadManipulator)swMans.GetSpecificManipulator();
            swTriadManipulator.XAxis = v1;
            swTriadManipulator.YAxis = v2;
            AttachManipulatorEvent();

            // Transform of the first view's sketch, used to place the triad.
            MathTransform swTrans = ((Sketch)((View)swDraw.GetFirstView()).GetSketch()).ModelToSketchTransform;

            MathPoint basePt = (MathPoint)swMathUt.CreatePoint(new double[] { swBaseSktchPt.X, swBaseSktchPt.Y, 0.0 });
            // The base point's sketch coordinates are mapped to model space through the inverse
            // transform.
            basePt = (MathPoint)basePt.MultiplyTransform((MathTransform)swTrans.Inverse());
            swTriadManipulator.Origin = basePt;

            // Hides all planes, rings and the origin, leaving only the axis arrows.
            swTriadManipulator.DoNotShow = (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowXYPlane +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowYZPlane +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowZXPlane +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowXAxisRing +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowYAxisRing +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowZAxisRing +
                            (int)swTriadManipulatorDoNotShow_e.swTriadManipulatorDoNotShowOrigin;

            swMans.Show(swModel);

            //中心線の選択を外す
            ((ModelDoc2)this.swDraw).ClearSelection2(true);
            // A new triad always starts unflipped.
            reverseAngle = false;

            if (!withAngle)
            {
                // Without a guide yet, the user is prompted to pick the guide line.
                ShowAngleGuidMsg();
            }
        }

        /// <summary>
        /// Flips the triad 180° in the XY plane and records the flip for the rotation of copied
        /// segments.
        /// </summary>
        private void switchHandle()
        {
            MathUtility swMathUt = (MathUtility)swApp.GetMathUtility();
            reverseAngle = (!reverseAngle);

            double[] arrData = (double[])swTriadManipulator.XAxis.ArrayData;
            // Negating X and Y turns (0.866, 0.5) into (-0.866, -0.5).
            arrData[0] *= -1.0;
            arrData[1] *= -1.0;
            swTriadManipulator.XAxis = (MathVector)swMathUt.CreateVector(arrData);

            arrData = (double[])swTriadManipulator.YAxis.ArrayData;
            arrData[0] *= -1.0;
            arrData[1] *= -1.0;
            swTriadManipulator.YAxis = (MathVector)swMathUt.CreateVector(arrData);

            // Redraws the triad with the new axes.
            swTriadManipulator.UpdatePosition();
        }

        /// <summary>
        /// Removes the triad and its event hook; the guide line is also dropped when
        /// clearAngleGuide is true.
        /// </summary>
        private void removeManipulator(bool clearAngleGuide)
        {
            if (swTriadManipulator != null)
            {
                ((Manipulator)swTriadManipulator).Remove();
                swTriadManipulator = null;
                // Detached after the triad is removed, while manipulatorHandle is still set.
                DetachManipulatorEvent();
            }
            if (clearAngleGuide)
            {
                this.swAngleGuide = null;
            }
        }

        // ver1.2.0 元に戻る        -s　ver1.2.0
        private void btnReSolid_Click(object sender, EventArgs e)
        {
            // Only one undo is allowed per created solid.
            this.btnReSolid.Enabled = false;
            // Nothing is undone before any extrusion or revolve.
            if (this.MadeFeats == null || this.undoTarget == 0)
            {
                return;
            }

            ((ModelDoc2)swDraw).ClearSelection2(true);
            ((ModelDoc2)swPart).ClearSelection2(true);

            Feature swFeat = null;
            Feature swCombine = null;

            ModelDoc2 swModel = (ModelDoc2)this.swPart;
            // The last recorded entry must be either the combine or the solid itself.
            int nIdx = MadeFeats.Count - 1;
            object w_ojb = MadeFeats[nIdx];

            // Only real feature objects are handled; otherwise nothing is deleted.
            if (w_ojb == null || w_ojb.GetType() != typeof(FeatureClass))
            {
                return;
            }

            // With a combine recorded, the last entry must be that combine and the solid must be
            // the entry before it.
            if (this.undoCombine != 0)
            {//結合Herfが生成された場合
                swCombine = (Feature)w_ojb;
                if (!swCombine.GetHashCode().Equals(this.undoCombine))
                {
                    return;
                }
                //保存Fetureの確認
                bool combOK = swCombine.GetTypeName().Equals("Boss") || swCombine.GetTypeName().Equals("CombineBodies");
                // Only combine-type features are deleted, and there must be an entry left for the
                // solid.
                if (!combOK || this.MadeFeats.Count < 2)
                {
                    return;
                }
                w_ojb = MadeFeats[MadeFeats.Count - 2];
            }

            //保存Fetureの確認
            if ((w_ojb == null) || (w_ojb.GetType() != typeof(FeatureClass)))
            {
                return;
            }
            swFeat = (Feature)w_ojb; //押し出し
            // The profile sketch is captured before deletion so it can be reopened afterwards.
            Feature swFirstSk = (Feature)swFeat.GetFirstSubFeature();
            if (swFirstSk == null)
            {
                return;
            }

            //選択
            if (swCombine != null)
            {
                // The combine is selected first and the solid appended, so both go in one delete.
                swCombine.Select(false);
            }
            swFeat.Select(true);
            //削除
            int ret = swModel.Extension.DeleteSelection2(0);
            //保存Fetureのリストから削除
            if (swCombine != null)
            {
                // Removed from MadeFeats so the folder and later undos no longer refer to them.
                MadeFeats.Remove(swCombine);
            }
            MadeFeats.Remove(swFeat);

            //スケッチを選択して編集
            swFirstSk.Select(false);
            // Reopens the profile sketch and returns the UI to the 3D operation buttons, so the
            // user can edit it and make the solid again.
            ret = swModel.EditSketch();
            this.pnlThreeDimension.Enabled = true;
            this.grpSketching.Enabled = false;
        }   // ver1.2.0        -e
        #endregion
    }
    #endregion
}
