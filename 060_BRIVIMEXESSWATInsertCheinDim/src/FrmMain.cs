using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.InsertCheinDim.Properties;

namespace BRIVIMEX.ES.SWAT.InsertCheinDim
{
    /// <summary>
    /// チェーン寸法作成のメインメニュー(タスクペーンに表示する)
    /// ビューの点・エッジを選択するたびに、ひとつ前に選択したものとの間へ寸法を作成する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //寸法文字の位置(選択位置からのずらし量 m)
        private const double DIM_OFFSET = 0.01;

        //対象の図面
        private DrawingDoc swDraw;

        //ひとつ前に選択した点・エッジと、その選択位置
        private object prevEntity = null;
        private double[] prevPoint = null;

        //寸法作成のための選択中は選択イベントを処理しない
        private bool selecting = false;

        private RadioButton rdoHorizontal;
        private RadioButton rdoVertical;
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
            swDraw.NewSelectionNotify += swDraw_NewSelectionNotify;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 選択イベント: 点・エッジが選ばれたら、ひとつ前のものとの間に寸法を作成します。
        /// </summary>
        private int swDraw_NewSelectionNotify()
        {
            if (selecting) return 0;

            ModelDoc2 swModel = (ModelDoc2)swDraw;
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            int count = swSelMgr.GetSelectedObjectCount2(-1);
            if (count == 0) return 0;
            int type = swSelMgr.GetSelectedObjectType3(count, -1);
            if (type != (int)swSelectType_e.swSelSKETCHPOINTS && type != (int)swSelectType_e.swSelEDGES &&
                type != (int)swSelectType_e.swSelSKETCHSEGS && type != (int)swSelectType_e.swSelVERTICES)
            {
                return 0;
            }
            object entity = swSelMgr.GetSelectedObject6(count, -1);
            double[] point = (double[])swSelMgr.GetSelectionPoint2(count, -1);

            if (prevEntity != null)
            {
                selecting = true;
                swModel.ClearSelection2(true);
                Select(prevEntity, false);
                Select(entity, true);

                //寸法文字は2つの選択位置の中ほど、外側へずらした位置
                DisplayDimension swDispDim;
                if (rdoHorizontal.Checked)
                {
                    swDispDim = (DisplayDimension)swModel.AddHorizontalDimension2((prevPoint[0] + point[0]) / 2, Math.Max(prevPoint[1], point[1]) + DIM_OFFSET, 0);
                }
                else
                {
                    swDispDim = (DisplayDimension)swModel.AddVerticalDimension2(Math.Max(prevPoint[0], point[0]) + DIM_OFFSET, (prevPoint[1] + point[1]) / 2, 0);
                }
                swModel.ClearSelection2(true);
                Select(entity, false);
                selecting = false;

                if (swDispDim == null)
                {
                    Common.Message.ShowWarningMessage(InsertCheinDim.APP_NAME, Resources.MSG_001);
                }
            }
            //次の寸法はこの点・エッジから
            prevEntity = entity;
            prevPoint = point;
            return 0;
        }

        /// <summary>
        /// 点・エッジを選択します。
        /// </summary>
        private static void Select(object entity, bool append)
        {
            if (entity is SketchPoint)
            {
                ((SketchPoint)entity).Select4(append, null);
            }
            else
            {
                ((Entity)entity).Select4(append, null);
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
        /// 画面を閉じたら選択イベントを解除し、処理終了を通知します。
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            swDraw.NewSelectionNotify -= swDraw_NewSelectionNotify;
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
            GroupBox grpDirection = new GroupBox();
            rdoHorizontal = new RadioButton();
            rdoVertical = new RadioButton();
            Button btnClose = new Button();
            this.SuspendLayout();

            lblGuide.Location = new Point(10, 10);
            lblGuide.Size = new Size(180, 45);
            lblGuide.Text = "寸法を付ける点・エッジを、ビューで順に選択してください。";

            grpDirection.Location = new Point(10, 60);
            grpDirection.Size = new Size(180, 70);
            grpDirection.Text = "寸法の方向";
            rdoHorizontal.Name = "rdoHorizontal";
            rdoHorizontal.Location = new Point(15, 20);
            rdoHorizontal.Size = new Size(150, 20);
            rdoHorizontal.Text = "水平";
            rdoHorizontal.Checked = true;
            rdoVertical.Name = "rdoVertical";
            rdoVertical.Location = new Point(15, 42);
            rdoVertical.Size = new Size(150, 20);
            rdoVertical.Text = "垂直";
            grpDirection.Controls.Add(rdoHorizontal);
            grpDirection.Controls.Add(rdoVertical);

            btnClose.Name = "btnClose";
            btnClose.Location = new Point(110, 140);
            btnClose.Size = new Size(80, 25);
            btnClose.Text = "閉じる";
            btnClose.Click += new EventHandler(btnClose_Click);

            this.Controls.Add(lblGuide);
            this.Controls.Add(grpDirection);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 180);
            this.Name = "FrmMain";
            this.Text = "チェーン寸法作成";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
