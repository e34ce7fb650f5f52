using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// 深さ入力の矢印(ドラッグ矢印マニピュレータ)のハンドラ
    /// 矢印がドラッグされたら、その長さを深さ入力ダイアログに書き込む
    /// </summary>
    public class ManipulatorHandler : SwManipulatorHandler2
    {
        private InputDepth form;
        private MathVector swArrwVec;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_form">深さ入力ダイアログ</param>
        /// <param name="_swArrwVec">矢印の向き</param>
        public ManipulatorHandler(InputDepth _form, MathVector _swArrwVec)
        {
            this.form = _form;
            this.swArrwVec = _swArrwVec;
        }

        /// <summary>
        /// 矢印の長さ(m)が変わったとき、深さ(mm)に設定する
        /// </summary>
        public bool OnDoubleValueChanged(object pManipulator, int handleIndex, ref double Value)
        {
            form.Depth = Value * 1000;
            return true;
        }

        /// <summary>
        /// ハンドル選択時(矢印では何もしない)
        /// </summary>
        public void OnHandleSelected(object pManipulator, int handleIndex)
        {
        }
    }
}
