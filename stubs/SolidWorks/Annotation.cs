// スタンドイン: CADホストのアノテーション Annotation。図面のシートまたはビュー直下の <annotation> 要素。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class Annotation
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Annotation(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Annotation Of(ModelDoc2 doc, XElement el)
        {
            Annotation a = el.Annotation<Annotation>();
            if (a == null)
            {
                a = new Annotation(doc, el);
                el.AddAnnotation(a);
            }
            return a;
        }

        /// <summary>アノテーションの種類(swAnnotationType_e、type 属性)</summary>
        public new int GetType()
        {
            return (int?)el.Attribute("type") ?? 0;
        }

        /// <summary>同じビューの次のアノテーション(なければ null)</summary>
        public dynamic GetNext3()
        {
            XElement next = el.ElementsAfterSelf("annotation").FirstOrDefault();
            return next == null ? null : Of(doc, next);
        }

        /// <summary>種類ごとのオブジェクト。注記(Note)のみ。ほかは null</summary>
        public object GetSpecificAnnotation()
        {
            return GetType() == (int)swAnnotationType_e.swNote ? Note.Of(doc, el) : null;
        }

        /// <summary>位置(m)を x y 属性に書く</summary>
        public bool SetPosition2(double X, double Y, double Z)
        {
            el.SetAttributeValue("x", Xyz.Num(X));
            el.SetAttributeValue("y", Xyz.Num(Y));
            doc.SetDirty();
            return true;
        }

        /// <summary>レイヤー(未設定は空)</summary>
        public string Layer
        {
            get { return (string)el.Attribute("layer") ?? string.Empty; }
            set
            {
                el.SetAttributeValue("layer", value);
                doc.SetDirty();
            }
        }
    }
}
