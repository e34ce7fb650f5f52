/*
 * Dialog for changing an existing reference plane, either as an offset distance from a plane or
 * face, or as a rotation angle about an axis. On load it reads the definition of swEditPlane and
 * fills the mode buttons, the numeric boxes and the reference names. After that, the part
 * selection handler replaces the plane or axis reference, and the drawing handler measures a
 * distance from sketch geometry. OK validates the active mode's input, raises Committed and then
 * closes, so handlers read the public properties while the form is still open. swEditPlane, and
 * for face or edge references also swPart, must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class EditPlane : Form
    {
        #region クラスレベル変数
        /// <summary>
        /// Figure 変数
        /// </summary>
        private Form owner;
        /// <summary>
        /// Part whose selection manager supplies plane and axis picks and whose GetEntityName names
        /// faces and edges.
        /// </summary>
        private PartDoc swPart;
        /// <summary>
        /// Drawing whose selection manager supplies the sketch points and lines used to measure the
        /// offset distance.
        /// </summary>
        private DrawingDoc swDraw;
        /// <summary>
        /// Reference plane being edited; its definition seeds the form in SetPropertysFromPlane and
        /// is returned by EditingPlane.
        /// </summary>
        private Feature swEditPlane;
        /// <summary>
        /// Plane reference as a datum plane; at most one of this and swPlaneFace is non-null,
        /// because every assignment of one clears the other.
        /// </summary>
        private Feature swPlaneFeat;
        private Face2 swPlaneFace;
        /// <summary>
        /// Axis reference as a datum axis; each assignment of swAxisFeat, swAxisEdge or swAxisSktch
        /// clears the other two.
        /// </summary>
        private Feature swAxisFeat;
        private Edge swAxisEdge;
        /// <summary>
        /// Axis reference as a sketch segment; only straight lines are ever stored here.
        /// </summary>
        private SketchSegment swAxisSktch;
        /// <summary>
        /// Start point of a two-point measurement in the drawing; after each measurement the second
        /// point takes its place.
        /// </summary>
        private SketchPoint swSketchFirstPt;
        #endregion

        #region Public プロパティ
        /// <summary>
        /// 距離モード選択のチェックボックスの状態
        /// </summary>
        public bool DistanceMode
        {
            get { return rdoDistance.Checked; }
        }

        /// <summary>
        /// 回転角モード選択のチェックボックスの状態
        /// </summary>
        public bool AngleMode
        {
            get { return rdoAngle.Checked; }
        }

        /// <summary>
        /// 距離
        /// </summary>
        public double Distance
        {
            // Returns 0 when the text does not parse, since TryParse leaves val at 0;
            // btnOK_Click_1 refuses such text before Committed is raised.
            get
            {
                double val;
                // text to double
                double.TryParse(txtDistance.Text, out val);
                return val;
            }
        }

        /// <summary>
        /// 選択面の回転角度
        /// </summary>
        public double Angle
        {
            // Same parse rule as Distance; the value is in degrees as typed.
            get
            {
                double val;
                // text to double
                double.TryParse(txtAngle.Text, out val);
                return val;
            }
        }

        /// <summary>
        /// 編集するオフセット平面
        /// </summary>
        public Feature EditingPlane
        {
            get { return swEditPlane; }
        }

        /// <summary>
        /// 選択された平面のフィーチャ
        /// </summary>
        public Feature Plane
        {
            get { return swPlaneFeat; }
        }
        
        /// <summary>
        /// 選択された平面のフェース
        /// </summary>
        public Entity Face
        {
            // Face reference viewed as Entity; null when the plane reference is a datum plane or
            // nothing is picked.
            get { return (Entity)swPlaneFace; }
        }

        /// <summary>
        /// 選択された回転軸のフィーチャ
        /// </summary>
        public Feature Axis
        {
            get { return swAxisFeat; }
        }

        /// <summary>
        /// 選択された回転軸のエッジ
        /// </summary>
        public Entity Edge
        {
            get { return (Entity)swAxisEdge; }
        }

        /// <summary>
        /// 選択された回転軸のスケッチ
        /// </summary>
        public SketchSegment Sketch
        {
            get { return swAxisSktch; }
        }
        #endregion

        #region 公開イベント（呼び出し元に通知するイベント）
        /// <summary>
        /// ユーザの決定アクションを処理するイベント
        /// </summary>
        public event CommitEventHandler Committed;

        /// <summary>
        /// 更新処理を処理するイベント
        /// </summary>
        public event FinishEventHandler Finished;

        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void EditPlane_Load(object sender, EventArgs e)
        {
            // 平面系オブジェクトの値で初期化する
            SetPropertysFromPlane();

        }

        /// <summary>
        /// 距離モードチェックボックス状態変更時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void rdoDistance_CheckedChanged_1(object sender, EventArgs e)
        {
            // Only rdoDistance has this handler, so it runs on every switch between the two radio
            // buttons and sets the enabled state for both modes.
            if (rdoDistance.Checked)
            {   // 距離モードのとき
                // 距離モード系テキストボックスを有効として背景を白色に塗りつぶす
                txtDistance.Enabled = true;
                txtDistance.BackColor = SystemColors.Window;

                // 回転角モード系テキストボックスを無効として背景をライトグレーに塗りつぶす
                txtAngle.Enabled = false;
                txtAxis.Enabled = false;
                txtAxis.BackColor = SystemColors.Control;

                // The mode hint is shown only once a plane reference has been named in txtPlane.
                if (txtPlane.Text != "")
                {
                    tslMessage.Text = Resources.InputPlane_tslMessage_1;
                }
            }
            else
            {   // 回転角モードのとき
                // 距離モード系テキストボックスを無効としてライトグレーに塗りつぶす
                txtDistance.Enabled = false;
                txtDistance.BackColor = SystemColors.Control;

                // 回転角モード系テキストボックスを有効として背景を白色に塗りつぶす
                txtAngle.Enabled = true;
                txtAxis.Enabled = true;
                txtAxis.BackColor = SystemColors.Window;

                if (txtPlane.Text != "")
                {
                    tslMessage.Text = Resources.InputPlane_tslMessage_2;
                }
            }
        }

        /// <summary>
        /// ＯＫボタンクリック時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click_1(object sender, EventArgs e)
        {
            //  指定情報の妥当性をチェックする
            if (swPlaneFeat == null && swPlaneFace == null)
            {   // デフォルト平面が選択されていないとき
                // With no plane reference OK returns without a warning, so nothing happens until a
                // plane or face is picked.
                return;
            }

            // Distance checks run in the order empty, numeric, range, decimals; the first failure
            // warns and returns, leaving the form open.
            if (rdoDistance.Checked)
            {   // 距離モードが選択されているとき

                // 距離が入力されていないとき
                if (txtDistance.Text.Equals(""))
                {   
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_007);
                    return;
                }

                // 距離の入力値が適切でないとき
                double dbl;
                if (!double.TryParse(txtDistance.Text, out dbl))
                {   
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_008);
                    return;
                }

                // 入力値が-500000～500000でないとき
                if (dbl < -500000 || dbl > 500000)
                {   
                    // Bounds are inclusive: -500000 and 500000 pass, 500000.1 is refused.
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_009);
                    return;
                }

                // 距離の入力値の小数点が第四位以下の時
                if (txtDistance.Text.IndexOf(".") >= 0 && txtDistance.Text.Split('.')[1].Length > 4)
                {
                    // Text after the first dot may have at most four digits: 12.3456 passes,
                    // 12.34567 is refused.
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_010);
                    return;
                }
            }

            // 回転軸が選択されていないとき
            if (rdoAngle.Checked && swAxisFeat == null && swAxisEdge == null && swAxisSktch == null)
            {   
                // Angle mode needs one of the three axis references before the angle text is
                // checked.
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_011);
                return;
            }
            
            // Angle checks mirror the distance checks; in this mode the distance text is not
            // checked, and in distance mode the angle text is not checked.
            if (rdoAngle.Checked)
            {   // 回転角モードが選択されているとき
                // 角度が入力されていないとき
                if (txtAngle.Text.Equals(""))
                {   
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_012);
                    return;
                }

                // 角度の入力値が適切でないとき
                double dbl;
                if (!double.TryParse(txtAngle.Text, out dbl))
                {   
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_013);
                    return;
                }

                // 入力値が0～360°ではないとき
                if (dbl < 0  ||  dbl >= 360)
                {
                    // The range is half-open: 0 and 359.9999 pass, 360 is refused.
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_014);
                    return;
                }

                // 角度の入力値の小数点が第四位以下の時
                if (txtAngle.Text.IndexOf(".") >= 0 && txtAngle.Text.Split('.')[1].Length > 4)
                {
                    // Same four-decimal limit as the distance, e.g. 45.12345 is refused.
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_015);
                    return;
                }
            }

            // オフセット処理を実行する
            this.OnCommit(e);
            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            // Closes without raising Committed; the designer also makes this the form's
            // CancelButton with DialogResult.Cancel.
            this.Close();
        }

        /// <summary>
        /// ユーザの決定アクションを処理するイベント
        /// </summary>
        /// <param name="e">決定アクションイベント データ</param>
        protected void OnCommit(EventArgs e)
        {
            // Handlers run synchronously before btnOK_Click_1 closes the form, so they can still
            // read this form's properties.
            if (this.Committed != null)
            {   // 呼び出し元クラスにユーザの決定アクションを処理するイベントを設定過程で登録されていたら
                this.Committed(this, e);    // 呼び出し元クラスのイベントハンドラを呼び出す
            }
        }

        /// <summary>
        /// 情報の更新を処理するイベント
        /// </summary>
        /// <param name="e">情報の更新を処理するイベント データ</param>
        protected void OnFinish(EventArgs e)
        {
            // Raises Finished with this form as sender, only when there are subscribers.
            if (this.Finished != null)
            {   // 呼び出し元クラスに情報の更新処理を行うイベントを設定過程で登録されていたら
                this.Finished(this, e);    // 呼び出し元クラスのイベントハンドラを呼び出す
            }
        }


        #endregion

        #region ファイターとオブジェクトの選択によるイベント
        /// <summary>
        /// パーツ Document の　NewSelectionNotify 操作
        ///             NewSelectionは、パーツDocumentが選択対象になったときのイベントです
        ///             現在アクティブな部品ファイルを取得し、次にGetSelectedObject を使用して
        ///             要素（オブジェクト）を取得します。それと同時に、SelectionMgr を使用して
        ///             選択された要素（オブジェクト）の種類を取得できます
        /// </summary>
        private int PartDoc_NewSelectionNotifyPlane()
        {
            // Reads the part's current selection; this handler returns 0 on every path.
            SelectionMgr swSelMgr = ((ModelDoc2)swPart).SelectionManager as SelectionMgr;

            // 要素が選択されていないとき
            if (swSelMgr.GetSelectedObjectCount2(-1) != 1)
            {
                // Zero or several selected objects are ignored, e.g. a box selection of two faces
                // changes nothing.
                return 0;
            }
            
            // どのテキストボックスにフォーカスがあるか区分するのは、最終的にコードがすっきりして分かりやすい
            // 平面が入力のテキストボックスにフォーカスがあるとき
            if (this.ActiveControl.Equals(txtPlane))
            {
                // フィーチャ、面であるとき
                if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelFACES 
                    || swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelDATUMPLANES)
                {
                    // While txtPlane has focus only datum planes and faces are taken; any other
                    // type leaves the plane reference unchanged.
                    switch (swSelMgr.GetSelectedObjectType3(1, -1))
                    {
                        case (int)swSelectType_e.swSelDATUMPLANES:   // フィーチャであるとき
                            // Keeps the datum plane and shows its name, with a resource text when
                            // the name is empty.
                            swPlaneFeat = (Feature)swSelMgr.GetSelectedObject6(1, -1);
                             // 平面フィーチャ名をテキストボックスに表示する
                            txtPlane.Text = swPlaneFeat.Name;
                            // フィーチャ名がないとき
                            if (txtPlane.Text.Equals(""))
                            {   
                                txtPlane.Text = Resources.txtPlane_1;
                            }

                            // 面要素情報の参照を削除する
                            swPlaneFace = null;
                            break;

                        case (int)swSelectType_e.swSelFACES: // 面であるとき
                            // 面情報を取得
                            swPlaneFace = (Face2)swSelMgr.GetSelectedObject6(1, -1);
                            // GetEntityName takes the face as Entity; an unnamed face gives an
                            // empty name and so the fallback text.
                            Entity Pent = swPlaneFace as Entity;
                            // 選択された面の名前を表示する
                            txtPlane.Text = swPart.GetEntityName(Pent);
                            // フィーチャ名がないとき
                            if (txtPlane.Text.Equals(""))
                            {   
                                txtPlane.Text = Resources.txtPlane_2;
                            }

                            // フィーチャ要素情報の参照を削除する
                            swPlaneFeat = null;
                            break;
                    }
                }
            }
            else if (rdoAngle.Checked)
            // 中心軸が入力のテキストボックスにフォーカスがあるかつ回転軸モードが選択されているとき
            {
                // フィーチャ、エッジ、スケッチであるとき
                if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelDATUMAXES
                    || swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelEDGES 
                    || swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelEXTSKETCHSEGS)
                {
                    // Reached only when focus is outside txtPlane and angle mode is on; in
                    // distance mode such picks are ignored.
                    switch (swSelMgr.GetSelectedObjectType3(1, -1))
                    {
                        case (int)swSelectType_e.swSelDATUMAXES: // フィーチャであるとき
                            swAxisFeat = (Feature)swSelMgr.GetSelectedObject6(1, -1);
                            // 回転軸名をテキストボックスに表示する
                            txtAxis.Text = swAxisFeat.Name;
                            // フィーチャ名がないとき
                            if (txtAxis.Text.Equals(""))
                            {   
                                txtAxis.Text = Resources.txtAxis_1;
                            }

                            // エッジ要素情報の参照を削除する
                            swAxisEdge = null;
                            // スケッチ要素情報の参照を削除する
                            swAxisSktch = null;
                            break;

                        case (int)swSelectType_e.swSelEDGES: // エッジであるとき
                            // 面情報を取得
                            swAxisEdge = (Edge)swSelMgr.GetSelectedObject6(1, -1);
                            // Edges are named through the part like faces, with txtAxis_2 when the
                            // name is empty.
                            Entity Pent = (Entity)swAxisEdge;
                            // 選択されたエッジの名前を表示する
                            txtAxis.Text = swPart.GetEntityName(Pent);
                            // フィーチャ名がないとき
                            if (txtAxis.Text.Equals(""))
                            {   
                                txtAxis.Text = Resources.txtAxis_2;
                            }

                            // フィーチャ要素情報の参照を削除する
                            swAxisFeat = null;
                            // スケッチ要素情報の参照を削除する
                            swAxisSktch = null;
                            break;

                        case (int)swSelectType_e.swSelEXTSKETCHSEGS: // サイドであるとき
                            // Only straight sketch lines become the axis; other segment types
                            // leave all three axis references as they were.
                            SketchSegment objSdSkt = swSelMgr.GetSelectedObject6(1, -1) as SketchSegment;
                            // 選択されたものが線のとき
                            if (objSdSkt.GetType() == (int)swSketchSegments_e.swSketchLINE)
                            {
                                // スケッチセグメント情報を回転軸のスケッチ変数に格納
                                swAxisSktch = objSdSkt;
                                // 「スケッチ」をテキストボックスに表示する
                                txtAxis.Text = Resources.txtAxis_3;

                                // フィーチャ要素情報の参照を削除する
                                swAxisFeat = null;
                                // エッジの要素情報の参照を削除する
                                swAxisEdge = null;
                            }
                            break;
                    }
                }

                // 回転角フォーカスを設定する
                txtAngle.Focus();
            }

            // Before this return in angle mode, focus has moved to txtAngle after any single pick,
            // even of an unaccepted type.
            return 0;
        }

        /// <summary>
        /// ドローイング Document の　NewSelectionNotify 操作
        ///             NewSelectionは、パーツDocumentが選択対象になったときのイベントです
        ///             現在アクティブな部品ファイルを取得し、次にGetSelectedObject を使用して
        ///             要素（オブジェクト）を取得します。それと同時に、SelectionMgr を使用して
        ///             選択された要素（オブジェクト）の種類を取得できます
        /// </summary>
        private int DrawingDoc_NewSelectionNotifyPlane()
        {
            // 「距離モードのとき」でない場合、以下の処理を行わない
            if (!rdoDistance.Checked)
            {
                // Drawing picks only fill the distance box, so they are ignored in angle mode.
                return 0;
            }

            SelectionMgr swSelMgr = ((ModelDoc2)swDraw).SelectionManager as SelectionMgr;

            // 要素が選択されていないとき
            if (swSelMgr.GetSelectedObjectCount2(-1) != 1)
            {
                return 0;
            }

            // Only sketch segments and sketch points are handled; any other type leaves the
            // distance text unchanged.
            switch (swSelMgr.GetSelectedObjectType3(1, -1))
            {
                // スケッチセグメント、スケッチポイントであるとき
                case (int)swSelectType_e.swSelSKETCHSEGS:
                case (int)swSelectType_e.swSelSKETCHPOINTS:
                    // Measured length in model units; it stays 0 when the second picked point is
                    // null, which then writes 0.0000.
                    double dblHight = 0;
                    switch (swSelMgr.GetSelectedObjectType3(1, -1))
                    {
                        // スケッチポイントであるとき
                        case (int)swSelectType_e.swSelSKETCHPOINTS:
                            // 始点が設定されていないとき
                            if (swSketchFirstPt == null)
                            {
                                // The first point only starts the measurement; nothing is written
                                // until a second point is picked.
                                SketchPoint sktPoint = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);
                                swSketchFirstPt = sktPoint;
                                return 0;
                            }
                            else
                            {
                                SketchPoint sktPoint = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);
                                if (swSketchFirstPt != null && sktPoint != null)
                                {
                                    // Distance in X and Y only, with Z ignored, e.g. (0,0) to
                                    // (0.03,0.04) gives 0.05.
                                    dblHight = Math.Sqrt(Math.Pow(sktPoint.X - swSketchFirstPt.X, 2.0) + Math.Pow(sktPoint.Y - swSketchFirstPt.Y, 2.0));
                                    // The second point becomes the new start, so picking A, B, C
                                    // measures A-B and then B-C.
                                    swSketchFirstPt = sktPoint;
                                }
                            }
                            break;

                        case (int)swSelectType_e.swSelSKETCHSEGS:
                            // Arcs and other non-line segments give null from the cast and are
                            // skipped.
                            SketchLine sktLine = swSelMgr.GetSelectedObject6(1, -1) as SketchLine;
                            // 線以外のスケッチセグメントのときは距離を変更しない
                            if (sktLine == null)
                            {
                                return 0;
                            }
                            SketchPoint swPoint1 = (SketchPoint)sktLine.GetStartPoint2();
                            SketchPoint swPoint2 = (SketchPoint)sktLine.GetEndPoint2();
                            // Line length from its two end points, by the same X-Y formula as the
                            // point pair.
                            dblHight = Math.Sqrt(Math.Pow(swPoint2.X - swPoint1.X, 2.0) + Math.Pow(swPoint2.Y - swPoint1.Y, 2.0));
                            // After either case, the length in metres is written as millimetres
                            // with four decimals, e.g. 0.05 becomes 50.0000, within the four
                            // decimals btnOK_Click_1 accepts.
                            break;
                    }
                    // 小数点4位までで設定する
                    txtDistance.Text = (dblHight * 1000).ToString("0.0000");
                    break;
            }

            return 0;
        }

        #endregion

        #region プロパティ操作
        /// <summary>
        /// 平面系オブジェクトから初期値プロパティを設定する
        /// </summary>
        private void SetPropertysFromPlane()
        {
            // 編集平面からオフセット平面情報を取得する
            RefPlaneFeatureData refPlaneData = swEditPlane.GetDefinition() as RefPlaneFeatureData;

            // 編集平面の種類を返します
            int type = refPlaneData.Type;

            // Only offset and angle plane types fill the inputs; any other type leaves the mode
            // buttons and boxes as the designer set them.
            switch (type)
            {
                case (int)swRefPlaneType_e.swRefPlaneDistance:   // オフセット
                    // 距離モードを選択状態とする
                    this.rdoDistance.Checked = true;

                    // Distanceを取得し、Mから mmに変換する
                    double dVal = refPlaneData.Distance * 1000;
                    // Direction反転が選択されているとき、オフセット値を0より小さくする
                    if (refPlaneData.ReverseDirection)
                        dVal = dVal * -1;
                    
                    // Setting rdoDistance.Checked fires rdoDistance_CheckedChanged_1 when the
                    // state changes, which disables txtAngle and txtAxis; txtPlane is still empty
                    // then, so no hint is shown.
                    this.txtDistance.Enabled = true;
                    // Distance is stored unsigned in metres, so 0.0125 with ReverseDirection shows
                    // as -12.5000 mm.
                    this.txtDistance.Text = string.Format("{0:F4}", dVal);

                    this.txtAngle.Enabled = false;
                    this.txtAngle.Text = string.Empty;

                    // The axis name is cleared here, but the Selections loop below can still fill
                    // it for a reference that is not a plane.
                    this.txtAxis.Text = string.Empty;
                    break;

                // Angle is stored in radians and shown in degrees, e.g. Math.PI/4 shows as
                // 45.0000.
                case (int)swRefPlaneType_e.swRefPlaneAngle:  // 回転角
                    this.txtDistance.Enabled = false;
                    this.txtDistance.Text = string.Empty;

                    // 回転角モードを選択状態とする
                    this.rdoAngle.Checked = true;
                    // 回転角モードのエラーメッセージを非表示とし、テキストフィールドを有効とする
                    this.txtAngle.Enabled = true;
                    // Angleを取得するし、単位は「度」
                    double angle = (refPlaneData.Angle * 180 / Math.PI);
                    // 小数点の位置 => 4
                    this.txtAngle.Text = string.Format("{0:F4}", angle);
                    break;
            }
                
            // 参照先のフィーチャーやエッジ情報を取得する
            foreach (Entity subEnt in (Array)refPlaneData.Selections)
            {
                // 直前に選択したオフセットする平面や方向の場合は、進む
                // 面であるとき
                if (subEnt.GetType().Equals((int)swSelectType_e.swSelFACES) || subEnt.GetType().Equals((int)swSelectType_e.swSelDATUMPLANES))
                {
                    // フィーチャであるとき
                    if (subEnt.GetType().Equals((int)swSelectType_e.swSelDATUMPLANES))
                    {
                        // 平面のフィーチャを取得
                        swPlaneFeat = subEnt as Feature;
                        // 平面フィーチャを表示する
                        this.txtPlane.Text = swPlaneFeat.Name;

                        // フィーチャ名がないとき
                        if (txtPlane.Text.Equals(""))
                        {   
                            txtPlane.Text = Resources.txtPlane_1;
                        }

                        // 面要素情報の参照を削除する
                        swPlaneFace = null;
                    }
                    else if (subEnt.GetType().Equals((int)swSelectType_e.swSelFACES))
                    {   // 面であるとき
                        // 面情報を取得
                        swPlaneFace = subEnt as Face2;
                        // Face names come from swPart, so a face reference needs the part document
                        // to be set.
                        Entity entTemp = (Entity)swPlaneFace;

                        // テキストボックスに表示
                        this.txtPlane.Text = swPart.GetEntityName(entTemp);

                        // 面名がないとき
                        if (txtPlane.Text.Equals(""))
                        {   
                            txtPlane.Text = Resources.txtPlane_2;
                        }

                        // フィーチャ要素情報の参照を削除する
                        swPlaneFeat = null;
                    }
                }
                else
                {   // 回転軸のとき
                    // Any selection that is not a face or datum plane is treated as an axis; the
                    // default branch takes it as a sketch segment.
                    switch (subEnt.GetType())
                    {
                        case (int)swSelectType_e.swSelDATUMAXES: // フィーチャであるとき

                            swAxisFeat = subEnt as Feature;
                            // 回転軸名をテキストボックスに表示する
                            txtAxis.Text = swAxisFeat.Name;
                            // フィーチャ名がないとき
                            if (txtAxis.Text.Equals(""))
                            {
                                txtAxis.Text = Resources.txtAxis_1;
                            }

                            // エッジ要素情報の参照を削除する
                            swAxisEdge = null;
                            // スケッチ要素情報の参照を削除する
                            swAxisSktch = null;
                            break;

                        case (int)swSelectType_e.swSelEDGES: // エッジであるとき
                            // 面情報を取得
                            swAxisEdge = subEnt as Edge;
                            // Edges are named through the part, with txtAxis_2 when the name is
                            // empty.
                            Entity Pent = (Entity)swAxisEdge;
                            // 回転軸名をテキストボックスに表示する
                            txtAxis.Text = swPart.GetEntityName(Pent);
                            // フィーチャ名がないとき
                            if (txtAxis.Text.Equals(""))
                            {
                                txtAxis.Text = Resources.txtAxis_2;
                            }

                            // フィーチャ要素情報の参照を削除する
                            swAxisFeat = null;
                            // スケッチ要素情報の参照を削除する
                            swAxisSktch = null;
                            break;

                        default: // サイドであるとき
                            // Only line segments are kept; other segment types leave the axis
                            // references unchanged.
                            SketchSegment objSdSkt = subEnt as SketchSegment;
                            // 選択されたものが線のとき
                            if (objSdSkt.GetType() == (int)swSketchSegments_e.swSketchLINE)
                            {
                                // スケッチセグメント情報を回転軸のスケッチ変数に格納
                                swAxisSktch = objSdSkt;

                                // スケッチのIDを取得し、テキストボックスに表示
                                txtAxis.Text = Resources.txtAxis_3;

                                // フィーチャ要素情報の参照を削除する
                                swAxisFeat = null;
                                // エッジの要素情報の参照を削除する
                                swAxisEdge = null;
                            }
                            // After this switch the loop moves focus to txtAngle, once for each
                            // selection entity, plane references included.
                            break;
                    }
                }

                // 回転角の選択を設定する
                txtAngle.Focus();
            }
        }
        #endregion

        #region コードで生成された処理
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPlane));
            this.lblDistance = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblAngle = new System.Windows.Forms.Label();
            this.txtAxis = new System.Windows.Forms.TextBox();
            this.lblAxis = new System.Windows.Forms.Label();
            this.rdoAngle = new System.Windows.Forms.RadioButton();
            this.rdoDistance = new System.Windows.Forms.RadioButton();
            this.txtPlane = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.tslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtAngle = new NumericTextBox();
            this.txtDistance = new NumericTextBox();
            this.stsStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDistance
            // 
            resources.ApplyResources(this.lblDistance, "lblDistance");
            this.lblDistance.Name = "lblDistance";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // lblAngle
            // 
            resources.ApplyResources(this.lblAngle, "lblAngle");
            this.lblAngle.Name = "lblAngle";
            // 
            // txtAxis
            // 
            resources.ApplyResources(this.txtAxis, "txtAxis");
            this.txtAxis.BackColor = System.Drawing.SystemColors.Window;
            this.txtAxis.Name = "txtAxis";
            this.txtAxis.ReadOnly = true;
            // 
            // lblAxis
            // 
            resources.ApplyResources(this.lblAxis, "lblAxis");
            this.lblAxis.Name = "lblAxis";
            // 
            // rdoAngle
            // 
            resources.ApplyResources(this.rdoAngle, "rdoAngle");
            this.rdoAngle.Name = "rdoAngle";
            this.rdoAngle.UseVisualStyleBackColor = true;
            // 
            // rdoDistance
            // 
            resources.ApplyResources(this.rdoDistance, "rdoDistance");
            this.rdoDistance.Name = "rdoDistance";
            this.rdoDistance.UseVisualStyleBackColor = true;
            this.rdoDistance.CheckedChanged += new System.EventHandler(this.rdoDistance_CheckedChanged_1);
            // 
            // txtPlane
            // 
            resources.ApplyResources(this.txtPlane, "txtPlane");
            this.txtPlane.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlane.Name = "txtPlane";
            this.txtPlane.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // stsStrip
            // 
            resources.ApplyResources(this.stsStrip, "stsStrip");
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMessage});
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.SizingGrip = false;
            // 
            // tslMessage
            // 
            resources.ApplyResources(this.tslMessage, "tslMessage");
            this.tslMessage.Name = "tslMessage";
            // 
            // txtAngle
            // 
            resources.ApplyResources(this.txtAngle, "txtAngle");
            this.txtAngle.InputMinus = false;
            this.txtAngle.Name = "txtAngle";
            // 
            // txtDistance
            // 
            resources.ApplyResources(this.txtDistance, "txtDistance");
            this.txtDistance.InputMinus = true;
            this.txtDistance.Name = "txtDistance";
            // 
            // EditPlane
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.stsStrip);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.txtAxis);
            this.Controls.Add(this.lblAxis);
            this.Controls.Add(this.rdoAngle);
            this.Controls.Add(this.rdoDistance);
            this.Controls.Add(this.txtPlane);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPlane";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditPlane_FormClosed);
            this.Load += new System.EventHandler(this.EditPlane_Load);
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container released in Dispose; may be null when no components were added.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Angle entry in degrees; its text feeds Angle and the angle checks.
        /// </summary>
        private NumericTextBox txtAngle;
        /// <summary>
        /// Distance entry in millimetres; filled on load, by drawing measurements or by typing.
        /// </summary>
        private NumericTextBox txtDistance;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblAngle;
        /// <summary>
        /// Read-only; shows the axis reference name written by code.
        /// </summary>
        private System.Windows.Forms.TextBox txtAxis;
        private System.Windows.Forms.Label lblAxis;
        private System.Windows.Forms.RadioButton rdoAngle;
        private System.Windows.Forms.RadioButton rdoDistance;
        /// <summary>
        /// Read-only; its focus decides whether a part pick sets the plane or the axis.
        /// </summary>
        private System.Windows.Forms.TextBox txtPlane;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip stsStrip;
        /// <summary>
        /// Status label for the mode hint set in rdoDistance_CheckedChanged_1.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tslMessage;
        #endregion
    }

}
