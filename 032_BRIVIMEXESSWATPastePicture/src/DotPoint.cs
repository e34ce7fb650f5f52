using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.PastePicture.Properties;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.PastePicture
{
    /// <summary>
    /// 点追加フォームクラス
    /// スケッチポイントの無いレイヤーに点を追加し、画像貼り付けを再開する。
    /// </summary>
    public partial class DotPoint : Form
    {
        #region "フィールド"

        /// <summary>
        /// 画像貼り付けメインフォーム
        /// </summary>
        private FrmMain frmMain;

        /// <summary>
        /// オプション情報の番号
        /// </summary>
        private int layerIndex;

        /// <summary>
        /// ソリッドワークス アプリケーションオブジェクト
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">画像貼り付けメインフォーム</param>
        /// <param name="index">オプション情報の番号</param>
        /// <param name="_swApp">ソリッドワークス アプリケーションオブジェクト</param>
        public DotPoint(FrmMain owner, int index, SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            InitializeComponent();

            frmMain = owner;
            layerIndex = index;
            swApp = _swApp;

            this.Text = PastePicture.DLL_NAME;
            this.lblMessage.Text = Resources.MSG_001;
            this.lblLayer.Text = Resources.OptionLayerName + frmMain.OptionInfoList[layerIndex].layerName;
        }

        /// <summary>
        /// [決定]ボタン押下処理
        /// 入力した位置(mm)にレイヤーの点を作成し、画像貼り付けを再開する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double x;
            double y;
            if (!double.TryParse(this.txtX.Text, out x) || !double.TryParse(this.txtY.Text, out y))
            {
                return;
            }

            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            ((LayerMgr)swDoc.GetLayerManager()).SetCurrentLayer(frmMain.OptionInfoList[layerIndex].layerName);
            swDoc.SketchManager.CreatePoint(x / 1000, y / 1000, 0);

            this.Close();
            frmMain.FrmDotPointDecision(layerIndex);
        }

        /// <summary>
        /// [キャンセル]ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
