using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class InputDepth
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_owner">呼び出し元フォーム</param>
        /// <param name="_swApp">SolidWorks</param>
        /// <param name="_swModel">押し出す部品のモデル</param>
        /// <param name="_swSketch">押し出すスケッチ</param>
        /// <param name="_swDraw">深さを測る図面</param>
        public InputDepth(Form _owner, SldWorks _swApp, ModelDoc2 _swModel, Sketch _swSketch, DrawingDoc _swDraw)
        {
            this.owner = _owner;
            this.swApp = _swApp;
            this.swModel = _swModel;
            this.swSketch = _swSketch;
            this.swDraw = _swDraw;

            InitializeComponent();

            // 図面の選択イベントを登録する
            this.swDraw.NewSelectionNotify += DrawingDoc_NewSelectionNotifyDepth;
        }

        /// <summary>
        /// フォームクローズ時:矢印を消し、選択イベントを解除して終了を通知する
        /// </summary>
        private void InputDepth_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.swManip != null)
            {
                this.swManip.Remove();
                this.swManip = null;
            }
            this.swDraw.NewSelectionNotify -= DrawingDoc_NewSelectionNotifyDepth;

            this.OnFinish(e);
        }
    }
}
