using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreatePlaneCenterline.Properties;

namespace BRIVIMEX.ES.SWAT.CreatePlaneCenterline
{
    /// <summary>
    /// スケッチ基準線作成のメインメニュー(タスクペーンに表示する)
    /// 編集中のスケッチに、原点を中心とする指定長さの水平・垂直の中心線を作成する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //対象の部品・アセンブリ
        private ModelDoc2 swModel;

        private CheckBox chkHorizontal;
        private CheckBox chkVertical;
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
        /// <param name="swModel">対象の部品・アセンブリ</param>
        public FrmMain(ModelDoc2 swModel)
        {
            this.swModel = swModel;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 作成ボタン: 選んだ向きの中心線を、原点を中心に指定の長さで作成します。
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            //2Dスケッチの編集中のみ(3Dスケッチには平面の軸がない)
            Feature swSketchFeature = (Feature)swModel.GetActiveSketch2();
            if (swSketchFeature == null || swSketchFeature.GetTypeName2() != "ProfileFeature")
            {
                Common.Message.ShowWarningMessage(CreatePlaneCenterline.APP_NAME, Resources.MSG_001);
                return;
            }
            double length;
            if (!double.TryParse(txtLength.Text, out length) || length <= 0)
            {
                Common.Message.ShowWarningMessage(CreatePlaneCenterline.APP_NAME, Resources.MSG_002);
                return;
            }
            //mm → m、原点から両側へ半分ずつ
            double half = length / 1000 / 2;
            swModel.ClearSelection2(true);
            if (chkHorizontal.Checked)
            {
                swModel.SketchManager.CreateCenterLine(-half, 0, 0, half, 0, 0);
            }
            if (chkVertical.Checked)
            {
                swModel.SketchManager.CreateCenterLine(0, -half, 0, 0, half, 0);
            }
            swModel.ClearSelection2(true);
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
            GroupBox grpDirection = new GroupBox();
            chkHorizontal = new CheckBox();
            chkVertical = new CheckBox();
            Label lblLength = new Label();
            txtLength = new TextBox();
            Button btnCreate = new Button();
            Button btnClose = new Button();
            this.SuspendLayout();

            grpDirection.Location = new Point(10, 10);
            grpDirection.Size = new Size(180, 70);
            grpDirection.Text = "中心線の向き";
            chkHorizontal.Name = "chkHorizontal";
            chkHorizontal.Location = new Point(15, 20);
            chkHorizontal.Size = new Size(150, 20);
            chkHorizontal.Text = "水平";
            chkHorizontal.Checked = true;
            chkVertical.Name = "chkVertical";
            chkVertical.Location = new Point(15, 42);
            chkVertical.Size = new Size(150, 20);
            chkVertical.Text = "垂直";
            chkVertical.Checked = true;
            grpDirection.Controls.Add(chkHorizontal);
            grpDirection.Controls.Add(chkVertical);

            lblLength.Location = new Point(10, 93);
            lblLength.Size = new Size(80, 20);
            lblLength.Text = "長さ (mm)";
            txtLength.Name = "txtLength";
            txtLength.Location = new Point(100, 90);
            txtLength.Size = new Size(90, 20);
            txtLength.Text = "100";
            txtLength.TextAlign = HorizontalAlignment.Right;

            btnCreate.Name = "btnCreate";
            btnCreate.Location = new Point(20, 125);
            btnCreate.Size = new Size(80, 25);
            btnCreate.Text = "作成";
            btnCreate.Click += new EventHandler(btnCreate_Click);
            btnClose.Name = "btnClose";
            btnClose.Location = new Point(110, 125);
            btnClose.Size = new Size(80, 25);
            btnClose.Text = "閉じる";
            btnClose.Click += new EventHandler(btnClose_Click);

            this.Controls.Add(grpDirection);
            this.Controls.Add(lblLength);
            this.Controls.Add(txtLength);
            this.Controls.Add(btnCreate);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 165);
            this.Name = "FrmMain";
            this.Text = "スケッチ基準線作成";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
