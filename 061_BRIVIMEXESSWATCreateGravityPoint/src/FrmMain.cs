using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateGravityPoint.Properties;

namespace BRIVIMEX.ES.SWAT.CreateGravityPoint
{
    /// <summary>
    /// 重心点作成のメインメニュー(タスクペーンに表示する)
    /// モデルの重心の座標を表示し、作成ボタンで重心に3Dスケッチの点を作成する
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //対象の部品・アセンブリ
        private ModelDoc2 swModel;

        //重心の座標(X, Y, Z)の表示
        private Label[] lblCenter = new Label[3];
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
            GetCenterOfMass();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// モデルの重心(m)を求めて表示します。質量がなければ null
        /// </summary>
        private double[] GetCenterOfMass()
        {
            MassProperty swMass = (MassProperty)swModel.Extension.CreateMassProperty();
            if (swMass == null || swMass.Mass <= 0)
            {
                return null;
            }
            double[] center = (double[])swMass.CenterOfMass;
            for (int i = 0; i < 3; i++)
            {
                //mm で表示
                lblCenter[i].Text = (center[i] * 1000).ToString("0.###");
            }
            return center;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 作成ボタン: 重心に3Dスケッチの点を作成します。
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            double[] center = GetCenterOfMass();
            if (center == null)
            {
                Common.Message.ShowWarningMessage(CreateGravityPoint.APP_NAME, Resources.MSG_001);
                return;
            }
            swModel.ClearSelection2(true);
            swModel.Insert3DSketch2(true);
            swModel.SketchManager.CreatePoint(center[0], center[1], center[2]);
            swModel.Insert3DSketch2(true);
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
            GroupBox grpCenter = new GroupBox();
            Button btnCreate = new Button();
            Button btnClose = new Button();
            this.SuspendLayout();

            grpCenter.Location = new Point(10, 10);
            grpCenter.Size = new Size(180, 95);
            grpCenter.Text = "重心 (mm)";
            string[] axis = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                Label lblAxis = new Label();
                lblAxis.Location = new Point(15, 20 + i * 24);
                lblAxis.Size = new Size(25, 20);
                lblAxis.Text = axis[i];
                lblCenter[i] = new Label();
                lblCenter[i].Name = "lblCenter" + axis[i];
                lblCenter[i].Location = new Point(45, 20 + i * 24);
                lblCenter[i].Size = new Size(120, 20);
                lblCenter[i].Text = "-";
                lblCenter[i].TextAlign = ContentAlignment.TopRight;
                grpCenter.Controls.Add(lblAxis);
                grpCenter.Controls.Add(lblCenter[i]);
            }

            btnCreate.Name = "btnCreate";
            btnCreate.Location = new Point(20, 115);
            btnCreate.Size = new Size(80, 25);
            btnCreate.Text = "作成";
            btnCreate.Click += new EventHandler(btnCreate_Click);
            btnClose.Name = "btnClose";
            btnClose.Location = new Point(110, 115);
            btnClose.Size = new Size(80, 25);
            btnClose.Text = "閉じる";
            btnClose.Click += new EventHandler(btnClose_Click);

            this.Controls.Add(grpCenter);
            this.Controls.Add(btnCreate);
            this.Controls.Add(btnClose);
            this.ClientSize = new Size(200, 155);
            this.Name = "FrmMain";
            this.Text = "重心点作成";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
