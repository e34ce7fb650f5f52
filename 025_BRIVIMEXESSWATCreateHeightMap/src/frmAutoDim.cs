/*
 * Colours faces of a part shown in the active drawing by their height above a chosen base vertex.
 * The user first picks a vertex, which stores its Z value and its part path. Then the user ticks
 * views, either in the grid or by picking views of the same part in the drawing. The drawing's
 * selection event drives this two-step picking, switching between vertex mode and view mode
 * through the radio buttons. Run validates the choices, then walks the visible faces of the ticked
 * views inside a single undo step, colouring flat faces and, optionally, their features. Drawing
 * event handlers live from Load until the form closes or the document is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib;
using BRIVIMEX.ES.SWAT.Common;

using View = SolidWorks.Interop.sldworks.View;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap
{
    public partial class frmAutoDim : Form
    {
        /// <summary>
        /// Wraps the drawing's selection filter. Each radio button sets it to vertices or to
        /// drawing views, and RemoveHandlers clears it with an empty list.
        /// </summary>
        private SwSelectionFilter swSelection = null;

        /// <summary>
        /// The drawing that was active when the form loaded. Every later step reads views and
        /// selections from it, not from whatever document is active at that moment.
        /// </summary>
        private DrawingDoc sldDraw = null;
        /// <summary>
        /// Z coordinate of the picked base vertex, as returned by Vertex.GetPoint. processMarking
        /// subtracts it from each face's top Z to get that face's height.
        /// </summary>
        private double mdblZLevel = 0;
        /// <summary>
        /// Upper-cased path of the part that owns the base vertex. While it is empty, no base point
        /// has been picked, and ValidateSolidWorks stops the run. Views picked in the drawing are
        /// accepted only if their part path, upper-cased, matches it, so the comparison ignores
        /// case.
        /// </summary>
        private string mstrPartPath = string.Empty;

        public frmAutoDim()
        {
            InitializeComponent();
        }

        private void frmDimension_Load(object sender, EventArgs e)
        {
            // Casts the active document to a drawing. Load therefore needs a drawing to be active
            // when the form opens.
            sldDraw = (DrawingDoc)CreateHeightMap.sldApp.ActiveDoc;
            swSelection = new SwSelectionFilter(CreateHeightMap.sldApp);

            //モデルのあるビューを一覧に表示
            View sldView = (View)sldDraw.GetFirstView();
            // Walks the views in the order GetFirstView and GetNextView return them.
            while (sldView != null)
            {
                // Only views that reference a model get a row, so the grid holds model views only.
                if (sldView.ReferencedDocument != null)
                {
                    // Each row starts unticked, followed by the view name and the path of its
                    // model. Elsewhere, views are matched to rows by name alone.
                    dgvMain.Rows.Add(false, sldView.Name, ((ModelDoc2)sldView.ReferencedDocument).GetPathName());
                }

                sldView = (View)sldView.GetNextView();
            }

            //イベントハンドラ登録
            sldDraw.DestroyNotify2 += sldDraw_DestroyNotify2;
            // From here until RemoveHandlers runs, every selection change in the drawing calls
            // sldDraw_NewSelectionNotify.
            sldDraw.NewSelectionNotify += sldDraw_NewSelectionNotify;

            //基準点の選択から始める(ビューの選択と実行は基準点を選んでから)
            rbTarget.Enabled = false;
            btnRun.Enabled = false;
            // rbBase starts unchecked in the designer, so this line fires radio_CheckedChanged,
            // which sets the vertex filter for the first pick.
            rbBase.Checked = true;
        }

        private void frmDimension_FormClosed(object sender, FormClosedEventArgs e)
        {
            //フォーカスロック解除
            ClearFocusLocked();

            //イベントハンドラ削除
            RemoveHandlers();
        }

        /// <summary>
        /// 図面のイベントハンドラを外し、選択フィルターを戻す
        /// </summary>
        private void RemoveHandlers()
        {
            // Detaches both drawing events so that no callback reaches this form after it closes
            // or after the drawing is gone.
            sldDraw.DestroyNotify2 -= sldDraw_DestroyNotify2;
            sldDraw.NewSelectionNotify -= sldDraw_NewSelectionNotify;
            swSelection.SetSelectionFilters(new int[0]);
        }

        /// <summary>
        /// Hides and disables the form while it works. It shows the form again if validation fails
        /// or nothing was coloured, and closes it on success.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            btnRun.Enabled = false;
            this.Enabled = false;

            // Filled by ValidateSolidWorks with the distinct names of the ticked views.
            List<string> lstViewNames = null;
            // bErr is set only when validation fails. That path returns before the undo recording
            // and the Skippable call begin, so finally must not close either of them.
            bool bErr = false;
            bool bDone = false;
            this.Hide();

            try
            {
                // Validation shows its own warning, so this branch only needs to re-show the form.
                if (!ValidateSolidWorks(out lstViewNames))
                {
                    bErr = true;
                    return;
                }

                // Skippable(true) is paired with the Skippable(false) in finally, which runs
                // whenever validation passed.
                BraranexLib.Utility.Skippable(true);

                ((ModelDoc2)sldDraw).Extension.StartRecordingUndoObject();
                // Every colour change made by processMarking falls between Start and
                // FinishRecordingUndoObject, so a single undo reverts the whole run.
                bDone = processMarking(lstViewNames);
            }
            catch (Exception ex)
            {
                // An exception leaves bDone false, so after this error box the finally block also
                // shows the no-faces warning and re-shows the form.
                Message.ShowErrorMessage(CreateHeightMap.DLL_NAME, ex.Message);
            }
            finally
            {
                if (bErr)
                {
                    Show();
                    this.Enabled = true;
                    btnRun.Enabled = true;
                    btnRun.Focus();
                }
                else
                {
                    // This block runs after any validated attempt, including a failed one, so the
                    // undo record is always finished.
                    BraranexLib.Utility.Skippable(false);

                    ((ModelDoc2)sldDraw).Extension.FinishRecordingUndoObject(Properties.Resources.UndoObject);
                    if (bDone)
                    {
                        Message.ShowOKMessage(CreateHeightMap.DLL_NAME, Properties.Resources.MSG_001);
                        // Mono は無効なフォームを閉じないため、有効に戻してから閉じる
                        this.Enabled = true;
                        Close();
                    }
                    else
                    {
                        // Reached when no flat face passed the filters, or when an exception
                        // occurred. The form comes back so the user can change the ticked views.
                        Message.ShowWarningMessage(CreateHeightMap.DLL_NAME, Properties.Resources.MSG_002);
                        Show();
                        this.Enabled = true;
                        btnRun.Enabled = true;
                        btnRun.Focus();
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both radios share this handler, and it runs for the button being cleared as well as the
        /// one being set. The filter is chosen from sender alone.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rbBase)
            {
                // In base mode, picks are limited to vertices, matching the vertex check in
                // sldDraw_NewSelectionNotify.
                swSelection.SetSelectionFilters(new int[] { (int)swSelectType_e.swSelVERTICES });
            }
            else
            {
                swSelection.SetSelectionFilters(new int[] { (int)swSelectType_e.swSelDRAWINGVIEWS });
            }

            // The hint label is shown only while view picking is active.
            lblMessage.Visible = rbTarget.Checked;
        }

        /// <summary>
        /// When a row is selected in the grid, focus-locks the drawing view with that name, or
        /// returns if the name cell is empty.
        /// </summary>
        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            string strViewName = string.Empty;

            // Find out the selected Row.
            foreach (DataGridViewRow dgvRow in dgvMain.Rows)
            {
                if (dgvRow.Selected)
                {
                    // A row whose name cell is empty ends the handler without changing any lock.
                    if (dgvRow.Cells[ColViewName.Index].Value == null)
                    {
                        return;
                    }

                    strViewName = dgvRow.Cells[ColViewName.Index].Value.ToString();
                    break;
                }
            }

            // Validate.
            if (strViewName.Length.Equals(0))
            {
                return;
            }

            // Lock only the selected View.
            View sldView = (View)sldDraw.GetFirstView();
            while (sldView != null)
            {
                // Exclude blank view.
                if (sldView.ReferencedDocument != null)
                {
                    // Exactly one model view, the one whose name matches, ends up locked, and
                    // every other model view is unlocked.
                    sldView.FocusLocked = sldView.Name.Equals(strViewName);
                }

                sldView = (View)sldView.GetNextView();
            }
        }

        /// <summary>
        /// Called by the drawing when it is being destroyed. The form stays open, but its controls
        /// are disabled so nothing can touch the lost document.
        /// </summary>
        public int sldDraw_DestroyNotify2(int DestroyType)
        {
            // Only a real destroy detaches the handlers. Every other notification type leaves the
            // form working.
            if (DestroyType.Equals((int)swDestroyNotifyType_e.swDestroyNotifyDestroy))
            {
                //イベントハンドラサクジョ
                RemoveHandlers();

                lblInfo.Text = Properties.Resources.lblInfo1;
                rbBase.Enabled = false;
                rbTarget.Enabled = false;
                btnRun.Enabled = false;
                dgvMain.Enabled = false;
            }
            // Returns the same value whatever DestroyType was passed in.
            return (int)swDestroyNotifyType_e.swDestroyNotifyDestroy;
        }

        /// <summary>
        /// Handles each selection change in the drawing. What it does depends on the mode: a vertex
        /// pick in base mode, or a view toggle in view mode. It always returns 0.
        /// </summary>
        public int sldDraw_NewSelectionNotify()
        {
            int hr = 0;
            SelectionMgr selMgr = (SelectionMgr)((ModelDoc2)sldDraw).SelectionManager;

            // Any pick clears all focus locks, including one set from the grid.
            ClearFocusLocked();

            // Validate.
            if (!selMgr.GetSelectedObjectCount2(0).Equals(1))
            {
                // Picking several objects at once, or clearing the selection, does nothing.
                return hr;
            }

            if (rbBase.Checked)
            {
                // Base Point must be selected.
                if (!selMgr.GetSelectedObjectType3(1, 0).Equals((int)swSelectType_e.swSelVERTICES))
                {
                    return hr;
                }

                Vertex sldVertex = (Vertex)selMgr.GetSelectedObject6(1, 0);
                // The part is taken from the drawing view of the first selected object, not from
                // the vertex itself.
                ModelDoc2 swSelPartDoc = (ModelDoc2)selMgr.GetSelectedObjectsDrawingView(1).ReferencedDocument;

                // Must be part.
                if (swSelPartDoc.GetType() != (int)swDocumentTypes_e.swDocPART)
                {
                    Message.ShowWarningMessage(CreateHeightMap.DLL_NAME, Properties.Resources.MSG_003);
                    return hr;
                }

                // Store part path.
                mstrPartPath = swSelPartDoc.GetPathName().ToUpper();

                // Vertex Z座標
                double[] dblVertexParam = (double[])sldVertex.GetPoint();
                // Only the Z value of the point is kept. X and Y play no part in the height
                // calculation.
                mdblZLevel = dblVertexParam[(int)enmVertexPoint.Z];
                // The stored value stays in API units. CreateHeightMap.ConvertoToCurrent converts
                // it only for the label.
                lblZPos.Text = CreateHeightMap.ConvertoToCurrent(mdblZLevel).ToString();
                lblPartName.Text = System.IO.Path.GetFileName(swSelPartDoc.GetPathName());

                // A valid base pick unlocks view mode and Run, and switches to view mode, which
                // changes the selection filter.
                rbTarget.Enabled = true;
                rbTarget.Checked = true;
                btnRun.Enabled = true;

                ((ModelDoc2)sldDraw).ClearSelection2(true);
            }
            else
            {
                // Drawing view must be selected.
                if (!selMgr.GetSelectedObjectType3(1, 0).Equals((int)swSelectType_e.swSelDRAWINGVIEWS))
                {
                    // In view mode, anything other than a drawing view is ignored without a
                    // message.
                    return hr;
                }

                View sldView = (View)selMgr.GetSelectedObject6(1, 0);
                ModelDoc2 swSelPartDoc = (ModelDoc2)selMgr.GetSelectedObjectsDrawingView(1).ReferencedDocument;

                // Must be part.
                if (swSelPartDoc.GetType() != (int)swDocumentTypes_e.swDocPART)
                {
                    // A view of a non-part model is ignored silently, unlike in base mode, which
                    // shows a warning.
                    return hr;
                }

                // Check same part.
                if (mstrPartPath != swSelPartDoc.GetPathName().ToUpper())
                {
                    // Views of a different part are refused, because the base height belongs to
                    // the stored part.
                    Message.ShowWarningMessage(CreateHeightMap.DLL_NAME, Properties.Resources.MSG_004);
                    return hr;
                }

                // View Checkbox
                foreach (DataGridViewRow dgvRow in dgvMain.Rows)
                {
                    // Check if same view.
                    if (dgvRow.Cells[ColViewName.Index].Value.ToString().Equals(sldView.Name))
                    {
                        // Invert checkbox value.
                        dgvRow.Cells[ColCheckbox.Index].Value = !((bool)dgvRow.Cells[ColCheckbox.Index].Value);
                        // Toggles the first row with the same view name, so picking a view twice
                        // unticks it again.
                        break;
                    }
                }
                ((ModelDoc2)sldDraw).ClearSelection2(true);
            }

            return hr;
        }

        /// <summary>
        /// 選択したビューに表示される水平な面に、基準点からの高さの色を付ける。
        /// フィーチャーには、そのフィーチャーの最も高い面の色を付ける
        /// </summary>
        /// <param name="lstViewNames">ビュー名</param>
        /// <returns>True(色を付けた)/False(色を付ける面がない)</returns>
        private bool processMarking(List<string> lstViewNames)
        {
            // Becomes true as soon as one face passes the filters, even when only feature
            // colouring is enabled.
            bool bDone = false;
            // Keeps the largest height found for each feature. The features are coloured after all
            // views have been scanned.
            Dictionary<Feature, double> dicFeatureTop = new Dictionary<Feature, double>();

            View sldView = (View)sldDraw.GetFirstView();
            while (sldView != null)
            {
                // Only ticked views are scanned. For any other view, objFaces is null and the loop
                // below runs zero times.
                object[] objFaces = lstViewNames.Contains(sldView.Name) ?
                    (object[])sldView.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Face) : null;

                foreach (object objFace in objFaces ?? new object[0])
                {
                    Face2 sldFace = (Face2)objFace;
                    double[] dblBoxParam = (double[])sldFace.GetBox();

                    // 高さの決まる水平な面(XY)だけ。細長すぎる面は除く
                    if (GetFaceType(dblBoxParam) != CreateHeightMap.enmFaceType.XY ||
                        CheckInvalidAspectRatio(dblBoxParam, CreateHeightMap.enmFaceType.XY))
                    {
                        continue;
                    }

                    // Height above the base vertex uses the top Z of the face's box. For example,
                    // a zMax of 0.05 with a base Z of 0.02 gives 0.03. A face below the base
                    // vertex gives a negative height.
                    double dblHeight = dblBoxParam[(int)enmBoundingBox.zMax] - mdblZLevel;
                    if (cbxFace.Checked)
                    {
                        SetColor(sldFace, BraranexConfig.GetColorInfo(dblHeight));
                    }
                    if (cbxFeature.Checked)
                    {
                        Feature sldFeature = (Feature)sldFace.GetFeature();
                        double dblTop;
                        // A feature seen first, or seen again with a higher face, stores the new
                        // height. For example, faces at 0.01 and then 0.03 leave 0.03.
                        if (!dicFeatureTop.TryGetValue(sldFeature, out dblTop) || dblTop < dblHeight)
                        {
                            dicFeatureTop[sldFeature] = dblHeight;
                        }
                    }
                    bDone = true;
                }

                sldView = (View)sldView.GetNextView();
            }

            foreach (KeyValuePair<Feature, double> pair in dicFeatureTop)
            {
                // Each feature is coloured once, using the highest of its faces, and this happens
                // after all face colours have been applied.
                SetColor(pair.Key, BraranexConfig.GetColorInfo(pair.Value));
            }

            return bDone;
        }

        /// <summary>
        /// Feature to change Material.
        /// </summary>
        private void SetColor(Feature sldFeature, BraranexConfig.sctColorInfo colorInfo)
        {
            // Reads this configuration's material values for the feature.
            double[] dblMatParam = (double[])sldFeature.GetMaterialPropertyValues2((int)swInConfigurationOpts_e.swThisConfiguration, null);

            // With no material values set, a nine-element default array is used, so the colour
            // indexes below can be written.
            if (dblMatParam == null)
            {
                dblMatParam = new double[] { 0, 0, 0, 0.5, 0.5, 0.5, 0.5, 0, 0 };
            }

            // Only red, green and blue are replaced. Every other material value is written back
            // unchanged.
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_RED]   = colorInfo.RedPure;
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_GREEN] = colorInfo.GreenPure;
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_BLUE]  = colorInfo.BluePure;

            sldFeature.SetMaterialPropertyValues2(dblMatParam, (int)swInConfigurationOpts_e.swThisConfiguration, null);
        }

        /// <summary>
        /// Face to change Material.
        /// </summary>
        private void SetColor(Face2 sldFace, BraranexConfig.sctColorInfo colorInfo)
        {
            //モデルに対して設定された全ての色を取得
            double[] dblMatParam = (double[])sldFace.MaterialPropertyValues;

            // With no face material set, the same nine-element default array as the feature
            // overload is used.
            if (dblMatParam == null)
            {
                dblMatParam = new double[] { 0, 0, 0, 0.5, 0.5, 0.5, 0.5, 0, 0 };
            }

            //引数の標準色をセットする
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_RED]   = colorInfo.RedPure;
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_GREEN] = colorInfo.GreenPure;
            dblMatParam[(int)BraranexDefaults.enmVVT.VVT_BLUE]  = colorInfo.BluePure;

            // The face's material values must be assigned back as a whole array for the change to
            // be written to the face.
            sldFace.MaterialPropertyValues = dblMatParam;
        }

        /// <summary>
        /// Raycast.
        /// </summary>
        private bool GetFaceSelectedByRay(ModelDoc2 sldMDoc, Face2 sldFace2, double[] dblNear, CreateHeightMap.enmFaceType eFaceType)
        {
            bool bRet = false;
            double[] dblCastRay, dblCastRay2;
            SelectionMgr selMgr = (SelectionMgr)sldMDoc.SelectionManager;

            switch (eFaceType)
            {
                case CreateHeightMap.enmFaceType.YZ:
                    dblCastRay  = new double[] { dblNear[0], dblNear[1], dblNear[2], 1, 0, 0, 0.001 };
                    dblCastRay2 = new double[] { dblNear[0], dblNear[1], dblNear[2], -1, 0, 0, 0.001 };
                    break;
                case CreateHeightMap.enmFaceType.XZ:
                    dblCastRay  = new double[] { dblNear[0], dblNear[1], dblNear[2], 0, 1, 0, 0.001 };
                    dblCastRay2 = new double[] { dblNear[0], dblNear[1], dblNear[2], 0, -1, 0, 0.001 };
                    break;
                default:
                    dblCastRay  = new double[] { dblNear[0], dblNear[1], dblNear[2], 0, 0, 1, 0.001 };
                    dblCastRay2 = new double[] { dblNear[0], dblNear[1], dblNear[2], 0, 0, -1, 0.001 };
                    break;
            }

            //正方向、逆方向の2方向で実行
            if (sldMDoc.MultiSelectByRay(dblCastRay, (int)swSelectType_e.swSelFACES, true))
            {
                bRet = CheckSelectedFaceIsIt(sldFace2, selMgr);
            }
            if(!bRet)
            {
                //正方向で見つからなかったので逆サイドから探す
                if (sldMDoc.MultiSelectByRay(dblCastRay2, (int)swSelectType_e.swSelFACES, true))
                {
                    bRet = CheckSelectedFaceIsIt(sldFace2, selMgr);
                }
            }
            return bRet;
        }

        private bool CheckSelectedFaceIsIt(Face2 sldFace2, SelectionMgr selMgr)
        {
            if (selMgr.GetSelectedObjectCount().Equals(0))
            {
                return false;
            }

            List<Face2> faces = new List<Face2>();
            List<Entity> others = new List<Entity>();

            for (int i = 1; i <= selMgr.GetSelectedObjectCount(); i++)
            {
                //Faceのみにしたいのだが...
                if (selMgr.GetSelectedObjectType2(i) != (int)swSelectType_e.swSelFACES)
                {
                    others.Add((Entity)selMgr.GetSelectedObject5(i));   //オリジン等のDeSelect用
                }
                else
                {
                    faces.Add((Face2)selMgr.GetSelectedObject5(i));
                }
            }

            //Face以外の選択物は全てDeSelect
            foreach (Entity entity in others)
            {
                try
                {
                    entity.DeSelect();
                }
                catch (Exception)
                {
                }
            }

            //対象Faceと異なる選択Faceは全てDeSelect
            foreach (Face2 face in faces)
            {
                if (!face.IsSame(sldFace2))
                {
                    ((Entity)face).DeSelect();
                }
            }

            others.Clear();
            faces.Clear();

            return
                selMgr.GetSelectedObjectCount().Equals(1) &&
                selMgr.GetSelectedObjectType2(1) == (int)swSelectType_e.swSelFACES &&
                ((Face2)selMgr.GetSelectedObject5(1)).IsSame(sldFace2);
        }

        /// <summary>
        /// ID SelectByID.
        /// </summary>
        private bool GetFaceSelectedByID(ModelDoc2 sldMDoc, Face2 sldFace2, double[] dblNear)
        {
            SelectionMgr selMgr = (SelectionMgr)sldMDoc.SelectionManager;

            if (sldMDoc.SelectByID(string.Empty,
                "FACE",
                dblNear[0],
                dblNear[1],
                dblNear[2]))
            {
                if (selMgr.GetSelectedObjectCount().Equals(1) && selMgr.GetSelectedObjectType(1) == (int)swSelectType_e.swSelFACES)
                {
                    return ((Face2)selMgr.GetSelectedObject5(1)).IsSame(sldFace2);
                }
            }

            return false;
        }

        private bool GetFaceSelectedByRay2(ModelDoc2 sldMDoc, Face2 sldFace2, double[] dblNear, CreateHeightMap.enmFaceType eFaceType)
        {
            bool bRet = false;
            double[] dblCastRay, dblCastRay2;
            SelectionMgr selMgr = (SelectionMgr)sldMDoc.SelectionManager;

            double[] dblFaceNormal11 = (double[])(sldFace2.Normal);
            double[] dblFaceNormal12 = (double[])(dblFaceNormal11.Clone());
            dblFaceNormal12[0] *= -1;
            dblFaceNormal12[1] *= -1;
            dblFaceNormal12[2] *= -1;

            dblCastRay  = new double[] { dblNear[0], dblNear[1], dblNear[2], 
                dblFaceNormal11[0], dblFaceNormal11[1], dblFaceNormal11[2], 0.001 };
            dblCastRay2 = new double[] { dblNear[0], dblNear[1], dblNear[2],
                dblFaceNormal12[0], dblFaceNormal12[1], dblFaceNormal12[2], 0.001 };

            //法線方向、逆方向の2方向で実行
            if (sldMDoc.MultiSelectByRay(dblCastRay, (int)swSelectType_e.swSelFACES, true))
            {
                bRet = CheckSelectedFaceIsIt(sldFace2, selMgr);
            }
            if (!bRet)
            {
                //法線方向で見つからなかったので逆サイドから探す
                if (sldMDoc.MultiSelectByRay(dblCastRay2, (int)swSelectType_e.swSelFACES, true))
                {
                    bRet = CheckSelectedFaceIsIt(sldFace2, selMgr);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Get Type of yz/xz/xy.
        /// </summary>
        private CreateHeightMap.enmFaceType GetFaceType(double[] dblBoxParam)
        {
            // The checks run in a fixed order and the first match wins. A flat x range is reported
            // as YZ before y or z are tested, so only a face whose x and y ranges both fail
            // CompareMeter can be XY.
            if (BraranexLib.Utility.CompareMeter(dblBoxParam[(int)enmBoundingBox.xMin], dblBoxParam[(int)enmBoundingBox.xMax]))
            {
                // YZ
                return CreateHeightMap.enmFaceType.YZ;
            }
            else if (BraranexLib.Utility.CompareMeter(dblBoxParam[(int)enmBoundingBox.yMin], dblBoxParam[(int)enmBoundingBox.yMax]))
            {
                // XZ
                return CreateHeightMap.enmFaceType.XZ;
            }
            else if (BraranexLib.Utility.CompareMeter(dblBoxParam[(int)enmBoundingBox.zMin], dblBoxParam[(int)enmBoundingBox.zMax]))
            {
                // XY
                return CreateHeightMap.enmFaceType.XY;
            }

            // Any box that fails all three checks counts as NONE, and processMarking skips it.
            return CreateHeightMap.enmFaceType.NONE;
        }

        /// <summary>
        /// Check invalid ratio.
        /// </summary>
        private bool CheckInvalidAspectRatio(double[] dblBoxParam, CreateHeightMap.enmFaceType eFaceType)
        {
            // Width and height come from the two box axes that lie in the face's plane, after
            // BraranexLib.Utility.ConvertMeter.
            bool bRet = false;
            double dblWidth = 0;
            double dblHeight = 0;

            switch (eFaceType)
            {
                case CreateHeightMap.enmFaceType.YZ:
                    dblWidth = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.yMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.yMax]));
                    dblHeight = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.zMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.zMax]));
                    break;
                case CreateHeightMap.enmFaceType.XZ:
                    dblWidth = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.xMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.xMax]));
                    dblHeight = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.zMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.zMax]));
                    break;
                default:
                    dblWidth = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.xMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.xMax]));
                    dblHeight = Math.Abs(BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.yMin]) - BraranexLib.Utility.ConvertMeter(dblBoxParam[(int)enmBoundingBox.yMax]));
                    break;
            }

            // A zero side leaves the result false, so a face with no extent on one axis is never
            // rejected here.
            if (dblWidth > 0 && dblHeight > 0)
            {
                if (dblWidth > dblHeight)
                {
                    // The ratio is always the long side over the short one, and 40 or more counts
                    // as too narrow. For example, 80 by 2 gives 40, which is rejected, while 78 by
                    // 2 gives 39, which is kept.
                    bRet = (dblWidth / dblHeight) >= 40;
                }
                else
                {
                    bRet = (dblHeight / dblWidth) >= 40;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Called by btnRun_Click before any change is made. On success, lstViewNames holds the
        /// distinct names of the ticked views.
        /// </summary>
        private bool ValidateSolidWorks(out List<string> lstViewNames)
        {
            lstViewNames = new List<string>();

            // Unlock all views.
            ClearFocusLocked();

            // Validate.
            if (mstrPartPath.Length.Equals(0))
            {
                Message.ShowWarningMessage(
                    CreateHeightMap.DLL_NAME,
                    Properties.Resources.MSG_006);
                return false;
            }
            foreach (DataGridViewRow dgvRow in dgvMain.Rows)
            {
                // A name is added only once, even if two rows share it.
                if ((bool)dgvRow.Cells[ColCheckbox.Index].Value &&
                    !lstViewNames.Contains(dgvRow.Cells[ColViewName.Index].Value.ToString()))
                {
                    lstViewNames.Add(dgvRow.Cells[ColViewName.Index].Value.ToString());
                }
            }

            // Check selected view number.
            if (lstViewNames.Count.Equals(0))
            {
                Message.ShowWarningMessage(
                    CreateHeightMap.DLL_NAME,
                    Properties.Resources.MSG_007);
                return false;
            }
            // At least one of face colouring or feature colouring must be on, or the run would
            // change nothing.
            if (!cbxFace.Checked && !cbxFeature.Checked)
            {
                Message.ShowWarningMessage(
                    CreateHeightMap.DLL_NAME,
                    Properties.Resources.MSG_008);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlock all views.
        /// </summary>
        private void ClearFocusLocked()
        {
            // sldDraw stays null until Load assigns it, so FormClosed can call this without a
            // drawing.
            if (sldDraw == null)
            {
                return;
            }

            View sldView = (View)sldDraw.GetFirstView();
            while (sldView != null)
            {
                // Unlocks every view, including views with no model, unlike the grid handler,
                // which skips them.
                sldView.FocusLocked = false;

                sldView = (View)sldView.GetNextView();
            }
        }
    }
}
