// スタンドイン: CADホストのマニピュレータのハンドラ(SolidWorks.Interop.swpublished の SwManipulatorHandler2)。
// アドインが実装し、ホストが操作を通知する: 値のドラッグ(OnDoubleValueChanged)とハンドルのクリック(OnHandleSelected)。
namespace SolidWorks.Interop.swpublished
{
    public interface SwManipulatorHandler2
    {
        bool OnDoubleValueChanged(object pManipulator, int handleIndex, ref double Value);
        void OnHandleSelected(object pManipulator, int handleIndex);
    }
}
