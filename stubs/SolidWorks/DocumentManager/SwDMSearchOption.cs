// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)の検索オプション SwDMSearchOption。
using System.Collections.Generic;

namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMSearchOption
    {
        /// <summary>加えた順の検索パス(フォルダー)</summary>
        internal readonly List<string> paths = new List<string>();

        public void AddSearchPath(string Path)
        {
            paths.Add(Path);
        }
    }
}
