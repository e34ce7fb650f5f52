// スタンドイン: CADホストのアドインのインターフェース(SolidWorks.Interop.swpublished の ISwAddin)。
// アドインが実装し、ホスト(stubs/Host)が読み込んだときに ConnectToSW、終わるときに DisconnectFromSW を呼ぶ。
namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}
