using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// 平面入力ダイアログ
    /// 平面編集ダイアログと同じ画面で、編集する平面を持たずに新しい平面の値を入力する
    /// </summary>
    public class InputPlane : EditPlane
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_owner">呼び出し元フォーム</param>
        /// <param name="_swPart">平面を作る部品</param>
        /// <param name="_swDraw">距離を測る図面</param>
        public InputPlane(Form _owner, PartDoc _swPart, DrawingDoc _swDraw)
            : base(_owner, _swPart, _swDraw, null)
        {
            this.Text = "平面の追加";
        }
    }
}
