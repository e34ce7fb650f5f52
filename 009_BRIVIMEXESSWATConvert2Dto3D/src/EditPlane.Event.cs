using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class EditPlane
    {
        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_owner">呼び出し元フォーム</param>
        /// <param name="_swPart">平面を作る部品</param>
        /// <param name="_swDraw">距離を測る図面</param>
        /// <param name="_swEditPlane">編集する平面(新規作成のときは null)</param>
        public EditPlane(Form _owner, PartDoc _swPart, DrawingDoc _swDraw, Feature _swEditPlane)
        {
            this.owner = _owner;
            this.swPart = _swPart;
            this.swDraw = _swDraw;
            this.swEditPlane = _swEditPlane;

            InitializeComponent();

            if (this.swEditPlane == null)
            {   // 新規作成のときは編集平面から値を読まず、距離モードで始める
                this.Load -= new EventHandler(this.EditPlane_Load);
                this.rdoDistance.Checked = true;
            }

            // 部品と図面の選択イベントを登録する
            this.swPart.NewSelectionNotify += PartDoc_NewSelectionNotifyPlane;
            this.swDraw.NewSelectionNotify += DrawingDoc_NewSelectionNotifyPlane;
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームクローズ時:選択イベントを解除して終了を通知する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void EditPlane_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.swPart.NewSelectionNotify -= PartDoc_NewSelectionNotifyPlane;
            this.swDraw.NewSelectionNotify -= DrawingDoc_NewSelectionNotifyPlane;

            this.OnFinish(e);
        }
        #endregion
    }
}
