// スタンドイン: CADホストのスケッチマネージャー SketchManager。
// 図面: 線はアクティブなビューのスケッチ(なければシートのスケッチ)へ、現在の画層で加える。
// 部品: InsertSketch でスケッチを始めて(終えて)、線分は編集中のスケッチへスケッチ座標で加える(編集中でなければ null)。
// 3D スケッチ(ModelDoc2.Insert3DSketch2)では点、直線、スプライン、フィレットをモデル座標(z も)で加える。
using System;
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

        /// <summary>編集中のスケッチ(なければ null)</summary>
        public Sketch ActiveSketch
        {
            get { return doc.activeSketch; }
        }

        public bool DisplayWhenAdded { get; set; }

        /// <summary>線を加える。長さ 0 の線は作らず null</summary>
        public SketchSegment CreateLine(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            if (doc.activeSketch != null && doc.activeSketch.Is3D)
            {
                return X1 == X2 && Y1 == Y2 && Z1 == Z2 ? null : Created(Create("line", "x1 y1 z1 x2 y2 z2", X1, Y1, Z1, X2, Y2, Z2), "Line");
            }
            if (X1 == X2 && Y1 == Y2) return null;
            if (!(doc is DrawingDoc)) return Created(Create("line", "x1 y1 x2 y2", X1, Y1, X2, Y2), "Line");
            return SketchLine.Of(doc, Add("line", X1, Y1, X2, Y2));
        }

        /// <summary>中心線: CreateLine と同じ線を作図線(construction="true")にして加える</summary>
        public SketchSegment CreateCenterLine(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            SketchSegment seg = CreateLine(X1, Y1, Z1, X2, Y2, Z2);
            if (seg != null) seg.el.SetAttributeValue("construction", "true");
            return seg;
        }

        /// <summary>点列(x y z の並び、double[])を通るスプライン。端点を x1 y1 z1 / x2 y2 z2、全点を points に持つ</summary>
        public SketchSegment CreateSpline2(object PointData, bool SimulateNaturalEnds)
        {
            double[] p = (double[])PointData;
            int n = p.Length - 3;
            SketchSegment seg = Create("spline", "x1 y1 z1 x2 y2 z2", p[0], p[1], p[2], p[n], p[n + 1], p[n + 2]);
            if (seg != null) seg.el.SetAttributeValue("points", string.Join(" ", p.Select(Xyz.Num)));
            return Created(seg, "Spline");
        }

        /// <summary>円弧(Direction 1: 反時計回り、-1: 時計回り)</summary>
        public SketchSegment CreateArc(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1, double Xp2, double Yp2, double Zp2, short Direction)
        {
            return Created(Create("arc", "xc yc x1 y1 x2 y2 dir", XC, YC, Xp1, Yp1, Xp2, Yp2, Direction), "Arc");
        }

        /// <summary>
        /// 選択中の、端点を共有する2本の直線の角を半径 Radius の円弧で丸める。直線の端点は円弧との接点へ動く。
        /// 直線が2本でない、端点を共有しない、平行、または半径が大きすぎて直線に収まらないときは null
        /// </summary>
        public SketchSegment CreateFillet(double Radius, short ConstrainedCorners)
        {
            XElement[] lines = doc.Selected().OfType<SketchLine>().Select(l => l.el).ToArray();
            if (lines.Length != 2) return null;
            XElement a = lines[0], b = lines[1];
            string pa = null, pb = null;
            foreach (string i in new[] { "1", "2" })
            {
                foreach (string j in new[] { "1", "2" })
                {
                    if (pa == null && Held.Num(a, "x" + i) == Held.Num(b, "x" + j) && Held.Num(a, "y" + i) == Held.Num(b, "y" + j) && Held.Num(a, "z" + i) == Held.Num(b, "z" + j))
                    {
                        pa = i;
                        pb = j;
                    }
                }
            }
            if (pa == null) return null;
            // 角と、角から各直線の他端へ向かう単位ベクトル(2D のスケッチでは z は 0)
            double[] p = End(a, pa);
            string qa = pa == "1" ? "2" : "1", qb = pb == "1" ? "2" : "1";
            double[] ua = Xyz.Add(End(a, qa), p, -1), ub = Xyz.Add(End(b, qb), p, -1);
            double la = Math.Sqrt(Xyz.Dot(ua, ua)), lb = Math.Sqrt(Xyz.Dot(ub, ub));
            ua = Xyz.Add(new double[3], ua, 1 / la);
            ub = Xyz.Add(new double[3], ub, 1 / lb);
            double[] n = Xyz.Cross(ua, ub);
            double cos = Xyz.Dot(ua, ub), sin = Math.Sqrt(Xyz.Dot(n, n));
            if (sin == 0) return null;
            // 角から接点までの距離
            double d = Radius * (1 + cos) / sin;
            if (d > la || d > lb) return null;
            double[] t0 = Xyz.Add(p, ua, d), t1 = Xyz.Add(p, ub, d);
            double[] c = Xyz.Add(t0, Xyz.Add(ub, ua, -cos), Radius / sin);
            short dir = (short)((t0[0] - c[0]) * (t1[1] - c[1]) - (t0[1] - c[1]) * (t1[0] - c[0]) > 0 ? 1 : -1);
            SketchSegment arc = doc.activeSketch.Is3D
                ? Create("arc", "xc yc zc x1 y1 z1 x2 y2 z2", c[0], c[1], c[2], t0[0], t0[1], t0[2], t1[0], t1[1], t1[2])
                : Create("arc", "xc yc x1 y1 x2 y2 dir", c[0], c[1], t0[0], t0[1], t1[0], t1[1], dir);
            if (arc == null) return null;
            arc.el.SetAttributeValue("name", doc.activeSketch.NextName("Arc"));
            MoveEnd(a, pa, t0);
            MoveEnd(b, pb, t1);
            doc.undo.Add(() =>
            {
                arc.el.Remove();
                MoveEnd(a, pa, p);
                MoveEnd(b, pb, p);
            });
            return arc;
        }

        private static double[] End(XElement line, string p)
        {
            return new[] { Held.Num(line, "x" + p), Held.Num(line, "y" + p), Held.Num(line, "z" + p) };
        }

        private void MoveEnd(XElement line, string p, double[] q)
        {
            line.SetAttributeValue("x" + p, Xyz.Num(q[0]));
            line.SetAttributeValue("y" + p, Xyz.Num(q[1]));
            if (line.Attribute("z" + p) != null) line.SetAttributeValue("z" + p, Xyz.Num(q[2]));
            doc.SetDirty();
        }

        /// <summary>作った線分に名前(接頭辞+番号)を付け、EditUndo2 で戻せるようにする</summary>
        private SketchSegment Created(SketchSegment seg, string prefix)
        {
            if (seg == null) return null;
            seg.el.SetAttributeValue("name", doc.activeSketch.NextName(prefix));
            doc.undo.Add(() => seg.el.Remove());
            return seg;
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
        /// 図面の点(&lt;point x y layer&gt;)を線と同じスケッチへ、現在の画層で加える。
        /// 部品では編集中のスケッチに &lt;point name x y (3D スケッチでは z)&gt; を作る(編集中でなければ null)
        /// </summary>
        public SketchPoint CreatePoint(double X, double Y, double Z)
        {
            if (!(doc is DrawingDoc))
            {
                Sketch edited = doc.activeSketch;
                if (edited == null) return null;
                XElement pt = new XElement("point", new XAttribute("name", edited.NextName("Point")), new XAttribute("x", Xyz.Num(X)), new XAttribute("y", Xyz.Num(Y)));
                if (edited.Is3D) pt.Add(new XAttribute("z", Xyz.Num(Z)));
                edited.el.Add(pt);
                doc.SetDirty();
                return SketchPoint.Of(edited, pt);
            }
            Sketch sk = ((DrawingDoc)doc).ActiveSketch();
            var el = new XElement("point", new XAttribute("x", Xyz.Num(X)), new XAttribute("y", Xyz.Num(Y)),
                new XAttribute("layer", (string)doc.Root.Attribute("currentLayer") ?? string.Empty));
            sk.el.Add(el);
            doc.SetDirty();
            return SketchPoint.Of(sk, el);
        }

        /// <summary>
        /// 画像ファイルをスケッチ画像として図面の現在のシートに置く(原点 0,0、大きさ 0、角度 0)。
        /// ファイルがなければ null
        /// </summary>
        public SketchPicture InsertSketchPicture(string FileName)
        {
            if (!System.IO.File.Exists(FileName)) return null;
            var el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("Sketch Picture")),
                new XAttribute("type", "SketchBitmap"), new XAttribute("file", FileName));
            XElement sheet = ((DrawingDoc)doc).activeView ?? doc.Root.Element("sheet");
            sheet.AncestorsAndSelf("sheet").First().Add(el);
            doc.SetDirty();
            return SketchPicture.Of(doc, el);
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
