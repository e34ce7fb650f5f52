/*
 * A SolidWorks dialog that collects a depth value for a sketch and previews it as a drag-arrow
 * manipulator in the model view. On load it sets a default depth, takes the arrow direction from
 * the sketch's reference face or plane and the origin from the sketch origin, then shows the
 * arrow. Editing the text box or toggling reverse removes the arrow and rebuilds it, unless the
 * Depth setter is writing the text, which it marks with isDragArrow. Picking sketch points or a
 * sketch line in the drawing can also fill the depth. OK validates the text, raises Committed and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class InputDepth : Form
    {
        private Form owner;
        private SldWorks swApp;
        private ModelDoc2 swModel;
        private Sketch swSketch;
        private DrawingDoc swDraw;

        /// <summary>
        /// Holds the previous picked sketch point, so that each later point pick measures the
        /// distance from the point picked before it.
        /// </summary>
        private SketchPoint swSketchFirstPt;
        private Manipulator swManip;
        private ManipulatorHandler ManipHndl;
        private MathVector swArrwVec;
        private MathPoint swArrwPt;
        /// <summary>
        /// Raised only while the Depth setter writes the text, so that the change handlers skip
        /// rebuilding the arrow.
        /// </summary>
        private Boolean isDragArrow = false;

        /// <summary>
        /// Raised by OK only after ValidateDepth passes.
        /// </summary>
        public event CommitEventHandler Committed;
        public event FinishEventHandler Finished;

        #region 이벤트핸들러

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ValidateDepth shows its own warning, and on failure the dialog stays open.
            if (ValidateDepth())
            {
                OnCommit(e);
                this.Close();
            }
        }

        private void InputDepth_Load(object sender, EventArgs e)
        {
            this.chkReverse.Checked = false;
            // The text is in millimetres, so 10.0000 shows an arrow 0.01 model units long.
            this.txtDepth.Text = "10.0000";

            // Must run before DisplayDragArrow, which reads the direction, origin and handler this
            // call sets.
            GetDragArrowData();
            DisplayDragArrow();
        }

        private void txtDepth_TextChanged(object sender, EventArgs e)
        {
            // No manipulator exists until Load has shown one, so text changes before that do
            // nothing here.
            if (this.swManip == null)
                return;

            if (this.isDragArrow)
                return;

            // The old arrow is taken down before a new one is built from the current length and
            // direction.
            this.swManip.Remove();
            DisplayDragArrow();
        }

        private void chkReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (this.swManip == null)
                return;

            if (this.isDragArrow)
                return;

            this.swManip.Remove();
            DisplayDragArrow();
        }
        #endregion

        /// <summary>
        /// Returns 0 on every path and acts only when exactly one sketch point or sketch segment is
        /// selected. With points, the first pick is only stored and each later pick gives the
        /// planar X/Y distance to the previous one. With a segment, the distance between the line's
        /// endpoints is used.
        /// </summary>
        private int DrawingDoc_NewSelectionNotifyDepth()
        {
            SelectionMgr swSelMgr = (SelectionMgr)((ModelDoc2)swDraw).SelectionManager;

            if (swSelMgr.GetSelectedObjectCount2(-1) != 1)
            {
                return 0;
            }

            if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHPOINTS ||
                swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHSEGS)
            {
                double dDepth = 0;
                if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelSKETCHPOINTS)
                {
                    if (swSketchFirstPt == null)
                    {
                        swSketchFirstPt = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);
                        return 0;
                    }

                    SketchPoint swPt = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);
                    if (swSketchFirstPt != null && swPt != null)
                    {
                        // For example, points (0, 0) and (0.03, 0.04) give 0.05.
                        dDepth = Math.Sqrt(Math.Pow(swPt.X - swSketchFirstPt.X, 2) + Math.Pow(swPt.Y - swSketchFirstPt.Y, 2));
                        swSketchFirstPt = swPt;
                    }
                }
                else
                {
                    SketchLine swLine = swSelMgr.GetSelectedObject6(1, -1) as SketchLine;
                    if (swLine == null)
                    {
                        return 0;
                    }
                    SketchPoint swStartPt = (SketchPoint)swLine.GetStartPoint2();
                    SketchPoint swEndPt = (SketchPoint)swLine.GetEndPoint2();
                    dDepth = Math.Sqrt(Math.Pow(swEndPt.X - swStartPt.X, 2) + Math.Pow(swEndPt.Y - swStartPt.Y, 2));
                }

                // Scales by 1000 into the text box's unit, so 0.05 becomes "50.0000".
                this.txtDepth.Text = ((double)(dDepth * 1000)).ToString("0.0000");
            }
            return 0;
        }

        /// <summary>
        /// 깊이화살표 표시에 필요한 데이터를 가져온다
        /// </summary>
        private void GetDragArrowData()
        {
            MathUtility swMathUtil = (MathUtility)swApp.GetMathUtility();

            swArrwVec = null;

            int reftype = 0;
            // Only a face or datum plane reference sets a direction here; for other reference
            // types swArrwVec stays null.
            object entity = swSketch.GetReferenceEntity(ref reftype);

            if (reftype == (int)swSelectType_e.swSelFACES)
            {
                double[] normal = (double[])((Face2)entity).Normal;
                swArrwVec = (MathVector)swMathUtil.CreateVector(normal);
            }
            else if (reftype == (int)swSelectType_e.swSelDATUMPLANES)
            {
                double[] Params = (double[])((RefPlane)entity).GetRefPlaneParams();
                // Elements 6 to 8 of the plane parameters are used as the arrow direction.
                swArrwVec = (MathVector)swMathUtil.CreateVector(new double[] { Params[6], Params[7], Params[8] });
            }
        
            // Maps the sketch origin (0, 0, 0) into model space through the inverse of the
            // model-to-sketch transform.
            MathTransform swMathTrans = (MathTransform)swSketch.ModelToSketchTransform.Inverse();
            swArrwPt = (MathPoint)swMathUtil.CreatePoint(new double[3]);
            swArrwPt = (MathPoint)swArrwPt.MultiplyTransform(swMathTrans);

            ManipHndl = new ManipulatorHandler(this, swArrwVec);
        }

        /// <summary>
        /// 깊이화살표 표시
        /// </summary>
        private void DisplayDragArrow()
        {
            swManip = swModel.ModelViewManager.CreateManipulator((int)swManipulatorType_e.swDragArrow, ManipHndl);

            DragArrowManipulator swDragArrw = (DragArrowManipulator)swManip.GetSpecificManipulator();
            swDragArrw.ShowOppositeDirection = false;

            // Any minus sign is dropped because direction comes only from the reverse checkbox.
            if(this.txtDepth.Text.StartsWith("-")){
                this.txtDepth.Text = this.txtDepth.Text.Replace("-", "");
            }
            double dDepth = 0;
            // Unparsable text leaves dDepth at 0, giving an arrow of length 0.
            double.TryParse(this.txtDepth.Text, out dDepth);
            if (this.chkReverse.Checked)
            {
                dDepth *= -1;
            }
            // For example, text "25" with reverse checked gives -25, so the length is 0.025 and
            // the negated direction is used.
            swDragArrw.Length = Math.Abs(dDepth/1000);
            if (dDepth >= 0)
            {
                swDragArrw.Direction = swArrwVec;
            }
            else
            {
                // Each component of the normal is negated and a new vector is built from the
                // result.
                double[] ArrVec = (double[])swArrwVec.ArrayData;

                for (int i = 0; i < ArrVec.Length; i++)
                {
                    ArrVec[i] *= -1;
                }

                MathUtility swMathUtil = (MathUtility)swApp.GetMathUtility();
                swDragArrw.Direction = (MathVector)swMathUtil.CreateVector(ArrVec);
            }
            swDragArrw.Origin = swArrwPt;

            swManip.Show(swModel);
        }

        /// <summary>
        /// 입력된 데이터가 정상 범위인지 확인
        /// </summary>
        private Boolean ValidateDepth()
        {
            // Checks run in order: empty, unparsable, zero, outside 0 to 500000, then more than
            // four decimal places. The first failure shows its message and returns false.
            Boolean result = false;

            if (this.txtDepth.Text.Equals(""))
            {
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_020);
                return result;
            }

            double dDepth;
            if (!double.TryParse(this.txtDepth.Text, out dDepth))
            {
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_021);
                return result;
            }

            if (dDepth == 0)
            {
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_021);
                return result;
            }

            if (dDepth < 0 || dDepth > 500000)
            {
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_022);
                return result;
            }

            // Only a "." separator is checked, so "12.34567" fails while "12.3456" passes.
            if (this.txtDepth.Text.IndexOf(".") >= 0)
            {
                if (this.txtDepth.Text.Split('.')[1].Length > 4)
                {
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_023);
                    return result;
                }
            }
            
            result = true;

            return result;
        }

        #region 속성
        /// <summary>
        /// Reads the text, with 0 if unparsable, and negates it when reverse is checked, so
        /// "10.0000" with reverse gives -10.
        /// </summary>
        public double Depth
        {
            get
            {
                double dDepth = 0;
                double.TryParse(this.txtDepth.Text, out dDepth);

                if (this.chkReverse.Checked)
                {
                    dDepth *= -1;
                }

                return dDepth;
            }
            set
            {
                // isDragArrow is set around the write so the text change does not rebuild the
                // manipulator.
                this.isDragArrow = true;
                this.txtDepth.Text = value.ToString("0.0000");
                this.isDragArrow = false;
            }
        }

        public Sketch Sketch
        {
            get { return swSketch; }
        }

        public ModelDoc2 ModelDoc
        {
            get { return swModel; }
        }
        #endregion

        /// <summary>
        /// Raises Committed only if there are subscribers.
        /// </summary>
        protected void OnCommit(EventArgs e)
        {
            if (Committed != null)
                Committed(this, e);
        }

        /// <summary>
        /// Raises Finished only if there are subscribers.
        /// </summary>
        protected void OnFinish(EventArgs e)
        {
            if (Finished != null)
                Finished(this, e);
        }
    }
}
