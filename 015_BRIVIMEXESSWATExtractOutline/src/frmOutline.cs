/*
 * Lists the drawing views of the active SolidWorks drawing, previews an outline that OutlineRunner
 * computes for the chosen view in a picture box, and writes that outline into the drawing as
 * sketch lines on a dedicated layer. On load the views are collected and the drawing's selection
 * event is hooked, so picking a view in the list or in the drawing builds its basic lines and
 * draws them in gray. Preview passes the configured options to the runner, runs Analyze behind a
 * progress form, redraws basic, work and outline lines, and enables Execute. Execute switches the
 * view's display mode for the duration of the write, creates one sketch line per outline segment
 * scaled to the sheet, and then restores the view. InitializeCanvas must run before DrawPolyView,
 * because it sets the shared zoom, bounding box and buffer that drawing depends on.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Windows.Forms;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    public partial class frmOutline : Form
    {
        #region Variables

        /// <summary>
        /// Holds the selected view and its basic, work and outline line sets; preview, execute,
        /// resize and list selection all read and replace its state.
        /// </summary>
        private OutlineRunner mobjRunner = new OutlineRunner();
        /// <summary>
        /// Set once in Load from the active document; every later method assumes it is a drawing.
        /// </summary>
        private DrawingDoc sldDraw;

        /// <summary>
        /// The stretch and merge settings start as false and zero and change only when the config
        /// dialog is accepted; they reach the runner only in Preview.
        /// </summary>
        private bool doStretch;
        private decimal stretchRange;
        private bool doMerge;
        private decimal mergeRange;

        /// <summary>
        /// Static so Redraw can report progress; it is non-null only while Preview is running.
        /// </summary>
        public static frmProcessing objProc;

        /// <summary>
        /// The buffer draws into bmpCanvas; both are recreated on every InitializeCanvas.
        /// </summary>
        private System.Drawing.BufferedGraphics GdiBuffer;
        private System.Drawing.Bitmap bmpCanvas;
        /// <summary>
        /// Pixel margin around the drawing; half of it is added on each side.
        /// </summary>
        private double GdiFullMargin, GdiHalfMargin;
        /// <summary>
        /// Bounding box of all drawn lines, first in model units, then multiplied by GdiZoom so
        /// DrawPolyView can subtract it from zoomed coordinates.
        /// </summary>
        private double GdiMinXX, GdiMinYY, GdiMaxXX, GdiMaxYY;
        /// <summary>
        /// After InitializeCanvas these are pixel sizes that include the full margin.
        /// </summary>
        private double GdiWidth, GdiHeight, GdiZoom;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ListBox lstViews;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlSize;

        #endregion

        #region Form Event

        public frmOutline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the active drawing, lists its views and follows view selection in the drawing.
        /// </summary>
        private void frmOutline_Load(object sender, EventArgs e)
        {
            // The selection handler is attached only after the list is filled, so the list items
            // it looks for already exist.
            sldDraw = (DrawingDoc)ExtractOutline.swApp.ActiveDoc;
            CollectViews();
            sldDraw.NewSelectionNotify += new DDrawingDocEvents_NewSelectionNotifyEventHandler(DrawingDoc_NewSelectionNotify);
        }

        private void frmOutline_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            sldDraw.NewSelectionNotify -= new DDrawingDocEvents_NewSelectionNotifyEventHandler(DrawingDoc_NewSelectionNotify);
        }

        #region Button Events

        private void btnPreview_Click(object sender, EventArgs e)
        {
            //Draw basic lines.
            if (lstViews.SelectedItem == null)
            {
                return;
            }

            sctListViewRow objListRow = (sctListViewRow)lstViews.SelectedItem;
            mobjRunner.SldView = objListRow.View;

            // InitializeCanvas(true) clears the work, outline and endpoint data from any earlier
            // run, so the canvas is fitted to the basic lines alone.
            if (mobjRunner.CreateBasicLine())
            {
                InitializeCanvas(true);

                //Option settings.
                mobjRunner.SplitCrossPoint = true;
                mobjRunner.PointReduction = true;
                // EpsCapacity is also the tolerance Execute passes to MergePoints, so 0.0 here
                // also applies when lines are written.
                mobjRunner.EpsCapacity = 0.0;
                mobjRunner.EpsMinimum = 0.0;
                mobjRunner.EndpointsStretch = doStretch;
                mobjRunner.StretchCapacity = (double)stretchRange;
                mobjRunner.ForceJoin = doMerge;
                mobjRunner.ForceJoinCapacity = (double)mergeRange;
                mobjRunner.TurnLeft = false;
                mobjRunner.DualLoop = true;

                if (mobjRunner.SldView == null)
                {
                    return;
                }

                try
                {
                    // objProc must be set before Analyze and Redraw, because Redraw writes its
                    // messages to it; the finally block closes it even if Analyze throws, and in
                    // that case Execute stays disabled.
                    objProc = new frmProcessing();
                    objProc.Show();
                    objProc.Update();

                    mobjRunner.Analyze();

                    Redraw();

                    // Execute is enabled only after an analysis completes; the resize handler uses
                    // this state to decide whether the work and outline lines exist to redraw.
                    this.btnExecute.Enabled = true;
                }
                finally
                {
                    if (objProc != null)
                    {
                        objProc.Close();
                        objProc.Dispose();
                        objProc = null;
                    }
                }
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            //Config dialog.
            frmOutlineConfig objCfg = new frmOutlineConfig();
            objCfg.cbxStretch.Checked = doStretch;

            //Check maximum and minimum value.
            if (objCfg.nudStretch.Minimum <= stretchRange &&
                stretchRange <= objCfg.nudStretch.Maximum)
            {
                objCfg.nudStretch.Value = stretchRange;
            }

            objCfg.cbxMerge.Checked = doMerge;

            //Check maximum and minimum value.
            if (objCfg.nudMerge.Minimum <= mergeRange &&
                mergeRange <= objCfg.nudMerge.Maximum)
            {
                objCfg.nudMerge.Value = mergeRange;
            }

            // On cancel all four settings stay as they were; accepted values take effect at the
            // next Preview.
            if (objCfg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            this.doStretch = objCfg.cbxStretch.Checked;
            this.stretchRange = objCfg.nudStretch.Value;

            this.doMerge = objCfg.cbxMerge.Checked;
            this.mergeRange = objCfg.nudMerge.Value;
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (mobjRunner.SldView == null)
            {
                return;
            }
            // Nothing is written unless the layer exists or is added, and is made current; each
            // call made must return 1.
            if (!this.CreateLayer())
            {
                return;
            }
            ModelDoc2 swModel = (ModelDoc2)sldDraw;
            SketchManager objSkMgr = swModel.SketchManager;

            // Display mode, tangent edge setting and view position are read before any change, so
            // the finally block can restore them.
            int reserveDisplayMode = mobjRunner.SldView.GetDisplayMode2();
            int reserveDisplayEdge = mobjRunner.SldView.GetDisplayTangentEdges2();
            double[] viewTranslate = (double[])mobjRunner.SldView.Position;

            try
            {
                //SketchManager - Snap and inference avoid.
                SketchSnapAvoid(objSkMgr, true);

                //View - Hidden lines removed, hide tangent edges.
                mobjRunner.SldView.SetDisplayMode3(false, (int)swDisplayMode_e.swHIDDEN, false, true);
                // With 0 tangent edges are hidden while the lines are written.
                mobjRunner.SldView.SetDisplayTangentEdges2(0);

                //Apply scale.
                double sheetScale = GetSheetScale(mobjRunner.SldView);

                // Each point is mapped as x / (sheetScale / ScaleDecimal) + position / sheetScale.
                // With sheetScale 0.5, ScaleDecimal 0.25, x 0.1 and position 0.2 this gives 0.1 /
                // 2 + 0.4 = 0.45.
                foreach (PolyLine objLine in mobjRunner.LineOutline.LstData)
                {
                    SketchSegment objSkSeg = objSkMgr.CreateLine(
                        (objLine.ST._xx / (sheetScale / mobjRunner.SldView.ScaleDecimal)) + (viewTranslate[0] / sheetScale),
                        (objLine.ST._yy / (sheetScale / mobjRunner.SldView.ScaleDecimal)) + (viewTranslate[1] / sheetScale),
                        0.0,
                        (objLine.EN._xx / (sheetScale / mobjRunner.SldView.ScaleDecimal)) + (viewTranslate[0] / sheetScale),
                        (objLine.EN._yy / (sheetScale / mobjRunner.SldView.ScaleDecimal)) + (viewTranslate[1] / sheetScale),
                        0.0);

                    // A segment that CreateLine does not return is skipped, and no layer is set on
                    // it.
                    if (objSkSeg != null)
                    {
                        objSkSeg.Layer = ExtractOutlineDialog.CSTR_LAYER_NAME;
                        // Merges coincident sketch points within EpsCapacity, which Preview sets
                        // to 0.0.
                        objSkSeg.GetSketch().MergePoints(mobjRunner.EpsCapacity);
                    }
                }
            }
            finally
            {
                //Restore.
                mobjRunner.SldView.SetDisplayMode(reserveDisplayMode);
                // The saved tangent edge setting is put back before snapping is restored.
                mobjRunner.SldView.SetDisplayTangentEdges2(reserveDisplayEdge);

                SketchSnapAvoid(objSkMgr, false);

                // Rebuild and redraw so the new segments and the restored view display appear.
                swModel.ForceRebuild3(false);
                swModel.GraphicsRedraw2();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Choosing another view disables Execute until Preview analyzes that view, because Execute
        /// writes whatever the runner holds for mobjRunner.SldView.
        /// </summary>
        private void lstViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Create basic lines.
            this.btnExecute.Enabled = false;
            if (lstViews.SelectedItem == null)
            {
                return;
            }

            sctListViewRow objListRow = (sctListViewRow)lstViews.SelectedItem;
            mobjRunner.SldView = objListRow.View;

            // If no basic lines are created, the canvas and line sets are not reset, and the
            // picture keeps its previous content.
            if (mobjRunner.CreateBasicLine())
            {
                InitializeCanvas(true);

                DrawPolyView(mobjRunner.LineBasic, new System.Drawing.Pen(System.Drawing.Color.Gray, 1F), true, false, null, null);
            }
        }

        private void frmOutline_Resize(object sender, EventArgs e)
        {
            //Reset and draw.
            //Need image.
            if (picMain.Image == null)
            {
                return;
            }

            // The enabled state of Execute marks that work and outline data exist; otherwise only
            // the basic lines are redrawn.
            if (this.btnExecute.Enabled)
            {
                InitializeCanvas(false);

                //Draw basic.
                DrawPolyView(mobjRunner.LineBasic, new System.Drawing.Pen(System.Drawing.Color.WhiteSmoke, 1F), true, false, System.Drawing.Brushes.WhiteSmoke, System.Drawing.Brushes.Yellow);

                //Draw work.
                DrawPolyView(mobjRunner.LineWork, new System.Drawing.Pen(System.Drawing.Color.LightGreen, 1F), true, false, System.Drawing.Brushes.LightGreen, System.Drawing.Brushes.YellowGreen);

                //Draw outline.
                DrawPolyView(mobjRunner.LineOutline, new System.Drawing.Pen(System.Drawing.Color.OrangeRed, 1F), true, false, System.Drawing.Brushes.Red, System.Drawing.Brushes.Olive);
            }
            else
            {
                InitializeCanvas(false);

                //Draw basic only.
                DrawPolyView(mobjRunner.LineBasic, new System.Drawing.Pen(System.Drawing.Color.Gray, 1F), true, false, null, null);
            }
        }

        /// <summary>
        /// Handles the drawing's new-selection event and always returns 0. Selection indices run
        /// from 1 to the count. The first selected object that lies in a drawing view whose name
        /// matches a list item selects that item, which raises lstViews_SelectedIndexChanged and
        /// rebuilds that view's basic lines. bExit stops the outer loop after that first match.
        /// </summary>
        private int DrawingDoc_NewSelectionNotify()
        {
            //Listbox item selection by selecting the object of the drawing.
            SelectionMgr objSelMgr = (SelectionMgr)((ModelDoc2)sldDraw).SelectionManager;

            int selCount = objSelMgr.GetSelectedObjectCount2(-1);

            if (selCount == 0)
            {
                return 0;
            }

            bool bExit = false;
            for (int i = 1; i <= selCount; i++)
            {
                View objSelView = (View)objSelMgr.GetSelectedObjectsDrawingView2(i, -1);
                if (objSelView != null)
                {
                    for (int j = 0; j < lstViews.Items.Count; j++)
                    {
                        sctListViewRow objStruct = (sctListViewRow)lstViews.Items[j];
                        if (objStruct.Name == objSelView.Name)
                        {
                            lstViews.SetSelected(j, true);
                            bExit = true;
                            break;
                        }
                    }
                    if (bExit)
                    {
                        break;
                    }
                }
            }
            return 0;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when the outline layer already exists, or AddLayer returns 1, and
        /// SetCurrentLayer then also returns 1. A null layer list is treated as having no layers.
        /// The new layer gets fixed color, style and width values.
        /// </summary>
        private bool CreateLayer()
        {
            ModelDoc2 swModel = (ModelDoc2)sldDraw;

            if (swModel == null)
            {
                return false;
            }

            LayerMgr swLayerMgr = (LayerMgr)swModel.GetLayerManager();
            string[] objLayerList = (string[])swLayerMgr.GetLayerList();
            int nRetVal = 0;

            nRetVal = (objLayerList != null && Array.IndexOf(objLayerList, ExtractOutlineDialog.CSTR_LAYER_NAME) >= 0)
                ? 1
                : swLayerMgr.AddLayer(ExtractOutlineDialog.CSTR_LAYER_NAME, string.Empty, 0x8000FF, 7, 4);
            if (nRetVal.Equals(1))
            {
                nRetVal = swLayerMgr.SetCurrentLayer(ExtractOutlineDialog.CSTR_LAYER_NAME);
                return nRetVal.Equals(1);
            }
            return false;
        }

        /// <summary>
        /// true adds sketch entities straight to the database without displaying them while they
        /// are added, which bypasses snapping and inference; false reverses both. Execute calls it
        /// with false in its finally block to pair the two calls.
        /// </summary>
        public static void SketchSnapAvoid(SketchManager sldSkMgr, bool value)
        {
            sldSkMgr.AddToDB = value;
            sldSkMgr.DisplayWhenAdded = !value;
        }

        /// <summary>
        /// Needs objProc to be non-null, so it is called only from Preview. The outline is drawn
        /// last so it lies on top of the basic and work lines.
        /// </summary>
        private void Redraw()
        {
            //Gdi reset.
            objProc.ShowMessage(Properties.Resources.MSG_039);
            InitializeCanvas(false);

            //Basic lines.
            objProc.ShowMessage(Properties.Resources.MSG_040);
            DrawPolyView(mobjRunner.LineBasic, new System.Drawing.Pen(System.Drawing.Color.WhiteSmoke, 1F), true, false, System.Drawing.Brushes.WhiteSmoke, System.Drawing.Brushes.Yellow);

            //Work line.
            objProc.ShowMessage(Properties.Resources.MSG_041);
            DrawPolyView(mobjRunner.LineWork, new System.Drawing.Pen(System.Drawing.Color.LightGreen, 1F), true, false, System.Drawing.Brushes.LightGreen, System.Drawing.Brushes.YellowGreen);

            //Outline.
            objProc.ShowMessage(Properties.Resources.MSG_042);
            DrawPolyView(mobjRunner.LineOutline, new System.Drawing.Pen(System.Drawing.Color.OrangeRed, 1F), true, false, System.Drawing.Brushes.Red, System.Drawing.Brushes.Olive);
        }

        /// <summary>
        /// Fits the lines into pnlSize with the smaller of the two axis zooms. With a panel of 410
        /// x 310 and a box 2.0 wide and 1.0 high: zoomX = 400 / 2 = 200, zoomY = 300 / 1 = 300,
        /// zoom = 200, and the picture becomes 410 x 210 pixels. Callers pass first = true for a
        /// new view and false to redraw existing results.
        /// </summary>
        private void InitializeCanvas(bool first)
        {
            //Initialize maximum box value.
            GdiMinXX = Double.MaxValue;
            GdiMinYY = Double.MaxValue;
            GdiMaxXX = Double.MinValue;
            GdiMaxYY = Double.MinValue;

            //Basic canvas size.
            double minXX, minYY, maxXX, maxYY;

            mobjRunner.LineBasic.GetBox(out minXX, out minYY, out maxXX, out maxYY);
            SetMaximumBox(minXX, minYY, maxXX, maxYY);

            // first clears the derived data, so the box comes from the basic lines only; otherwise
            // the box is widened to include the work and outline lines.
            if (first)
            {
                mobjRunner.LineWork.LstData.Clear();
                mobjRunner.LineOutline.LstData.Clear();
                mobjRunner.Endpoints.Clear();
            }
            else
            {
                mobjRunner.LineWork.GetBox(out minXX, out minYY, out maxXX, out maxYY);
                SetMaximumBox(minXX, minYY, maxXX, maxYY);

                mobjRunner.LineOutline.GetBox(out minXX, out minYY, out maxXX, out maxYY);
                SetMaximumBox(minXX, minYY, maxXX, maxYY);
            }

            GdiFullMargin = 10.0;
            GdiHalfMargin = GdiFullMargin / 2.0;

            GdiWidth = GdiMaxXX - GdiMinXX;
            GdiHeight = GdiMaxYY - GdiMinYY;

            double gdiZoomXX = (double)(pnlSize.Width - GdiFullMargin) / GdiWidth;
            double gdiZoomYY = (double)(pnlSize.Height - GdiFullMargin) / GdiHeight;

            GdiZoom = gdiZoomXX < gdiZoomYY ? gdiZoomXX : gdiZoomYY;
            GdiZoom = GdiZoom * 1.0;

            // The box is scaled to pixels, so DrawPolyView can subtract GdiMinXX and GdiMinYY from
            // zoomed points.
            GdiMinXX *= GdiZoom;
            GdiMinYY *= GdiZoom;
            GdiMaxXX *= GdiZoom;
            GdiMaxYY *= GdiZoom;
            GdiWidth *= GdiZoom;
            GdiHeight *= GdiZoom;

            GdiWidth += GdiFullMargin;
            GdiHeight += GdiFullMargin;

            picMain.Width = (int)GdiWidth;
            picMain.Height = (int)GdiHeight;

            //Buffer canvas.
            if (bmpCanvas != null)
            {
                bmpCanvas.Dispose();
            }

            if (GdiBuffer != null)
            {
                GdiBuffer.Graphics.Dispose();
                GdiBuffer.Dispose();
            }

            bmpCanvas = new System.Drawing.Bitmap(picMain.Width, picMain.Height);

            // The buffer draws into the bitmap's Graphics; each Render copies its content into
            // bmpCanvas, which picMain displays.
            GdiBuffer = System.Drawing.BufferedGraphicsManager.Current.Allocate(
            System.Drawing.Graphics.FromImage(bmpCanvas), new System.Drawing.Rectangle(0, 0, picMain.Width, picMain.Height));

            GdiBuffer.Graphics.Clear(System.Drawing.Color.White);
            GdiBuffer.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            GdiBuffer.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            GdiBuffer.Render();

            // This assignment also makes picMain.Image non-null, which the resize handler checks
            // before it redraws.
            picMain.Image = bmpCanvas;
        }

        /// <summary>
        /// Returns the extremes of the non-null points; for an empty or all-null list the minimums
        /// stay at Double.MaxValue and the maximums at Double.MinValue.
        /// </summary>
        private void GetBox(System.Collections.Generic.List<PolyPoint> points, out double minimumXX, out double minimumYY, out double maximumXX, out double maximumYY)
        {
            minimumXX = Double.MaxValue;
            minimumYY = Double.MaxValue;
            maximumXX = Double.MinValue;
            maximumYY = Double.MinValue;

            foreach (PolyPoint objP in points)
            {
                if (objP != null)
                {
                    if (objP._xx < minimumXX)
                    {
                        minimumXX = objP._xx;
                    }
                    if (objP._xx > maximumXX)
                    {
                        maximumXX = objP._xx;
                    }
                    if (objP._yy < minimumYY)
                    {
                        minimumYY = objP._yy;
                    }
                    if (objP._yy > maximumYY)
                    {
                        maximumYY = objP._yy;
                    }
                }
            }
        }

        /// <summary>
        /// Only widens the shared box. InitializeCanvas starts the minimums at MaxValue and the
        /// maximums at MinValue, so the first call takes the given box as it is.
        /// </summary>
        private void SetMaximumBox(double minimumXX, double minimumYY, double maximumXX, double maximumYY)
        {
            if (GdiMinXX > minimumXX)
            {
                GdiMinXX = minimumXX;
            }
            if (GdiMaxXX < maximumXX)
            {
                GdiMaxXX = maximumXX;
            }
            if (GdiMinYY > minimumYY)
            {
                GdiMinYY = minimumYY;
            }
            if (GdiMaxYY < maximumYY)
            {
                GdiMaxYY = maximumYY;
            }
        }

        /// <summary>
        /// Maps model points to pixels as x * zoom - GdiMinXX + half margin, and flips y because
        /// GDI y grows downward. With zoom 200, a zoomed GdiMinYY of 0 and GdiHeight 210, model y 0
        /// lands at 210 - 10 - 0 + 5 = 205 (bottom) and y 1.0 at 5 (top). Returns without drawing
        /// when the set or its list is null.
        /// </summary>
        private void DrawPolyView(PolyView objLines, System.Drawing.Pen penDraw, bool solidColor, bool drawPoint, System.Drawing.Brush startPoint, System.Drawing.Brush endPoint)
        {
            if (objLines == null || objLines.LstData == null)
            {
                return;
            }

            float xxS, yyS, xxE, yyE;

            System.Collections.Generic.List<System.Drawing.Pen> objColors = new System.Collections.Generic.List<System.Drawing.Pen>
                    (
                        new System.Drawing.Pen[]
                            {
                                new System.Drawing.Pen(System.Drawing.Color.Red, 1F),
                                new System.Drawing.Pen(System.Drawing.Color.Blue, 1F),
                                new System.Drawing.Pen(System.Drawing.Color.Green, 1F),
                                new System.Drawing.Pen(System.Drawing.Color.Orange, 1F)
                            }
                     );

            int nextI = 0;

            foreach (PolyLine objL in objLines.LstData)
            {
                xxS = (float)((objL.ST._xx * GdiZoom) - GdiMinXX + GdiHalfMargin);
                xxE = (float)((objL.EN._xx * GdiZoom) - GdiMinXX + GdiHalfMargin);

                yyS = (float)(GdiHeight - GdiFullMargin - ((objL.ST._yy * GdiZoom) - GdiMinYY) + GdiHalfMargin);
                yyE = (float)(GdiHeight - GdiFullMargin - ((objL.EN._yy * GdiZoom) - GdiMinYY) + GdiHalfMargin);

                // Without a solid pen the lines cycle through the four pens, wrapping back to red
                // after orange.
                if (solidColor && penDraw != null)
                {
                    GdiBuffer.Graphics.DrawLine(penDraw, xxS, yyS, xxE, yyE);
                }
                else
                {
                    GdiBuffer.Graphics.DrawLine(objColors[nextI], xxS, yyS, xxE, yyE);

                    nextI += 1;
                    if (objColors.Count <= nextI)
                    {
                        nextI = 0;
                    }
                }
            }
            // Marks each endpoint with a dark gray 5-pixel disc and a 3-pixel disc in the start or
            // end brush on top; the callers here all pass false.
            if (drawPoint)
            {
                foreach (PolyLine objL in objLines.LstData)
                {
                    xxS = (float)((objL.ST._xx * GdiZoom) - GdiMinXX + GdiHalfMargin);
                    xxE = (float)((objL.EN._xx * GdiZoom) - GdiMinXX + GdiHalfMargin);

                    yyS = (float)(GdiHeight - GdiFullMargin - ((objL.ST._yy * GdiZoom) - GdiMinYY) + GdiHalfMargin);
                    yyE = (float)(GdiHeight - GdiFullMargin - ((objL.EN._yy * GdiZoom) - GdiMinYY) + GdiHalfMargin);

                    GdiBuffer.Graphics.FillEllipse(System.Drawing.Brushes.DarkGray, (xxS - 2F), (yyS - 2F), 5F, 5F);
                    GdiBuffer.Graphics.FillEllipse(System.Drawing.Brushes.DarkGray, (xxE - 2F), (yyE - 2F), 5F, 5F);

                    GdiBuffer.Graphics.FillEllipse(startPoint, (xxS - 1F), (yyS - 1F), 3F, 3F);
                    GdiBuffer.Graphics.FillEllipse(endPoint, (xxE - 1F), (yyE - 1F), 3F, 3F);
                }
            }

            // Copies the drawn lines into the bitmap shown by picMain.
            GdiBuffer.Render();
        }

        /// <summary>
        /// Walks the views from GetFirstView and skips the sheet-type entry, so only real drawing
        /// views are listed. Each item keeps its View for later use. Preview and Config are enabled
        /// only when at least one view is found.
        /// </summary>
        private void CollectViews()
        {
            lstViews.SuspendLayout();

            View v = null;
            try
            {
                lstViews.Items.Clear();

                v = (View)sldDraw.GetFirstView();

                for (; v != null; v = (View)v.GetNextView())
                {
                    if (v.Type != (int)swDrawViewTypes_e.swDrawSheet)
                    {
                        lstViews.Items.Add(new sctListViewRow(v));
                    }
                }
            }
            finally
            {
                lstViews.ResumeLayout();
            }

            this.btnPreview.Enabled = !lstViews.Items.Count.Equals(0);
            this.btnConfig.Enabled = this.btnPreview.Enabled;
        }

        /// <summary>
        /// Divides the third sheet property by the fourth; for example, a 1 to 2 sheet scale gives
        /// 0.5.
        /// </summary>
        private double GetSheetScale(View swView)
        {
            double[] sheetProp = (double[])(((View)swView).Sheet).GetProperties();
            double dScale = sheetProp[2] / sheetProp[3];

            return dScale;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, positions and sizes come from the form's resources via ApplyResources;
        /// the event handlers of this form are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutline));
            this.label1 = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.lstViews = new System.Windows.Forms.ListBox();
            this.btnConfig = new System.Windows.Forms.Button();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlSize = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.pnlSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lstViews
            // 
            resources.ApplyResources(this.lstViews, "lstViews");
            this.lstViews.FormattingEnabled = true;
            this.lstViews.Name = "lstViews";
            this.lstViews.SelectedIndexChanged += new System.EventHandler(this.lstViews_SelectedIndexChanged);
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // picMain
            // 
            resources.ApplyResources(this.picMain, "picMain");
            this.picMain.Name = "picMain";
            this.picMain.TabStop = false;
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlSize
            // 
            resources.ApplyResources(this.pnlSize, "pnlSize");
            this.pnlSize.Controls.Add(this.picMain);
            this.pnlSize.Name = "pnlSize";
            // 
            // frmOutline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.lstViews);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutline";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOutline_FormClosed);
            this.Load += new System.EventHandler(this.frmOutline_Load);
            this.Resize += new System.EventHandler(this.frmOutline_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.pnlSize.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// A list item that pairs a view with its name. ToString makes the ListBox show the name,
        /// and the selection handler matches items by Name.
        /// </summary>
        private struct sctListViewRow
        {
            public string Name;
            public View View;

            public sctListViewRow(View value)
            {
                this.Name = value.Name;
                this.View = value;
            }

            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
