// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)のスタディ CWStudy。
// 解析は計算しない。RunAnalysis は結果フォルダーに結果ファイルを書き、スタディに解析済みの印を付ける。
using System.IO;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;

namespace SolidWorks.Interop.cosworks
{
    public class CWStudy
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private CWStudy(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static CWStudy Of(ModelDoc2 doc, XElement el)
        {
            CWStudy s = el.Annotation<CWStudy>();
            if (s == null)
            {
                s = new CWStudy(doc, el);
                el.AddAnnotation(s);
            }
            return s;
        }

        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        public StaticStudyOptions StaticStudyOptions
        {
            get { return new StaticStudyOptions(this); }
        }

        /// <summary>
        /// 解析を実行する。結果フォルダーに「モデル名-スタディ名.cwr」を書き、solved="true" を付ける。
        /// 戻り値は swsRunAnalysisError_e(0:成功)。結果フォルダーがなければ 1 を返す
        /// </summary>
        public int RunAnalysis()
        {
            string folder = StaticStudyOptions.ResultFolder;
            if (!Directory.Exists(folder)) return 1;
            string file = Path.Combine(folder, Path.GetFileNameWithoutExtension(doc.path) + "-" + Name + ".cwr");
            new XElement("result", new XAttribute("model", doc.path), new XAttribute("study", Name)).Save(file);
            el.SetAttributeValue("solved", "true");
            doc.SetDirty();
            return 0;
        }
    }
}
