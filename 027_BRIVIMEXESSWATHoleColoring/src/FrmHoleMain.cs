using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    /// <summary>
    /// 穴フィーチャー色付けのメイン画面(ルール設定、色付け実行)
    /// </summary>
    public partial class FrmHoleMain : Form
    {
        /// <summary>
        /// 色付けする部品
        /// </summary>
        private ModelDoc2 swModel = null;

        public FrmHoleMain(ModelDoc2 _swModel)
        {
            InitializeComponent();
            this.swModel = _swModel;
        }

        private void FrmHoleMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            HoleColoring.SaveEnv(this);
        }

        /// <summary>
        /// ルール設定画面を開く
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (FrmHoleColoring frm = new FrmHoleColoring(dsHole))
            {
                frm.ShowDialog(this);
            }
            if (cbAuto.Checked)
            {
                SetHoleColor();
            }
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            SetHoleColor();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 穴フィーチャーをルールの順(id 順)に照合し、最初に合ったルールの色を付ける。合わないものはそのまま
        /// </summary>
        private void SetHoleColor()
        {
            DataRow[] rules = dsHole.TFILTER.Select("", "id");
            Feature swFeat = (Feature)swModel.FirstFeature();
            while (swFeat != null)
            {
                clsHoleTypeInfo info = new clsHoleTypeInfo(swFeat);
                foreach (DsHole.TFILTERRow row in rules)
                {
                    if (info.IsMatch(row))
                    {
                        Color c = info.HoleColor;
                        // 色(R,G,B)、周囲光、拡散、鏡面反射、光沢、透明度、放射
                        double[] mat = new double[] { c.R / 255.0, c.G / 255.0, c.B / 255.0, 1, 1, 0.5, 0.4, 0, 0 };
                        swFeat.SetMaterialPropertyValues2(mat, (int)swInConfigurationOpts_e.swThisConfiguration, null);
                        break;
                    }
                }
                swFeat = (Feature)swFeat.GetNextFeature();
            }
            if (cbRebuild.Checked)
            {
                swModel.ForceRebuild3(false);
            }
            swModel.GraphicsRedraw2();
        }
    }
}
