// スタンドイン: CADホストのスケッチ線 SketchLine。<line x1 y1 x2 y2 layer>。
using System;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchLine : SketchSegment
    {
        private SketchLine(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static new SketchLine Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SketchLine(doc, el));
        }

        /// <summary>始点から終点への向きの角度(rad)</summary>
        public double Angle
        {
            get { return Math.Atan2(Held.Num(el, "y2") - Held.Num(el, "y1"), Held.Num(el, "x2") - Held.Num(el, "x1")); }
        }
    }
}
