using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class InputAxis
    {
        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_owner">呼び出し元フォーム</param>
        /// <param name="_swApp">SolidWorks</param>
        /// <param name="_swModel">回転する部品のモデル</param>
        /// <param name="_swPart">回転する部品</param>
        /// <param name="_swSketch">回転するスケッチ</param>
        public InputAxis(Form _owner, SldWorks _swApp, ModelDoc2 _swModel, PartDoc _swPart, Sketch _swSketch)
        {
            this.owner = _owner;
            this.swApp = _swApp;
            this.swModel = _swModel;
            this.swPart = _swPart;
            this.swSketch = _swSketch;

            InitializeComponent();

            // 部品の選択イベントを登録する
            this.swPart.NewSelectionNotify += PartDoc_NewSelectionNotifyAxis;
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームクローズ時:選択イベントを解除して終了を通知する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void InputAxis_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.swPart.NewSelectionNotify -= PartDoc_NewSelectionNotifyAxis;

            this.OnFinish(e);
        }
        #endregion

        #region オブジェクトの選択によるイベント
        /// <summary>
        /// パーツ Document の NewSelectionNotify 操作
        ///             選択された中心線(軸)、エッジ、スケッチ線を回転軸とする
        /// </summary>
        private int PartDoc_NewSelectionNotifyAxis()
        {
            SelectionMgr swSelMgr = swModel.SelectionManager as SelectionMgr;

            // 要素がひとつ選択されたときのみ
            if (swSelMgr.GetSelectedObjectCount2(-1) != 1)
            {
                return 0;
            }

            switch (swSelMgr.GetSelectedObjectType3(1, -1))
            {
                case (int)swSelectType_e.swSelDATUMAXES: // 軸であるとき
                    swAxisFeat = (Feature)swSelMgr.GetSelectedObject6(1, -1);
                    // 選択位置で軸を選択し直すため、座標を保持する
                    swAxisPoint = (double[])swSelMgr.GetSelectionPoint2(1, -1);
                    txtAxis.Text = swAxisFeat.Name;
                    if (txtAxis.Text.Equals(""))
                    {
                        txtAxis.Text = Resources.txtAxis_1;
                    }
                    swAxisEdge = null;
                    swAxisSktch = null;
                    break;

                case (int)swSelectType_e.swSelEDGES: // エッジであるとき
                    swAxisEdge = (Edge)swSelMgr.GetSelectedObject6(1, -1);
                    txtAxis.Text = swPart.GetEntityName((Entity)swAxisEdge);
                    if (txtAxis.Text.Equals(""))
                    {
                        txtAxis.Text = Resources.txtAxis_2;
                    }
                    swAxisFeat = null;
                    swAxisSktch = null;
                    break;

                case (int)swSelectType_e.swSelEXTSKETCHSEGS: // スケッチであるとき
                    SketchSegment objSdSkt = swSelMgr.GetSelectedObject6(1, -1) as SketchSegment;
                    // 線のみ回転軸とする
                    if (objSdSkt.GetType() == (int)swSketchSegments_e.swSketchLINE)
                    {
                        swAxisSktch = objSdSkt;
                        txtAxis.Text = Resources.txtAxis_3;
                        swAxisFeat = null;
                        swAxisEdge = null;
                    }
                    break;
            }

            return 0;
        }
        #endregion
    }
}
