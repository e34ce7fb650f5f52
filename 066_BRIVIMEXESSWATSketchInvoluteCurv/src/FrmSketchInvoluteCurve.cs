using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.SketchInvoluteCurve.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.SketchInvoluteCurve
{
    /// <summary>
    /// 基礎円半径、開始・終了角度、点数を入力し、インボリュート曲線を作成するフォーム
    /// </summary>
    public partial class FrmSketchInvoluteCurve : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバー ::

        // 対象の部品
        private ModelDoc2 swModel;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swModel">対象の部品</param>
        public FrmSketchInvoluteCurve(ModelDoc2 swModel)
        {
            this.swModel = swModel;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 作成: 編集中のスケッチに、入力した展開角の範囲のインボリュート曲線を、点数の点を通るスプラインで作成する
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (swModel.GetActiveSketch2() == null)
            {
                Message.ShowWarningMessage(SketchInvoluteCurve.APP_NAME, Resources.MSG_001);
                return;
            }
            double radius, startAngle, endAngle;
            int count;
            if (!double.TryParse(txtRadius.Text, out radius) || radius <= 0
                || !double.TryParse(txtStartAngle.Text, out startAngle) || !double.TryParse(txtEndAngle.Text, out endAngle)
                || !int.TryParse(txtCount.Text, out count) || count < 2)
            {
                Message.ShowWarningMessage(SketchInvoluteCurve.APP_NAME, Resources.MSG_002);
                return;
            }

            // mm → m、度 → rad
            double[] points = Involute.GetPoints(radius / 1000, startAngle * Math.PI / 180, endAngle * Math.PI / 180, count);
            swModel.ClearSelection2(true);
            swModel.SketchManager.CreateSpline2(points, true);
            swModel.ClearSelection2(true);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
