// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)のアプリケーション SwDMApplication。
// CADホストのスタンドインと同じ XML のモデルファイルを、ホストを開かずに読む。
using System.IO;

namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMApplication : ISwDMApplication
    {
        /// <summary>新しい(検索パスの無い)検索オプション</summary>
        public SwDMSearchOption GetSearchOptionObject()
        {
            return new SwDMSearchOption();
        }

        /// <summary>モデルファイルを開く。無いファイルは null(result が FileNotFound)。種類と読み取り専用は読まない</summary>
        public SwDMDocument GetDocument(string FullPathName, SwDmDocumentType docType, bool allowReadOnly, out SwDmDocumentOpenError result)
        {
            if (!File.Exists(FullPathName))
            {
                result = SwDmDocumentOpenError.swDmDocumentOpenErrorFileNotFound;
                return null;
            }
            result = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;
            return new SwDMDocument(FullPathName);
        }
    }
}
