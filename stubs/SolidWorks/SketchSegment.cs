// スタンドイン: CADホストのスケッチセグメント SketchSegment。スケッチの線分要素(書式は Sketch)を包み、
// 種類ごとに SketchLine / SketchArc / SketchEllipse / SketchParabola が受け持つ。寸法は線分の子の <dimension>。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class SketchSegment : Entity
    {
        internal SketchSegment(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static SketchSegment Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of<SketchSegment>(el, () =>
            {
                switch (el.Name.LocalName)
                {
                    case "line": return SketchLine.Of(doc, el);
                    case "arc": return SketchArc.Of(doc, el);
                    case "ellipse": return new SketchEllipse(doc, el);
                    case "parabola": return new SketchParabola(doc, el);
                    case "spline": return new SketchSpline(doc, el);
                }
                return new SketchSegment(doc, el);
            });
        }

        /// <summary>画層名(layer 属性)</summary>
        public string Layer
        {
            get { return (string)el.Attribute("layer") ?? string.Empty; }
            set
            {
                el.SetAttributeValue("layer", value);
                doc.SetDirty();
            }
        }

        public Sketch GetSketch()
        {
            return Sketch.Of(doc, el.Parent);
        }

        /// <summary>セグメントの種類(swSketchSegments_e)</summary>
        public new int GetType()
        {
            switch (el.Name.LocalName)
            {
                case "line": return (int)swSketchSegments_e.swSketchLINE;
                case "arc": return (int)swSketchSegments_e.swSketchARC;
                case "ellipse": return (int)swSketchSegments_e.swSketchELLIPSE;
                case "parabola": return (int)swSketchSegments_e.swSketchPARABOLA;
            }
            return (int)swSketchSegments_e.swSketchSPLINE;
        }

        public int Style
        {
            get { return (int?)el.Attribute("style") ?? 0; }
            set { Set("style", value); }
        }

        /// <summary>線幅(swLineWeights_e)</summary>
        public int Width
        {
            get { return (int?)el.Attribute("width") ?? 0; }
            set { Set("width", value); }
        }

        public int Color
        {
            get { return (int?)el.Attribute("color") ?? 0; }
            set { Set("color", value); }
        }

        /// <summary>補助線か(construction="true")</summary>
        public bool ConstructionGeometry
        {
            get { return (bool?)el.Attribute("construction") ?? false; }
            set { Set("construction", value ? "true" : null); }
        }

        private void Set(string name, object value)
        {
            el.SetAttributeValue(name, value);
            doc.SetDirty();
        }

        /// <summary>座標属性 x〈p〉 y〈p〉 の点</summary>
        internal SketchPoint P(string p)
        {
            return new SketchPoint(Held.Num(el, "x" + p), Held.Num(el, "y" + p), GetSketch());
        }

        public SketchPoint GetStartPoint2()
        {
            return P("1");
        }

        public SketchPoint GetEndPoint2()
        {
            return P("2");
        }

        /// <summary>この線分に付けた寸法(object[])。なければ null</summary>
        public object GetRelations()
        {
            object[] rels = el.Elements("dimension").Select(d => (object)SketchRelation.Of(doc, d)).ToArray();
            return rels.Length == 0 ? null : rels;
        }
    }
}
