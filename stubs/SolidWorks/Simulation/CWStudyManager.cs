// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)のスタディマネージャー CWStudyManager。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;

namespace SolidWorks.Interop.cosworks
{
    public class CWStudyManager
    {
        private readonly ModelDoc2 doc;

        internal CWStudyManager(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        public int StudyCount
        {
            get { return doc.Root.Elements("study").Count(); }
        }

        /// <summary>i 番目のスタディ(範囲外なら null)</summary>
        public dynamic GetStudy(int Index)
        {
            XElement el = doc.Root.Elements("study").ElementAtOrDefault(Index);
            return el == null ? null : CWStudy.Of(doc, el);
        }

        /// <summary>スタディを追加する。結果フォルダーは既定(モデルのフォルダー)</summary>
        public dynamic CreateNewStudy2(string StudyName, int AnalysisType, out int ErrorCode)
        {
            ErrorCode = 0;
            XElement el = new XElement("study", new XAttribute("name", StudyName), new XAttribute("type", AnalysisType));
            doc.Root.Add(el);
            doc.SetDirty();
            return CWStudy.Of(doc, el);
        }

        /// <summary>名前でスタディを削除する。0:削除した 1:見つからない</summary>
        public int DeleteStudy(string StudyName)
        {
            XElement el = doc.Root.Elements("study").FirstOrDefault(e => (string)e.Attribute("name") == StudyName);
            if (el == null) return 1;
            el.Remove();
            doc.SetDirty();
            return 0;
        }
    }
}
