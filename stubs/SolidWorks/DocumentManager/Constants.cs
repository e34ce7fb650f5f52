// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)の列挙。コードが使うものだけ。
namespace SolidWorks.Interop.swdocumentmgr
{
    public enum SwDmDocumentType
    {
        swDmDocumentAssembly,
    }

    public enum SwDmDocumentOpenError
    {
        swDmDocumentOpenErrorNone,
        swDmDocumentOpenErrorFileNotFound,
    }
}
