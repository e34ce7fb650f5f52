// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)のアプリケーションのインターフェイス ISwDMApplication。
namespace SolidWorks.Interop.swdocumentmgr
{
    public interface ISwDMApplication
    {
        SwDMSearchOption GetSearchOptionObject();
    }
}
