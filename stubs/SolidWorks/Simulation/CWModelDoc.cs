// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)の文書 CWModelDoc。スタディはモデルファイルの <study> 要素。
using SolidWorks.Interop.sldworks;

namespace SolidWorks.Interop.cosworks
{
    public class CWModelDoc
    {
        internal readonly ModelDoc2 doc;

        private CWModelDoc(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        /// <summary>文書ごとに同じオブジェクトを返す</summary>
        internal static CWModelDoc Of(ModelDoc2 doc)
        {
            CWModelDoc d = doc.Root.Annotation<CWModelDoc>();
            if (d == null)
            {
                d = new CWModelDoc(doc);
                doc.Root.AddAnnotation(d);
            }
            return d;
        }

        public dynamic StudyManager
        {
            get { return new CWStudyManager(doc); }
        }
    }
}
