// スタンドイン: CADホストの図面コンポーネント DrawingComponent。図面ビューの <component> 要素で、
// 入れ子の <component> が子、path 属性があれば参照先の構成部品(Component)を持つ。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class DrawingComponent
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private DrawingComponent(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static DrawingComponent Of(ModelDoc2 doc, XElement el)
        {
            DrawingComponent c = el.Annotation<DrawingComponent>();
            if (c == null)
            {
                c = new DrawingComponent(doc, el);
                el.AddAnnotation(c);
            }
            return c;
        }

        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        /// <summary>参照先の構成部品(path 属性がなければ null)</summary>
        public Component2 Component
        {
            get { return el.Attribute("path") == null ? null : Component2.Of(doc, el); }
        }

        public int GetChildrenCount()
        {
            return el.Elements("component").Count();
        }

        /// <summary>子の図面コンポーネント(object[])。なければ null</summary>
        public object GetChildren()
        {
            object[] children = el.Elements("component").Select(e => (object)Of(doc, e)).ToArray();
            return children.Length == 0 ? null : children;
        }

        /// <summary>レイヤー(未設定は空)。配下の線はこのレイヤーで DXF に出る</summary>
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
