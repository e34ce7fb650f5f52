using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    /// <summary>
    /// Main dialog. It draws a continuous line from a start edge picked in frmSelStartEdge, as
    /// sketch lines on the extraction layer, and opens frmOutline for the outline of a view.
    /// </summary>
    public partial class ExtractOutlineDialog : Form
    {
        #region Variables

        /// <summary>
        /// Layer that receives the extracted lines.
        /// </summary>
        public const string CSTR_LAYER_NAME = "外形線抽出";

        /// <summary>
        /// Start of the trace, set by frmSelStartEdge: one edge or silhouette edge in continuance
        /// mode, otherwise two edges sharing an end point, the first traced toward the second.
        /// </summary>
        public View swStartActiveView;
        public Edge swStartEdge;
        public SilhouetteEdge swStartSilEdge;
        public Edge[] swStartEdge2 = new Edge[2];

        public event CommandFinishedEventHandler CommandFinished;

        private SldWorks swApp;
        private DrawingDoc swDraw;

        public RadioButton rdoContinuance;
        private RadioButton rdoDirection;
        private Label label1;
        public TextBox txtStartEdge;
        private Button btnSelStartEdge;
        private Button btnExecute;
        private Button btnOutline;
        private Button btnClose;

        #endregion

        #region Form Event

        public ExtractOutlineDialog(SldWorks _swApp, DrawingDoc _swDraw)
        {
            swApp = _swApp;
            swDraw = _swDraw;

            InitializeComponent();
        }

        private void btnSelStartEdge_Click(object sender, EventArgs e)
        {
            new frmSelStartEdge(swApp, swDraw, this).Show(this);
        }

        private void btnOutline_Click(object sender, EventArgs e)
        {
            new frmOutline().Show(this);
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            bool continuance = rdoContinuance.Checked;
            object startEntity = continuance ? (swStartEdge != null ? (object)swStartEdge : swStartSilEdge) : swStartEdge2[0];
            if (swStartActiveView == null || startEntity == null || (!continuance && swStartEdge2[1] == null))
            {
                Common.Message.ShowErrorMessage(ExtractOutline.APP_NAME, Properties.Resources.MSG_002);
                return;
            }

            ModelDoc2 swModel = (ModelDoc2)swDraw;
            List<object> entities = new List<object>();
            foreach (int entityType in new int[] { (int)swViewEntityType_e.swViewEntityType_Edge, (int)swViewEntityType_e.swViewEntityType_SilhouetteEdge })
            {
                if (swStartActiveView.GetVisibleEntityCount(null, entityType) != 0)
                {
                    entities.AddRange((object[])swStartActiveView.GetVisibleEntities(null, entityType));
                }
            }

            // Every visible edge is converted on its own, so the newest segment of the view sketch
            // is its line; the lines off the trace are deleted again below.
            List<SketchSegment> segments = new List<SketchSegment>();
            List<PolyLine> lines = new List<PolyLine>();
            foreach (object entity in entities)
            {
                if (entity is Edge)
                {
                    ((Entity)entity).Select(false);
                }
                else
                {
                    ((SilhouetteEdge)entity).Select(false);
                }
                swModel.SketchManager.SketchUseEdge(false);
                object[] sketchSegments = (object[])swStartActiveView.GetSketch().GetSketchSegments();
                SketchSegment segment = (SketchSegment)sketchSegments[sketchSegments.Length - 1];
                dynamic curve = segment;
                SketchPoint st = curve.GetStartPoint2();
                SketchPoint en = curve.GetEndPoint2();
                segments.Add(segment);
                lines.Add(new PolyLine(st.X, st.Y, en.X, en.Y));
            }

            // The trace follows shared end points and stops where the line branches or ends,
            // where it closes on itself, or at the mode's segment limit.
            int first = entities.IndexOf(startEntity);
            List<int> trace = new List<int>() { first };
            if (continuance)
            {
                TraceLine(lines, trace, first, lines[first].EN.Token, ExtractOutline.CINT_MAXIMUM_SEGMENT_COUNT_ONE);
                TraceLine(lines, trace, first, lines[first].ST.Token, ExtractOutline.CINT_MAXIMUM_SEGMENT_COUNT_ONE);
            }
            else
            {
                int second = entities.IndexOf(swStartEdge2[1]);
                trace.Add(second);
                string shared = lines[second].ST.Token;
                if (shared != lines[first].ST.Token && shared != lines[first].EN.Token)
                {
                    shared = lines[second].EN.Token;
                }
                TraceLine(lines, trace, second, shared == lines[second].ST.Token ? lines[second].EN.Token : lines[second].ST.Token, ExtractOutline.CINT_MAXIMUM_SEGMENT_COUNT_TWO);
            }

            LayerMgr swLayerMgr = (LayerMgr)swModel.GetLayerManager();
            swLayerMgr.AddLayer(CSTR_LAYER_NAME, string.Empty, 0x8000FF, 7, 4);

            bool append = false;
            for (int i = 0; i < segments.Count; i++)
            {
                if (trace.Contains(i))
                {
                    segments[i].Layer = CSTR_LAYER_NAME;
                }
                else
                {
                    segments[i].Select(append);
                    append = true;
                }
            }
            if (append)
            {
                swModel.EditDelete();
            }

            swModel.ForceRebuild3(false);
            swModel.GraphicsRedraw2();
            Common.Message.ShowOKMessage(ExtractOutline.APP_NAME, string.Format(Properties.Resources.MSG_003, trace.Count));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExtractOutlineDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds to trace the lines met one by one from the end point token of line current, while
        /// exactly one other line meets that point and it is not yet in the trace.
        /// </summary>
        private static void TraceLine(List<PolyLine> lines, List<int> trace, int current, string token, int maximum)
        {
            while (trace.Count < maximum)
            {
                int next = -1;
                int count = 0;
                for (int i = 0; i < lines.Count; i++)
                {
                    if (i != current && (lines[i].ST.Token == token || lines[i].EN.Token == token))
                    {
                        next = i;
                        count++;
                    }
                }
                if (count != 1 || trace.Contains(next))
                {
                    return;
                }
                trace.Add(next);
                token = lines[next].ST.Token == token ? lines[next].EN.Token : lines[next].ST.Token;
                current = next;
            }
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.rdoContinuance = new System.Windows.Forms.RadioButton();
            this.rdoDirection = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartEdge = new System.Windows.Forms.TextBox();
            this.btnSelStartEdge = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnOutline = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoContinuance
            // 
            this.rdoContinuance.Checked = true;
            this.rdoContinuance.Location = new System.Drawing.Point(12, 12);
            this.rdoContinuance.Name = "rdoContinuance";
            this.rdoContinuance.Size = new System.Drawing.Size(300, 20);
            this.rdoContinuance.Text = "連続線(始点のエッジを1本選択)";
            // 
            // rdoDirection
            // 
            this.rdoDirection.Location = new System.Drawing.Point(12, 36);
            this.rdoDirection.Name = "rdoDirection";
            this.rdoDirection.Size = new System.Drawing.Size(300, 20);
            this.rdoDirection.Text = "方向指定(端点を共有するエッジを2本選択)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "始点エッジ";
            // 
            // txtStartEdge
            // 
            this.txtStartEdge.Location = new System.Drawing.Point(84, 65);
            this.txtStartEdge.Name = "txtStartEdge";
            this.txtStartEdge.ReadOnly = true;
            this.txtStartEdge.Size = new System.Drawing.Size(150, 20);
            // 
            // btnSelStartEdge
            // 
            this.btnSelStartEdge.Location = new System.Drawing.Point(240, 63);
            this.btnSelStartEdge.Name = "btnSelStartEdge";
            this.btnSelStartEdge.Size = new System.Drawing.Size(72, 24);
            this.btnSelStartEdge.Text = "選択...";
            this.btnSelStartEdge.Click += new System.EventHandler(this.btnSelStartEdge_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(12, 104);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(90, 26);
            this.btnExecute.Text = "実行";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnOutline
            // 
            this.btnOutline.Location = new System.Drawing.Point(108, 104);
            this.btnOutline.Name = "btnOutline";
            this.btnOutline.Size = new System.Drawing.Size(108, 26);
            this.btnOutline.Text = "外形線抽出...";
            this.btnOutline.Click += new System.EventHandler(this.btnOutline_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(222, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExtractOutlineDialog
            // 
            this.ClientSize = new System.Drawing.Size(324, 142);
            this.Controls.Add(this.rdoContinuance);
            this.Controls.Add(this.rdoDirection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtStartEdge);
            this.Controls.Add(this.btnSelStartEdge);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnOutline);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractOutlineDialog";
            this.Text = ExtractOutline.APP_NAME;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExtractOutlineDialog_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
