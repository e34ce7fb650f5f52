// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)の文書のインターフェイス ISwDMDocument。
namespace SolidWorks.Interop.swdocumentmgr
{
    public interface ISwDMDocument
    {
        object GetAllExternalReferences(SwDMSearchOption pSrcOption);
    }
}
