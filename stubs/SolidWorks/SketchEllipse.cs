// スタンドイン: CADホストのスケッチ楕円 SketchEllipse(<ellipse xc yc xmaj ymaj xmin ymin x1 y1 x2 y2>。始点と終点が同じなら閉じた楕円)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchEllipse : SketchSegment
    {
        internal SketchEllipse(ModelDoc2 doc, XElement el) : base(doc, el) { }

        public SketchPoint GetCenterPoint2() { return P("c"); }
        public SketchPoint GetMajorPoint2() { return P("maj"); }
        public SketchPoint GetMinorPoint2() { return P("min"); }
    }
}
