using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.MeasureDistance
{
    /// <summary>
    /// 二点間距離測定のメインメニュー(タスクペーンに表示する)
    /// 選択が変わるたびに、選択中の2点の距離とX・Y・Z成分を表示する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //対象の部品・アセンブリ
        private ModelDoc2 swModel;

        //距離、X・Y・Z成分の表示
        private Label lblDistance;
        private Label[] lblDelta = new Label[3];
        #endregion

        #region イベント
        //処理終了通知イベント
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メインメニューのコンストラクタです。
        /// </summary>
        /// <param name="swModel">対象の部品・アセンブリ</param>
        public FrmMain(ModelDoc2 swModel)
        {
            this.swModel = swModel;
            InitializeComponent();
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                ((PartDoc)swModel).NewSelectionNotify += swModel_NewSelectionNotify;
            }
            else
            {
                ((AssemblyDoc)swModel).NewSelectionNotify += swModel_NewSelectionNotify;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 選択中の点のモデル座標(m)。頂点、スケッチ点以外は null
        /// </summary>
        private static double[] GetPoint(SelectionMgr swSelMgr, int index)
        {
            int type = swSelMgr.GetSelectedObjectType3(index, -1);
            object obj = swSelMgr.GetSelectedObject6(index, -1);
            if (type == (int)swSelectType_e.swSelVERTICES)
            {
                return (double[])((Vertex)obj).GetPoint();
            }
            if (type == (int)swSelectType_e.swSelSKETCHPOINTS || type == (int)swSelectType_e.swSelEXTSKETCHPOINTS)
            {
                //スケッチ座標からモデル座標へ
                SketchPoint swPoint = (SketchPoint)obj;
                MathTransform swXform = (MathTransform)swPoint.GetSketch().ModelToSketchTransform.Inverse();
                MathUtility swMathUtil = (MathUtility)MeasureDistance.swApp.GetMathUtility();
                MathPoint swMathPoint = (MathPoint)swMathUtil.CreatePoint(new double[] { swPoint.X, swPoint.Y, swPoint.Z });
                return (double[])((MathPoint)swMathPoint.MultiplyTransform(swXform)).ArrayData;
            }
            return null;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 選択イベント: 点がちょうど2つ選択されていれば距離を表示します(それ以外は表示を消す)。
        /// </summary>
        private int swModel_NewSelectionNotify()
        {
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            List<double[]> points = new List<double[]>();
            for (int i = 1; i <= swSelMgr.GetSelectedObjectCount2(-1); i++)
            {
                double[] point = GetPoint(swSelMgr, i);
                if (point != null)
                {
                    points.Add(point);
                }
            }
            if (points.Count != 2)
            {
                lblDistance.Text = "-";
                for (int i = 0; i < 3; i++)
                {
                    lblDelta[i].Text = "-";
                }
                return 0;
            }
            double sum = 0;
            for (int i = 0; i < 3; i++)
            {
                double delta = Math.Abs(points[1][i] - points[0][i]);
                sum += delta * delta;
                //mm で表示
                lblDelta[i].Text = (delta * 1000).ToString("0.###");
            }
            lblDistance.Text = (Math.Sqrt(sum) * 1000).ToString("0.###");
            return 0;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面を閉じたら選択イベントを解除し、処理終了を通知します。
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                ((PartDoc)swModel).NewSelectionNotify -= swModel_NewSelectionNotify;
            }
            else
            {
                ((AssemblyDoc)swModel).NewSelectionNotify -= swModel_NewSelectionNotify;
            }
            if (CommandFinished != null)
            {
                CommandFinished(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 画面作成
        private void InitializeComponent()
        {
            Label lblGuide = new Label();
            GroupBox grpResult = new GroupBox();
            Button btnClose = new Button();
            this.SuspendLayout();

            lblGuide.Location = new Point(10, 10);
            lblGuide.Size = new Size(180, 30);
            lblGuide.Text = "頂点またはスケッチ点を2つ選択してください。";

            grpResult.Location = new Point(10, 45);
            grpResult.Size = new Size(180, 120);
            grpResult.Text = "測定結果 (mm)";
            string[] names = { "距離", "X", "Y", "Z" };
            for (int i = 0; i < 4; i++)
            {
                Label lblName = new Label();
                lblName.Location = new Point(15, 20 + i * 24);
                lblName.Size = new Size(40, 20);
                lblName.Text = names[i];
                Label lblValue = new Label();
                lblValue.Name = i == 0 ? "lblDistance" : "lbl" + names[i];
                lblValue.Location = new Point(60, 20 + i * 24);
                lblValue.Size = new Size(105, 20);
                lblValue.Text = "-";
                lblValue.TextAlign = ContentAlignment.TopRight;
                if (i == 0)
                {
                    lblDistance = lblValue;
                }
                else
                {
                    lblDelta[i - 1] = lblValue;
                }
                grpResult.Controls.Add(lblName);
                grpResult.Controls.Add(lblValue);
            }

            btnClose.Name = "btnClose";
            btnClose.Location = new Point(110, 175);
            btnClose.Size = new Size(80, 25);
            btnClose.Text = "閉じる";
            btnClose.Click += new EventHandler(btnClose_Click);

            this.Controls.Add(lblGuide);
            this.Controls.Add(grpResult);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 215);
            this.Name = "FrmMain";
            this.Text = "二点間距離測定";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
