// スタンドイン: CADホストのエッジ Edge。図面ビューの表示エッジ <edge x1 y1 x2 y2>(端点はビューのスケッチ座標)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Edge : Entity
    {
        private Edge(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static Edge Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Edge(doc, el));
        }
    }
}
