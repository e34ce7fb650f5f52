// スタンドイン: CADホストのスケッチマネージャー SketchManager(図面)。
// 線はアクティブなビューのスケッチ(なければシートのスケッチ)へ、現在の画層で加える。
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchManager
    {
        private readonly ModelDoc2 doc;

        internal SketchManager(ModelDoc2 doc)
        {
            this.doc = doc;
            DisplayWhenAdded = true;
        }

        public bool AddToDB { get; set; }

        public bool DisplayWhenAdded { get; set; }

        /// <summary>線を加える。長さ 0 の線は作らず null</summary>
        public SketchSegment CreateLine(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            if (X1 == X2 && Y1 == Y2) return null;
            return SketchLine.Of(doc, Add("line", X1, Y1, X2, Y2));
        }

        /// <summary>選択中のエッジ/シルエットエッジをそれぞれ同じ端点の線(中心 xc yc のあるものは同じ円弧)にする</summary>
        public bool SketchUseEdge(bool Chain)
        {
            XElement[] edges = doc.selected.Where(e => e.Name == "edge" || e.Name == "silhouette").ToArray();
            foreach (XElement e in edges)
            {
                XElement seg = Add(e.Attribute("xc") == null ? "line" : "arc", Held.Num(e, "x1"), Held.Num(e, "y1"), Held.Num(e, "x2"), Held.Num(e, "y2"));
                seg.Add(e.Attribute("xc"), e.Attribute("yc"), e.Attribute("dir"));
            }
            return edges.Length > 0;
        }

        private XElement Add(string name, double x1, double y1, double x2, double y2)
        {
            Sketch sk = ((DrawingDoc)doc).ActiveSketch();
            var seg = new XElement(name,
                new XAttribute("x1", x1.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("y1", y1.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("x2", x2.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("y2", y2.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("layer", (string)doc.Root.Attribute("currentLayer") ?? string.Empty));
            sk.el.Add(seg);
            doc.SetDirty();
            return seg;
        }
    }
}
