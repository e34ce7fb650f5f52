using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateBisector.Properties;

namespace BRIVIMEX.ES.SWAT.CreateBisector
{
    /// <summary>
    /// 二等分線作成のメインメニュー(タスクペーンに表示する)
    /// 選択した2本の直線(の延長)の交点から、2本のなす角を二等分する向きへ指定長さの直線を作成する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //平行とみなす外積の大きさ
        private const double TOLERANCE = 1.0e-12;

        //対象の部品
        private ModelDoc2 swModel;

        private TextBox txtLength;
        #endregion

        #region イベント
        //処理終了通知イベント
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メインメニューのコンストラクタです。
        /// </summary>
        /// <param name="swModel">対象の部品</param>
        public FrmMain(ModelDoc2 swModel)
        {
            this.swModel = swModel;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 作成ボタン: 選択中の2本の直線の二等分線を作成します。
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            Feature swSketchFeature = (Feature)swModel.GetActiveSketch2();
            if (swSketchFeature == null || swSketchFeature.GetTypeName2() != "ProfileFeature")
            {
                Common.Message.ShowWarningMessage(CreateBisector.APP_NAME, Resources.MSG_001);
                return;
            }
            double length;
            if (!double.TryParse(txtLength.Text, out length) || length <= 0)
            {
                Common.Message.ShowWarningMessage(CreateBisector.APP_NAME, Resources.MSG_002);
                return;
            }
            //mm → m
            length /= 1000;

            //選択中のスケッチ直線
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            List<SketchLine> lines = new List<SketchLine>();
            for (int i = 1; i <= swSelMgr.GetSelectedObjectCount2(-1); i++)
            {
                SketchLine swLine = swSelMgr.GetSelectedObjectType3(i, -1) == (int)swSelectType_e.swSelSKETCHSEGS ? swSelMgr.GetSelectedObject6(i, -1) as SketchLine : null;
                if (swLine != null)
                {
                    lines.Add(swLine);
                }
            }
            if (lines.Count != 2)
            {
                Common.Message.ShowWarningMessage(CreateBisector.APP_NAME, Resources.MSG_003);
                return;
            }

            //2本の直線(始点 a、向き d)の交点
            double[] a1 = Start(lines[0]), d1 = Direction(lines[0]);
            double[] a2 = Start(lines[1]), d2 = Direction(lines[1]);
            double cross = d1[0] * d2[1] - d1[1] * d2[0];
            if (Math.Abs(cross) < TOLERANCE)
            {
                Common.Message.ShowWarningMessage(CreateBisector.APP_NAME, Resources.MSG_004);
                return;
            }
            double t = ((a2[0] - a1[0]) * d2[1] - (a2[1] - a1[1]) * d2[0]) / cross;
            double[] p = { a1[0] + d1[0] * t, a1[1] + d1[1] * t };

            //交点から各直線の遠い方の端点へ向かう単位ベクトルの和が二等分の向き
            double[] u1 = Away(lines[0], p), u2 = Away(lines[1], p);
            double bx = u1[0] + u2[0], by = u1[1] + u2[1];
            double size = Math.Sqrt(bx * bx + by * by);
            swModel.ClearSelection2(true);
            swModel.SketchManager.CreateLine(p[0], p[1], 0, p[0] + bx / size * length, p[1] + by / size * length, 0);
            swModel.ClearSelection2(true);
        }

        /// <summary>
        /// 直線の始点
        /// </summary>
        private static double[] Start(SketchLine swLine)
        {
            SketchPoint swPoint = (SketchPoint)((SketchSegment)swLine).GetStartPoint2();
            return new double[] { swPoint.X, swPoint.Y };
        }

        /// <summary>
        /// 直線の始点から終点への向き
        /// </summary>
        private static double[] Direction(SketchLine swLine)
        {
            SketchPoint swStart = (SketchPoint)((SketchSegment)swLine).GetStartPoint2();
            SketchPoint swEnd = (SketchPoint)((SketchSegment)swLine).GetEndPoint2();
            return new double[] { swEnd.X - swStart.X, swEnd.Y - swStart.Y };
        }

        /// <summary>
        /// 点 p から直線の遠い方の端点へ向かう単位ベクトル
        /// </summary>
        private static double[] Away(SketchLine swLine, double[] p)
        {
            double[] far = null;
            double farLength = -1;
            foreach (SketchPoint swPoint in new SketchPoint[] { (SketchPoint)((SketchSegment)swLine).GetStartPoint2(), (SketchPoint)((SketchSegment)swLine).GetEndPoint2() })
            {
                double dx = swPoint.X - p[0], dy = swPoint.Y - p[1];
                double l = Math.Sqrt(dx * dx + dy * dy);
                if (l > farLength)
                {
                    far = new double[] { dx / l, dy / l };
                    farLength = l;
                }
            }
            return far;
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
            Label lblLength = new Label();
            txtLength = new TextBox();
            Button btnCreate = new Button();
            Button btnClose = new Button();
            this.SuspendLayout();

            lblGuide.Location = new Point(10, 10);
            lblGuide.Size = new Size(180, 45);
            lblGuide.Text = "スケッチの直線を2本選択し、作成を押してください。";

            lblLength.Location = new Point(10, 63);
            lblLength.Size = new Size(90, 20);
            lblLength.Text = "長さ (mm)";
            txtLength.Name = "txtLength";
            txtLength.Location = new Point(110, 60);
            txtLength.Size = new Size(80, 20);
            txtLength.Text = "50";
            txtLength.TextAlign = HorizontalAlignment.Right;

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
            this.Controls.Add(lblLength);
            this.Controls.Add(txtLength);
            this.Controls.Add(btnCreate);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 135);
            this.Name = "FrmMain";
            this.Text = "二等分線作成";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
