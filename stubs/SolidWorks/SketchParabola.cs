// スタンドイン: CADホストのスケッチ放物線 SketchParabola(<parabola xf yf xa ya x1 y1 x2 y2>、焦点と頂点)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchParabola : SketchSegment
    {
        internal SketchParabola(ModelDoc2 doc, XElement el) : base(doc, el) { }

        public SketchPoint GetFocalPoint2() { return P("f"); }
        public SketchPoint GetApexPoint2() { return P("a"); }
    }
}
