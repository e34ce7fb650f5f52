// スタンドイン: CADホストの頂点 Vertex(ソリッドフィーチャーの <vertex name point>、モデル座標)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Vertex : Entity
    {
        private Vertex(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static Vertex Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Vertex(doc, el));
        }


        /// <summary>頂点の座標(double[3])</summary>
        public object GetPoint()
        {
            return Xyz.Get(el, "point");
        }
    }
}
