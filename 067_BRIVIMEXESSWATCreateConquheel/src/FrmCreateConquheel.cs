using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateConquheel.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    /// <summary>
    /// モジュール、歯数、圧力角、歯幅を入力し、平歯車を作成するフォーム
    /// </summary>
    public partial class FrmCreateConquheel : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 歯面1つのインボリュート曲線の点数
        private const int FLANK_POINTS = 10;

        #endregion

        #region :: メンバー ::

        // 対象の部品
        private ModelDoc2 swModel;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swModel">対象の部品</param>
        public FrmCreateConquheel(ModelDoc2 swModel)
        {
            this.swModel = swModel;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 作成: 正面に歯底円の円板と1枚の歯を描いて歯幅で押し出し、歯を軸(平面と右側面の交線)の回りに歯数だけ並べる
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            double module, pressureAngle, width;
            int teeth;
            if (!double.TryParse(txtModule.Text, out module) || module <= 0
                || !int.TryParse(txtTeeth.Text, out teeth) || teeth < 3
                || !double.TryParse(txtPressureAngle.Text, out pressureAngle) || pressureAngle <= 0 || pressureAngle >= 90
                || !double.TryParse(txtWidth.Text, out width) || width <= 0)
            {
                Message.ShowWarningMessage(CreateConquheel.APP_NAME, Resources.MSG_001);
                return;
            }
            Gear gear = new Gear(module, teeth, pressureAngle * Math.PI / 180);

            // 基準面(正面、平面、右側面の順)
            List<Feature> planes = new List<Feature>();
            for (Feature swFeature = (Feature)swModel.FirstFeature(); swFeature != null; swFeature = (Feature)swFeature.GetNextFeature())
            {
                if (swFeature.GetTypeName2() == "RefPlane") planes.Add(swFeature);
            }

            // 歯底円の円板(mm → m)
            SketchManager swSketchMgr = swModel.SketchManager;
            double rf = gear.RootDiameter / 2000;
            Extrude(planes[0], width, () =>
            {
                swSketchMgr.CreateArc(0, 0, 0, rf, 0, 0, -rf, 0, 0, 1);
                swSketchMgr.CreateArc(0, 0, 0, -rf, 0, 0, rf, 0, 0, 1);
            });

            // 1枚の歯: 下側の歯面、歯先円の円弧、上側の歯面(下側の反転)、基礎円から歯底円への半径方向の線、歯底円上の2点を結ぶ線
            double[] lower = gear.GetToothFlank(FLANK_POINTS).Select(v => v / 1000).ToArray();
            double[] upper = lower.Select((v, i) => i % 3 == 1 ? -v : v).ToArray();
            int n = lower.Length - 3;
            double k = Math.Min(1, gear.RootDiameter / gear.BaseDiameter);
            Feature swTooth = Extrude(planes[0], width, () =>
            {
                swSketchMgr.CreateSpline2(lower, true);
                swSketchMgr.CreateArc(0, 0, 0, lower[n], lower[n + 1], 0, upper[n], upper[n + 1], 0, 1);
                swSketchMgr.CreateSpline2(upper, true);
                if (k < 1)
                {
                    swSketchMgr.CreateLine(lower[0], lower[1], 0, lower[0] * k, lower[1] * k, 0);
                    swSketchMgr.CreateLine(upper[0], upper[1], 0, upper[0] * k, upper[1] * k, 0);
                }
                swSketchMgr.CreateLine(lower[0] * k, lower[1] * k, 0, upper[0] * k, upper[1] * k, 0);
            });

            // 歯車の軸(原点を通り正面に垂直)の回りに、歯を等間隔に歯数だけ並べる
            planes[1].Select2(false, 0);
            planes[2].Select2(true, 0);
            swModel.InsertAxis2(true);
            swTooth.Select2(false, 4);
            swModel.Extension.SelectByID2("", "AXIS", 0, 0, 0, true, 1, null, 0);
            swModel.FeatureManager.FeatureCircularPattern4(teeth, 2 * Math.PI, false, "NULL", false, true, false);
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

        #region :: 内部処理 ::

        /// <summary>
        /// 平面に新しいスケッチを作って sketch で描き、歯幅(mm)で押し出す
        /// </summary>
        /// <returns>押し出しフィーチャー</returns>
        private Feature Extrude(Feature swPlane, double width, Action sketch)
        {
            swModel.ClearSelection2(true);
            swPlane.Select2(false, 0);
            swModel.SketchManager.InsertSketch(true);
            Feature swSketch = (Feature)swModel.GetActiveSketch2();
            sketch();
            swModel.SketchManager.InsertSketch(true);
            swSketch.Select2(false, 0);
            return (Feature)swModel.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, width / 1000, 0, false, false, false, false,
                0, 0, false, false, false, false, true, true, true, 0, 0, false);
        }

        #endregion
    }
}
