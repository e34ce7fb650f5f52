// スタンドイン: CADホストのスケッチ線 SketchLine。<line x1 y1 x2 y2 layer>。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchLine : SketchSegment
    {
        private SketchLine(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static SketchLine Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SketchLine(doc, el));
        }

        public SketchPoint GetStartPoint2()
        {
            return new SketchPoint(Held.Num(el, "x1"), Held.Num(el, "y1"));
        }

        public SketchPoint GetEndPoint2()
        {
            return new SketchPoint(Held.Num(el, "x2"), Held.Num(el, "y2"));
        }
    }
}
