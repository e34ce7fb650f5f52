// スタンドイン: CADホストの曲線 Curve。図面ビューのエッジ <edge x1 y1 x2 y2 xc yc>(<silhouette> も)の曲線(xc yc のあるものが円・円弧、
// 座標はビューの座標で z は 0)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Curve
    {
        private readonly XElement el;

        internal Curve(XElement el)
        {
            this.el = el;
        }

        /// <summary>円・円弧か(中心 xc yc がある)</summary>
        public bool IsCircle()
        {
            return el.Attribute("xc") != null;
        }

        /// <summary>円の中心 xyz、軸 xyz、半径(double[7]。半径は中心から始点まで)</summary>
        public object CircleParams
        {
            get
            {
                double xc = Held.Num(el, "xc"), yc = Held.Num(el, "yc");
                double r = Xyz.Distance(new[] { xc, yc, 0 }, new[] { Held.Num(el, "x1"), Held.Num(el, "y1"), 0 });
                return new[] { xc, yc, 0, 0, 0, 1, r };
            }
        }
    }
}
