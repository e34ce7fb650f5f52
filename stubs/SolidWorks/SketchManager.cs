// スタンドイン: CADホストのスケッチマネージャー SketchManager。
// 図面: 線はアクティブなビューのスケッチ(なければシートのスケッチ)へ、現在の画層で加える。
// 部品: InsertSketch でスケッチを始めて(終えて)、線分は編集中のスケッチへスケッチ座標で加える(編集中でなければ null)。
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

        /// <summary>
        /// 編集中のスケッチがあれば閉じる。なければ、選択中の平面(または面)に新しいスケッチを作るか、選択中のスケッチを編集する
        /// </summary>
        public void InsertSketch(bool UpdateEditRebuild)
        {
            if (doc.activeSketch != null)
            {
                doc.activeSketch = null;
                return;
            }
            object sel = doc.Selected().FirstOrDefault();
            if (sel is Sketch)
            {
                doc.activeSketch = (Sketch)sel;
            }
            else if (sel is RefPlane || sel is Face2)
            {
                XElement el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("Sketch")),
                    new XAttribute("type", "ProfileFeature"), new XAttribute("plane", doc.NameOf(sel)));
                doc.Root.Add(el);
                doc.activeSketch = Sketch.Of(doc, el);
                doc.SetDirty();
            }
            doc.selected.Clear();
        }

        /// <summary>編集中のスケッチに線分 kind を作る。names(空白区切り)の属性に values を書く</summary>
        internal SketchSegment Create(string kind, string names, params double[] values)
        {
            if (doc.activeSketch == null) return null;
            XElement el = new XElement(kind, names.Split(' ').Select((n, i) => new XAttribute(n, Xyz.Num(values[i]))));
            doc.activeSketch.el.Add(el);
            doc.SetDirty();
            return SketchSegment.Of(doc, el);
        }

        /// <summary>閉じた楕円(始点と終点は長軸の点)</summary>
        public SketchSegment CreateEllipse(double XC, double YC, double ZC, double XMajor, double YMajor, double ZMajor, double XMinor, double YMinor, double ZMinor)
        {
            return Create("ellipse", "xc yc xmaj ymaj xmin ymin x1 y1 x2 y2", XC, YC, XMajor, YMajor, XMinor, YMinor, XMajor, YMajor, XMajor, YMajor);
        }

        public SketchSegment CreateEllipticalArc(double XC, double YC, double ZC, double XMajor, double YMajor, double ZMajor, double XMinor, double YMinor, double ZMinor,
            double X1, double Y1, double Z1, double X2, double Y2, double Z2, short Direction)
        {
            return Create("ellipse", "xc yc xmaj ymaj xmin ymin x1 y1 x2 y2", XC, YC, XMajor, YMajor, XMinor, YMinor, X1, Y1, X2, Y2);
        }

        public SketchSegment CreateParabola(double XFocus, double YFocus, double ZFocus, double XApex, double YApex, double ZApex,
            double XStart, double YStart, double ZStart, double XEnd, double YEnd, double ZEnd)
        {
            return Create("parabola", "xf yf xa ya x1 y1 x2 y2", XFocus, YFocus, XApex, YApex, XStart, YStart, XEnd, YEnd);
        }
    }
}
