using System;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.GetBodyInfo
{
    /// <summary>
    /// 概形測定画面: アクティブな部品のソリッドボディを囲む箱の寸法と、体積・質量を表示する
    /// </summary>
    public partial class frmGetBodyInfo : Form
    {
        #region :: メンバ変数 ::

        private SldWorks swApp;
        // 設定ファイル(GetBodyInfo.ini)のパス
        private string iniPath;
        // 箱の寸法(mm) X, Y, Z
        private double[] size;
        // 体積(mm3)と質量(kg)
        private double volume;
        private double mass;

        // 設定ファイルのセクションとキー
        private const string SEC_DISP = "DISP";
        private const string KEY_DECIMALS = "Decimals";

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGetBodyInfo(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
            iniPath = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.GetBodyInfo), GetBodyInfo.APP_INI_NAME);
        }

        /// <summary>
        /// 表示時: 設定を読み、ボディを測って表示する
        /// </summary>
        private void frmGetBodyInfo_Load(object sender, EventArgs e)
        {
            int decimals;
            if (int.TryParse(Utility.GetIniFileString(SEC_DISP, KEY_DECIMALS, iniPath), out decimals)
                && decimals >= nudDecimals.Minimum && decimals <= nudDecimals.Maximum)
            {
                nudDecimals.Value = decimals;
            }

            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            object[] bodies = (object[])((PartDoc)swModel).GetBodies2((int)swBodyType_e.swSolidBody, true);
            if (bodies != null)
            {
                // 全ボディを囲む箱
                double[] box = null;
                foreach (Body2 body in bodies)
                {
                    double[] b = (double[])body.GetBodyBox();
                    if (box == null)
                    {
                        box = b;
                        continue;
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        box[i] = Math.Min(box[i], b[i]);
                        box[i + 3] = Math.Max(box[i + 3], b[i + 3]);
                    }
                }
                size = new double[3];
                for (int i = 0; i < 3; i++)
                {
                    size[i] = (box[i + 3] - box[i]) * 1000.0;
                }
            }

            MassProperty swMass = (MassProperty)swModel.Extension.CreateMassProperty();
            volume = swMass.Volume * 1.0e9;
            mass = swMass.Mass;

            Disp();
        }

        /// <summary>
        /// 測定値を小数点以下の桁数に丸めて表示する
        /// </summary>
        private void Disp()
        {
            string format = "F" + nudDecimals.Value.ToString();
            if (size != null)
            {
                txtX.Text = size[0].ToString(format);
                txtY.Text = size[1].ToString(format);
                txtZ.Text = size[2].ToString(format);
            }
            txtVolume.Text = volume.ToString(format);
            txtMass.Text = mass.ToString(format);
        }

        private void nudDecimals_ValueChanged(object sender, EventArgs e)
        {
            Disp();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 閉じるとき: 設定を保存する
        /// </summary>
        private void frmGetBodyInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utility.SetIniFileString(SEC_DISP, KEY_DECIMALS, nudDecimals.Value.ToString(), iniPath);
        }
    }
}
