using SolidWorks.Interop.swpublished;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// 角度ガイドのトライアド(トライアドマニピュレータ)のハンドラ
    /// ハンドルがクリックされたら SwitchAngle を通知する
    /// </summary>
    public class ManipulatorHandler2 : SwManipulatorHandler2
    {
        /// <summary>
        /// トライアドの向きを反転するイベント
        /// </summary>
        public event SwitchAngleEventHandler SwitchAngle;

        /// <summary>
        /// 値の変更(トライアドでは値を持たないので受け付けない)
        /// </summary>
        public bool OnDoubleValueChanged(object pManipulator, int handleIndex, ref double Value)
        {
            return false;
        }

        /// <summary>
        /// ハンドルがクリックされたとき、角度の反転を通知する
        /// </summary>
        public void OnHandleSelected(object pManipulator, int handleIndex)
        {
            if (SwitchAngle != null)
            {
                SwitchAngle();
            }
        }
    }
}
