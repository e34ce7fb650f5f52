// スタンドイン: CADホストのシルエットエッジ SilhouetteEdge。図面ビューの <silhouette x1 y1 x2 y2>。
// 選択はエッジと同じ(Entity を継ぐのはその共用のため)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SilhouetteEdge : Entity
    {
        private SilhouetteEdge(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static SilhouetteEdge Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SilhouetteEdge(doc, el));
        }

        public bool Select(bool Append, SelectData Data)
        {
            return Select(Append);
        }

        /// <summary>曲線(Curve)</summary>
        public Curve GetCurve()
        {
            return Held.Of(el, () => new Curve(el));
        }
    }
}
