// スタンドイン: CADホストのスケッチスプライン SketchSpline(<spline x1 y1 x2 y2>。形は持たず、始点と終点だけ)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchSpline : SketchSegment
    {
        internal SketchSpline(ModelDoc2 doc, XElement el) : base(doc, el) { }

        /// <summary>通過点(object[] の SketchPoint)。持つのは始点と終点だけ</summary>
        public object GetPoints2()
        {
            return new object[] { GetStartPoint2(), GetEndPoint2() };
        }
    }
}
