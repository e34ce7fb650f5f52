// スタンドイン: CADホストのスケッチ円弧 SketchArc。<arc xc yc x1 y1 x2 y2 dir>(中心、始点、終点。dir は 1:反時計回り
// -1:時計回り、既定 1)。始点と終点が同じなら円。
using System;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchArc : SketchSegment
    {
        private SketchArc(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static new SketchArc Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SketchArc(doc, el));
        }

        /// <summary>円なら 1、円弧なら 0</summary>
        public int IsCircle()
        {
            return Held.Num(el, "x1") == Held.Num(el, "x2") && Held.Num(el, "y1") == Held.Num(el, "y2") ? 1 : 0;
        }

        public SketchPoint GetCenterPoint2()
        {
            return P("c");
        }

        /// <summary>半径(中心から始点まで)</summary>
        public double GetRadius()
        {
            double dx = Held.Num(el, "x1") - Held.Num(el, "xc"), dy = Held.Num(el, "y1") - Held.Num(el, "yc");
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public SketchPoint GetStartPoint2()
        {
            return P("1");
        }

        public SketchPoint GetEndPoint2()
        {
            return P("2");
        }

        /// <summary>半径を変える(始点・終点を中心から伸び縮みさせる)</summary>
        public bool SetRadius(double Radius)
        {
            double k = Radius / GetRadius(), xc = Held.Num(el, "xc"), yc = Held.Num(el, "yc");
            foreach (string p in new[] { "1", "2" })
            {
                el.SetAttributeValue("x" + p, Xyz.Num(xc + (Held.Num(el, "x" + p) - xc) * k));
                el.SetAttributeValue("y" + p, Xyz.Num(yc + (Held.Num(el, "y" + p) - yc) * k));
            }
            doc.SetDirty();
            return true;
        }

        public int GetRotationDir()
        {
            return (int)Held.Num(el, "dir", 1);
        }
    }
}
