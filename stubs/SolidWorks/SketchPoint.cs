// スタンドイン: CADホストのスケッチ点 SketchPoint。線分の端点などの座標と、スケッチの点 <point name x y>(3D スケッチでは z も)。
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchPoint
    {
        private readonly Sketch sketch;

        internal SketchPoint(double x, double y, Sketch sketch = null)
        {
            X = x;
            Y = y;
            this.sketch = sketch;
        }

        /// <summary>スケッチの点要素ごとに同じオブジェクトを返す</summary>
        internal static SketchPoint Of(Sketch sketch, XElement el)
        {
            return Held.Of(el, () => new SketchPoint(Held.Num(el, "x"), Held.Num(el, "y"), sketch) { point = el, Z = Held.Num(el, "z") });
        }

        /// <summary>点のあるスケッチ</summary>
        public Sketch GetSketch()
        {
            return sketch;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        /// <summary>点の種類(点要素の type。ないときと線分の端点は 1)</summary>
        public int Type
        {
            get { return (int?)point?.Attribute("type") ?? 1; }
        }

        /// <summary>画層名(スケッチの点の layer 属性。なければ空)</summary>
        public string Layer
        {
            get { return point == null ? string.Empty : (string)point.Attribute("layer") ?? string.Empty; }
        }

        /// <summary>選択する。線分の端点は、その座標の(スケッチの外の)&lt;point x y&gt; として選ぶ</summary>
        public bool Select4(bool Append, SelectData Data)
        {
            if (point == null)
            {
                point = new XElement("point", new XAttribute("x", sldworks.Xyz.Num(X)), new XAttribute("y", sldworks.Xyz.Num(Y)));
                point.AddAnnotation(this);
            }
            sketch.doc.Select(point, Append);
            return true;
        }

        /// <summary>選択するときの要素(スケッチの点はその要素)</summary>
        private XElement point;

        internal double[] Xyz { get { return new[] { X, Y, Z }; } }

        /// <summary>この点を端点とする直線の長さ寸法(object[])。なければ null</summary>
        public object GetRelations()
        {
            if (sketch == null) return null;
            object[] rels = sketch.el.Elements("line").Where(l => At(l, "1") || At(l, "2"))
                .SelectMany(l => l.Elements("dimension")).Where(d => (string)d.Attribute("kind") == "distance")
                .Select(d => (object)SketchRelation.Of(sketch.doc, d)).ToArray();
            return rels.Length == 0 ? null : rels;
        }

        private bool At(XElement seg, string p)
        {
            return Math.Abs(Held.Num(seg, "x" + p) - X) < 1e-10 && Math.Abs(Held.Num(seg, "y" + p) - Y) < 1e-10;
        }
    }
}
