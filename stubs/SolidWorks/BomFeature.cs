// スタンドイン: CADホストの部品表フィーチャー BomFeature。種類 BomFeat の <feature> 要素で、
// model 属性が部品表のモデル、中の <table> が部品表の表(分割した表はその数だけ)。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class BomFeature
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;

        private BomFeature(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static BomFeature Of(ModelDoc2 doc, XElement el)
        {
            BomFeature b = el.Annotation<BomFeature>();
            if (b == null)
            {
                b = new BomFeature(doc, el);
                el.AddAnnotation(b);
            }
            return b;
        }

        public int GetTableAnnotationCount()
        {
            return el.Elements("table").Count();
        }

        /// <summary>部品表の表(object[]、BomTableAnnotation)。なければ null</summary>
        public object GetTableAnnotations()
        {
            object[] tables = el.Elements("table").Select(e => (object)BomTableAnnotation.Of(doc, e)).ToArray();
            return tables.Length == 0 ? null : tables;
        }

        /// <summary>部品表のモデルのパス(model 属性を絶対パスにしたもの)</summary>
        public string GetReferencedModelName()
        {
            return doc.Resolve((string)el.Attribute("model"));
        }
    }
}
