using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateSquareHoleCL.Properties;

namespace BRIVIMEX.ES.SWAT.CreateSquareHoleCL
{
    /// <summary>
    /// 角穴中心線作成のメインメニュー(タスクペーンに表示する)
    /// 選択したエッジを端点のつながりで矩形にまとめ、矩形ごとに対辺の中点を結ぶ中心線を2本作成する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //端点が一致するとみなす距離(m)
        private const double TOLERANCE = 1.0e-8;

        //対象の図面
        private DrawingDoc swDraw;

        private TextBox txtOverhang;
        #endregion

        #region イベント
        //処理終了通知イベント
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メインメニューのコンストラクタです。
        /// </summary>
        /// <param name="swDraw">対象の図面ドキュメント</param>
        public FrmMain(DrawingDoc swDraw)
        {
            this.swDraw = swDraw;
            InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 2つのエッジ(始点X, 始点Y, 終点X, 終点Y)が端点を共有するか
        /// </summary>
        private static bool Shares(double[] a, double[] b)
        {
            for (int i = 0; i <= 2; i += 2)
            {
                for (int j = 0; j <= 2; j += 2)
                {
                    if (Math.Abs(a[i] - b[j]) < TOLERANCE && Math.Abs(a[i + 1] - b[j + 1]) < TOLERANCE)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// エッジの中点どうしを結び、両端をはみ出し量だけ延ばした中心線を作成します。
        /// </summary>
        private void CreateCenterLine(double[] edge1, double[] edge2, double overhang)
        {
            double x1 = (edge1[0] + edge1[2]) / 2, y1 = (edge1[1] + edge1[3]) / 2;
            double x2 = (edge2[0] + edge2[2]) / 2, y2 = (edge2[1] + edge2[3]) / 2;
            double length = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            double dx = (x2 - x1) / length * overhang, dy = (y2 - y1) / length * overhang;
            ((ModelDoc2)swDraw).SketchManager.CreateCenterLine(x1 - dx, y1 - dy, 0, x2 + dx, y2 + dy, 0);
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 作成ボタン: 選択中のエッジから角穴ごとに中心線を作成します。
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            ModelDoc2 swModel = (ModelDoc2)swDraw;
            double overhang;
            if (!double.TryParse(txtOverhang.Text, out overhang) || overhang < 0)
            {
                Common.Message.ShowWarningMessage(CreateSquareHoleCL.APP_NAME, Resources.MSG_002);
                return;
            }
            //mm → m
            overhang /= 1000;

            //選択中のエッジの端点(ビューの座標)
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            MathUtility swMathUtil = (MathUtility)CreateSquareHoleCL.swApp.GetMathUtility();
            List<double[]> edges = new List<double[]>();
            View swView = null;
            for (int i = 1; i <= swSelMgr.GetSelectedObjectCount2(-1); i++)
            {
                if (swSelMgr.GetSelectedObjectType3(i, -1) != (int)swSelectType_e.swSelEDGES)
                {
                    continue;
                }
                double[] curve = (double[])((Edge)swSelMgr.GetSelectedObject6(i, -1)).GetCurveParams2();
                swView = (View)swSelMgr.GetSelectedObjectsDrawingView2(i, -1);
                double[] edge = new double[4];
                for (int j = 0; j < 2; j++)
                {
                    MathPoint swPoint = (MathPoint)swMathUtil.CreatePoint(new double[] { curve[j * 3], curve[j * 3 + 1], curve[j * 3 + 2] });
                    double[] p = (double[])((MathPoint)swPoint.MultiplyTransform(swView.ModelToViewTransform)).ArrayData;
                    edge[j * 2] = p[0];
                    edge[j * 2 + 1] = p[1];
                }
                edges.Add(edge);
            }

            //端点のつながったエッジを矩形ごとにまとめる
            List<List<double[]>> holes = new List<List<double[]>>();
            foreach (double[] edge in edges)
            {
                List<double[]> joined = new List<double[]> { edge };
                foreach (List<double[]> hole in holes.ToArray())
                {
                    if (hole.Exists(h => Shares(h, edge)))
                    {
                        joined.AddRange(hole);
                        holes.Remove(hole);
                    }
                }
                holes.Add(joined);
            }

            int count = 0;
            swModel.ClearSelection2(true);
            foreach (List<double[]> hole in holes)
            {
                //4辺の矩形のみ。対辺は端点を共有しない辺
                if (hole.Count != 4)
                {
                    continue;
                }
                double[] opposite = hole.Find(h => h != hole[0] && !Shares(h, hole[0]));
                if (opposite == null)
                {
                    continue;
                }
                List<double[]> others = hole.FindAll(h => h != hole[0] && h != opposite);
                if (count == 0)
                {
                    swDraw.ActivateView(swView.Name);
                }
                CreateCenterLine(hole[0], opposite, overhang);
                CreateCenterLine(others[0], others[1], overhang);
                count++;
            }
            if (count == 0)
            {
                Common.Message.ShowWarningMessage(CreateSquareHoleCL.APP_NAME, Resources.MSG_001);
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面を閉じたら処理終了を通知します。
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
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
            Label lblOverhang = new Label();
            txtOverhang = new TextBox();
            Button btnCreate = new Button();
            Button btnClose = new Button();
            this.SuspendLayout();

            lblGuide.Location = new Point(10, 10);
            lblGuide.Size = new Size(180, 45);
            lblGuide.Text = "角穴の4辺のエッジをビューで選択し(複数可)、作成を押してください。";

            lblOverhang.Location = new Point(10, 63);
            lblOverhang.Size = new Size(90, 20);
            lblOverhang.Text = "はみ出し量 (mm)";
            txtOverhang.Name = "txtOverhang";
            txtOverhang.Location = new Point(110, 60);
            txtOverhang.Size = new Size(80, 20);
            txtOverhang.Text = "2";
            txtOverhang.TextAlign = HorizontalAlignment.Right;

            btnCreate.Name = "btnCreate";
            btnCreate.Location = new Point(20, 95);
            btnCreate.Size = new Size(80, 25);
            btnCreate.Text = "作成";
            btnCreate.Click += new EventHandler(btnCreate_Click);
            btnClose.Name = "btnClose";
            btnClose.Location = new Point(110, 95);
            btnClose.Size = new Size(80, 25);
            btnClose.Text = "閉じる";
            btnClose.Click += new EventHandler(btnClose_Click);

            this.Controls.Add(lblGuide);
            this.Controls.Add(lblOverhang);
            this.Controls.Add(txtOverhang);
            this.Controls.Add(btnCreate);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 135);
            this.Name = "FrmMain";
            this.Text = "角穴中心線作成";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
