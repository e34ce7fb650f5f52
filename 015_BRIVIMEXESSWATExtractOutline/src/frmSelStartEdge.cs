/*
 * Lets the user pick the starting edge for outline extraction in a SolidWorks drawing and stores
 * the choice on the owner dialog. On load it listens to the drawing's selection notifications so
 * that Complete is enabled only when the expected number of edges is selected, and it stops
 * listening when the form closes. In continuance mode Complete stores one model edge or silhouette
 * edge together with the active view. A model edge must also be among that view's visible edges.
 * Otherwise it takes two model edges, converts each into a temporary sketch segment to read its
 * end points, deletes that segment, and accepts the pair only if the two edges share an end point
 * in X and Y.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    public partial class frmSelStartEdge : Form
    {
        /// <summary>
        /// Snapshot of a point: its three coordinates, the same values as an array, and a text key
        /// of the form "X:Y:Z" built from them.
        /// </summary>
        private struct sctPos
        {
            public double X;
            public double Y;
            public double Z;
            public double[] XYZ;
            public string getPosUniq;

            /// <summary>
            /// Each coordinate is truncated to eight decimals, so points that agree to eight places
            /// compare equal; for example 0.1234567891 and 0.1234567899 both become 0.12345678. A
            /// null point gives 0, 0, 0.
            /// </summary>
            public sctPos(SketchPoint objPoint)
            {
                X = Y = Z = 0;
                if (objPoint != null)
                {
                    this.X = GetUnderSplitEightDbl(objPoint.X);
                    this.Y = GetUnderSplitEightDbl(objPoint.Y);
                    this.Z = GetUnderSplitEightDbl(objPoint.Z);
                }
                XYZ = new double[] { X, Y, Z };
                getPosUniq = X.ToString() + ":" + this.Y.ToString() + ":" + Z.ToString();
            }

            /// <summary>
            /// This overload stores the values as given, without truncation.
            /// </summary>
            public sctPos(double _x, double _y, double _z)
            {
                this.X = _x;
                this.Y = _y;
                this.Z = _z;
                XYZ = new double[] { X, Y, Z };
                getPosUniq = X.ToString() + ":" + this.Y.ToString() + ":" + Z.ToString();
            }
        }

        /// <summary>
        /// End points of one sketch segment, used to test whether two selected edges touch.
        /// </summary>
        private class clsSketchSeg
        {
            public int SegmentType;

            public sctPos Start;
            public sctPos End;

            public SketchSegment objSegment;
            public Curve objCurve;

            public List<string> lstInterContain;
            public List<sctPos> lstInterSects;
            public bool IsSecondSegment;

            public clsSketchSeg(SketchPoint objStart, SketchPoint objEnd)
            {
                this.SegmentType = 0;

                this.Start = new sctPos(objStart);
                this.End = new sctPos(objEnd);

                this.objSegment = null;
                this.objCurve = null;

                this.lstInterContain = null;
                this.lstInterSects = null;
                this.IsSecondSegment = false;
            }

            /// <summary>
            /// sctPos is a struct, so the swap exchanges copies of the points and reverses the
            /// segment's direction.
            /// </summary>
            public void SwapPos()
            {
                sctPos o = this.Start;
                this.Start = this.End;
                this.End = o;
            }
        }

        private SldWorks swApp;
        private DrawingDoc swDraw;
        private ModelDoc2 swModel;
        private SelectionMgr swSelMgr;
        private ExtractOutlineDialog ownerForm;

        private Button btnCancel;
        private Button btnComplete;
        private Label label1;


        /// <summary>
        /// The selection manager is not fetched here but in Load, so the selection handler must not
        /// run before the form has loaded.
        /// </summary>
        public frmSelStartEdge(SldWorks _swApp, DrawingDoc _swDraw, ExtractOutlineDialog _ownerForm)
        {
            swApp = _swApp;
            swDraw = _swDraw;
            swModel = (ModelDoc2)swDraw;
            ownerForm = _ownerForm;

            InitializeComponent();
        }

        //比較対象の文字列を指定の桁で切り捨て
        private static string GetUnderSplit(double dblTarget, int intCutLen)
        {
            // The cut truncates rather than rounds. For example, 1.234567891 becomes "1.23456789".
            // A value whose "R" text has no '.' is returned unchanged, and one with fewer than
            // intCutLen decimals keeps all of them. "R" writes a very small value with an exponent
            // (1.2345678912E-12), so such a value is written out in decimals before the cut.
            string tmpStr = dblTarget.ToString("R");
            if (tmpStr.IndexOf('E') != -1) tmpStr = dblTarget.ToString("0.####################");
            int dInd = tmpStr.IndexOf('.');
            if (dInd.Equals(-1)) return tmpStr;
            dInd += 1;

            string undecimalStr = tmpStr.Substring(dInd);
            int undecimalLen = undecimalStr.Length;
            if (undecimalLen < intCutLen)
            {
                intCutLen = undecimalLen;
            }

            return tmpStr.Substring(0, dInd + intCutLen);
        }

        //GetUnderSplitを小数点以下８桁で使用
        private static double GetUnderSplitEightDbl(double dblTarget)
        {
            // The truncated text is parsed back with the current culture; if parsing fails, the
            // untruncated input is returned instead.
            double dblReturn;
            if (Double.TryParse(GetUnderSplit(dblTarget, 8), out dblReturn))
            {
                return dblReturn;
            }
            return dblTarget;
        }

        private int DrawingDoc_NewSelectionNotify()
        {
            // Selection indices are 1-based, and mark -1 counts every selection. Complete is
            // enabled when one edge or silhouette is selected in continuance mode, and two
            // otherwise.
            int iCount = swSelMgr.GetSelectedObjectCount2(-1);
            // With nothing selected the method returns early, so Complete keeps whatever state it
            // had before.
            if (iCount == 0) { return 0; }

            int sumNo = 0;

            for (int i = 1; i <= iCount; i++)
            {
                if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelEDGES)
                {
                    sumNo += 1;
                }
                else if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelSILHOUETTES)
                {
                    sumNo += 1;
                }
            }


            // Other selected types, such as datum points, are not counted. For example, one edge
            // plus one silhouette in continuance mode gives 2 and disables Complete.
            if (sumNo.Equals(ownerForm.rdoContinuance.Checked ? 1 : 2))
            {
                btnComplete.Enabled = true;
            }
            else
            {
                btnComplete.Enabled = false;
            }

            return 0;
        }


        /// <summary>
        /// 選択された輪郭線が作成ビューのものかどうかを返却
        /// </summary>
        /// <param name="eType">エンティティの種類</param>
        /// <returns>True:その場にある輪郭線　　 False:その場に無い輪郭線</returns>
        private bool chkVisbleEdge(string eType)
        {
            // Collects the visible edges of the stored start view and checks whether the stored
            // start edge is among them.
            var lstEdge = new ArrayList();
            int vFlg = 0;

            //表示輪郭線の取得
            if (ownerForm.swStartActiveView == null)
            {
                // No start view means the check fails with no message.
                return false;
            }
            else
            {
                if (ownerForm.swStartActiveView.GetVisibleEntityCount(null, (int)swViewEntityType_e.swViewEntityType_Edge) != 0)
                {
                    object[] visEdge = null;
                    // Only "edge" fetches entities; any other value leaves the list empty, so the
                    // check fails with MSG_049.
                    if (eType == "edge")
                    {
                        if (ownerForm.swStartActiveView.GetVisibleEntityCount(null, (int)swViewEntityType_e.swViewEntityType_Edge) != 0)
                        {
                            visEdge = (object[])ownerForm.swStartActiveView.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Edge);
                        }
                        else
                        {
                            Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_049);
                            return false;
                        }

                    }

                    if (visEdge != null)
                    {
                        lstEdge.AddRange(visEdge);
                    }

                }
            }

            //選択した輪郭線が表示輪郭線に存在するかのチェック
            for (int i = 0; i < lstEdge.Count; i++)
            {
                // Matching uses Equals against each visible edge object; a match stops the search.
                if (eType == "edge" && ownerForm.swStartEdge.Equals(lstEdge[i]))
                {
                    vFlg = 1;
                    break;
                }
            }

            if (vFlg == 0)
            {
                Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_049);
                return false;
            }

            return true;
        }


        /// <summary>
        /// 線分の始点・終点から比較用のデータを作成
        /// </summary>
        private clsSketchSeg GetSketchSegmentSEO(SketchSegment objSegment)
        {
            // Converted edges may be lines or arcs; both give their end points.
            dynamic objCurveSegment = objSegment;
            // The call through dynamic resolves GetStartPoint2 and GetEndPoint2 at run time on the
            // concrete segment.
            clsSketchSeg item = new clsSketchSeg(objCurveSegment.GetStartPoint2(), objCurveSegment.GetEndPoint2());
            item.objSegment = objSegment;
            return item;
        }

        #region イベント処理

        private void frmSelStartEdge_Load(object sender, EventArgs e)
        {
            // The handler uses swSelMgr, so it is set before the event is subscribed.
            swSelMgr = (SelectionMgr)swModel.SelectionManager;
            swDraw.NewSelectionNotify += new DDrawingDocEvents_NewSelectionNotifyEventHandler(DrawingDoc_NewSelectionNotify);
            btnComplete.Enabled = false;
        }

        private void frmSelStartEdge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and instance equals the subscribed one, so this
            // removes the subscription.
            swDraw.NewSelectionNotify -= new DDrawingDocEvents_NewSelectionNotifyEventHandler(DrawingDoc_NewSelectionNotify);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            bool hitflg = false;
            clsSketchSeg first = null;
            clsSketchSeg second = null;

            int iCount = swSelMgr.GetSelectedObjectCount2(-1);
            int eCount = 0;
            List<Edge> checkedEdges = new List<Edge>();

            if (ownerForm.rdoContinuance.Checked)
            {
                int tFlg = 0;//0:エッジ 1:輪郭線
                // The start view is whatever drawing view is active at the moment Complete is
                // pressed.
                ownerForm.swStartActiveView = swDraw.ActiveDrawingView;
                // When several edges or silhouettes are selected, the last one wins and tFlg
                // records its kind. Datum points are tolerated, and any other type aborts with
                // MSG_045.
                for (int i = 1; i <= iCount; i++)
                {
                    if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelEDGES)
                    {
                        ownerForm.swStartEdge = (Edge)(swSelMgr.GetSelectedObject6(i, -1));
                        tFlg = 0;
                        eCount++;
                    }
                    else if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelSILHOUETTES)
                    {
                        ownerForm.swStartSilEdge = (SilhouetteEdge)(swSelMgr.GetSelectedObject6(i, -1));
                        tFlg = 1;
                        eCount++;

                    }
                    else if (swSelMgr.GetSelectedObjectType3(i, -1) != (int)swSelectType_e.swSelDATUMPOINTS)
                    {
                        Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_045);
                        return;
                    }
                }

                //エッジが一つしか選択されていない
                if (eCount == 1)
                {
                    //不要なデータを削除
                    if (tFlg == 0)
                    {
                        // Only model edges are checked against the view's visible edges;
                        // silhouette edges are accepted without this check.
                        if (!chkVisbleEdge("edge"))
                        {
                            return;
                        }
                        // The other start field is cleared so that the owner holds only one kind
                        // of start edge.
                        ownerForm.swStartSilEdge = null;
                    }
                    else if (tFlg == 1)
                    {
                        ownerForm.swStartEdge = null;
                    }

                    ownerForm.txtStartEdge.Text = Properties.Resources.TXT_007;
                    this.Close();
                }
                else
                {
                    // Zero or several edges or silhouettes end here.
                    Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_046);
                    return;
                }
            }
            else
            {
                // The first two model edges are stored in swStartEdge2. A third edge raises the
                // count to 3 and stops the loop, so the count check below rejects it. A silhouette
                // aborts at once, and other types are ignored.
                for (int i = 1; i <= iCount; i++)
                {
                    if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelEDGES)
                    {
                        eCount++;
                        if (eCount > 2)
                        {
                            break;
                        }
                        ownerForm.swStartEdge2[eCount - 1] = (Edge)(swSelMgr.GetSelectedObject6(i, -1));
                        checkedEdges.Add(ownerForm.swStartEdge2[eCount - 1]);
                    }
                    else if (swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelSILHOUETTES)
                    {
                        Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_047);
                        return;
                    }
                }

                if (eCount != 2)
                {
                    Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_048);
                    return;
                }

                SketchManager mySketchManager = swModel.SketchManager;
                object[] _sketchSegments;

                clsSketchSeg item;
                int mycnt = 0;

                // Each edge is selected without appending and converted into the active view's
                // sketch. The code expects that sketch to hold exactly one segment afterwards. Any
                // other count skips the edge, so hitflg stays false and the form stays open with
                // no message.
                foreach (var myEdge in checkedEdges)
                {
                    ((Entity)myEdge).Select(false);
                    mySketchManager.SketchUseEdge(false);

                    ownerForm.swStartActiveView = swDraw.ActiveDrawingView;
                    _sketchSegments = (object[])ownerForm.swStartActiveView.GetSketch().GetSketchSegments();
                    if (_sketchSegments != null)
                    {
                        if (_sketchSegments.Length.Equals(1))
                        {
                            item = null;
                            item = GetSketchSegmentSEO((SketchSegment)_sketchSegments[0]);
                            // This stores the int segment type returned by SketchSegment, which is
                            // taken before the segment is deleted.
                            item.SegmentType = item.objSegment.GetType();
                            item.objSegment.Select(false);
                            // The reference is dropped before EditDelete removes the selected
                            // segment, which leaves the sketch empty again for the next edge.
                            item.objSegment = null;
                            swModel.EditDelete();

                            // The first converted edge fills first, and the second fills second
                            // and sets hitflg.
                            if (mycnt.Equals(0))
                            {
                                first = item;
                                mycnt++;
                            }
                            else
                            {
                                second = item;
                                hitflg = true;
                            }
                        }
                    }
                }

                if (hitflg)
                {
                    // The error is raised only when none of the four end-point pairings match. The
                    // comparison is exact on the eight-decimal values, and Z is ignored. For
                    // example, first (0,0)-(10,0) and second (10,0)-(10,5) match on first.End and
                    // second.Start.
                    if (!first.Start.X.Equals(second.Start.X) || !first.Start.Y.Equals(second.Start.Y))
                    {
                        if (!first.Start.X.Equals(second.End.X) || !first.Start.Y.Equals(second.End.Y))
                        {
                            if (!first.End.X.Equals(second.Start.X) || !first.End.Y.Equals(second.Start.Y))
                            {
                                if (!first.End.X.Equals(second.End.X) || !first.End.Y.Equals(second.End.Y))
                                {
                                    Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_024);
                                    hitflg = false;
                                }
                            }
                        }
                    }
                }

                // When hitflg is false, either the match failed after its message or a conversion
                // was skipped, and the form stays open.
                if (hitflg)
                {
                    ownerForm.txtStartEdge.Text = Properties.Resources.TXT_007;

                    this.Close();
                }
            }
        }
        #endregion イベント処理

        #region [ここにコードをコピーしかえる]

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control text, size and placement come from the form's resources; this method only
        /// creates the controls and wires the Click, Load and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelStartEdge));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnComplete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnComplete
            // 
            resources.ApplyResources(this.btnComplete, "btnComplete");
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmSelStartEdge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnComplete);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelStartEdge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelStartEdge_FormClosing);
            this.Load += new System.EventHandler(this.frmSelStartEdge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion　[ここにコードをコピーしかえる]
    }
}
