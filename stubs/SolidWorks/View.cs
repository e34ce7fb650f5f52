// スタンドイン: CADホストの図面ビュー View。図面のモデルファイルの <sheet>(シート自身のビュー)と
// その中の <view> 要素を読む。
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class View
    {
        internal readonly DrawingDoc doc;
        internal readonly XElement el;

        private View(DrawingDoc doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static View Of(DrawingDoc doc, XElement el)
        {
            View v = el.Annotation<View>();
            if (v == null)
            {
                v = new View(doc, el);
                el.AddAnnotation(v);
            }
            return v;
        }

        private bool IsSheet
        {
            get { return el.Name == "sheet"; }
        }

        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        /// <summary>ビューの種類(swDrawViewTypes_e)。シートは swDrawingSheet、ビューは type 属性(既定 7)</summary>
        public int Type
        {
            get { return IsSheet ? (int)swDrawViewTypes_e.swDrawingSheet : (int?)el.Attribute("type") ?? 7; }
        }

        /// <summary>シートなら最初の図面ビュー、図面ビューなら同じシートの次の図面ビュー(なければ null)</summary>
        public object GetNextView()
        {
            XElement next = IsSheet ? el.Element("view") : el.ElementsAfterSelf("view").FirstOrDefault();
            return next == null ? null : Of(doc, next);
        }

        /// <summary>ビューの最上位の図面コンポーネント(シートや、<component> のないビューは null)</summary>
        public DrawingComponent RootDrawingComponent
        {
            get
            {
                XElement root = IsSheet ? null : el.Element("component");
                return root == null ? null : DrawingComponent.Of(doc, root);
            }
        }

        /// <summary>ビューが表すモデルの文書(model 属性)</summary>
        public ModelDoc2 ReferencedDocument
        {
            get
            {
                string model = (string)el.Attribute("model");
                return model == null ? null : doc.app.Referenced(doc.Resolve(model));
            }
        }

        /// <summary>ビューの外形 [minX, minY, maxX, maxY](m、outline 属性)</summary>
        public object GetOutline()
        {
            return ((string)el.Attribute("outline") ?? "0 0 0 0").Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>このビュー(シートならシート)直下の最初のアノテーション</summary>
        public object GetFirstAnnotation2()
        {
            XElement first = el.Element("annotation");
            return first == null ? null : Annotation.Of(doc, first);
        }

        public int GetAnnotationCount()
        {
            return el.Elements("annotation").Count();
        }

        /// <summary>このビュー直下のアノテーション(object[])。なければ null</summary>
        public object GetAnnotations()
        {
            object[] anns = el.Elements("annotation").Select(e => (object)Annotation.Of(doc, e)).ToArray();
            return anns.Length == 0 ? null : anns;
        }
    }
}
