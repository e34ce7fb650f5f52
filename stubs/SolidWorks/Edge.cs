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

        /// <summary>エッジの曲線</summary>
        public object GetCurve()
        {
            return Held.Of(el, () => new Curve(el));
        }

        /// <summary>始点と終点(円は始点 = 終点)</summary>
        public CurveParamData GetCurveParams3()
        {
            return new CurveParamData(new[] { Held.Num(el, "x1"), Held.Num(el, "y1"), 0 }, new[] { Held.Num(el, "x2"), Held.Num(el, "y2"), 0 });
        }

        /// <summary>曲線の値(double[]): 始点 x y z、終点 x y z(ビューのエッジは保持する端点、z は 0)</summary>
        public object GetCurveParams2()
        {
            return new[] { Held.Num(el, "x1"), Held.Num(el, "y1"), Held.Num(el, "z1"), Held.Num(el, "x2"), Held.Num(el, "y2"), Held.Num(el, "z2") };
        }
    }
}
