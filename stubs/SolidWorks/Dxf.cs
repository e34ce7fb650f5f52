// スタンドイン: CADホストの DXF 書き出し(SaveAs で拡張子が .DXF のとき)。ジオメトリカーネルはないので、
// 文書が保持する <line>、<arc> と <annotation> を、レイヤー表とともにそのまま DXF テキストにする。
// 文字コードはシフトJIS、改行は Environment.NewLine、座標は m を mm にして書く。図面ビューの中の線と円弧は
// ビューの座標なので、シート上の位置(ビューの x, y と尺度 scale)に置き直す。
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    internal static class Dxf
    {
        /// <summary>文書を DXF ファイルに書き出す</summary>
        internal static void Write(ModelDoc2 doc, string path)
        {
            using (StreamWriter w = new StreamWriter(path, false, Encoding.GetEncoding("shift_jis")))
            {
                Action<int, object> pair = (code, value) =>
                {
                    w.WriteLine(code.ToString().PadLeft(3));
                    w.WriteLine(value is double ? ((double)value * 1000.0).ToString(CultureInfo.InvariantCulture) : value);
                };
                // レイヤー表: 0 と文書のレイヤー
                pair(0, "SECTION"); pair(2, "TABLES"); pair(0, "TABLE"); pair(2, "LAYER");
                pair(0, "LAYER"); pair(2, "0"); pair(62, 7);
                foreach (XElement layer in doc.Root.Elements("layer"))
                {
                    pair(0, "LAYER"); pair(2, (string)layer.Attribute("name")); pair(62, (int?)layer.Attribute("color") ?? 7);
                }
                pair(0, "ENDTAB"); pair(0, "ENDSEC");
                // 図形: 線は線種付きで、最も近い図面コンポーネントのレイヤーに。注記は文字として自分のレイヤーに
                pair(0, "SECTION"); pair(2, "ENTITIES");
                foreach (XElement e in doc.Root.Descendants().Where(x => x.Name == "line" || x.Name == "arc" || x.Name == "annotation"))
                {
                    XElement view = e.Ancestors("view").FirstOrDefault();
                    double vx = view == null ? 0 : Held.Num(view, "x"), vy = view == null ? 0 : Held.Num(view, "y"), s = view == null ? 1 : Held.Num(view, "scale", 1);
                    Func<string, double> x = n => vx + Held.Num(e, n) * s, y = n => vy + Held.Num(e, n) * s;
                    if (e.Name == "line")
                    {
                        string layer = e.Ancestors("component").Select(c => (string)c.Attribute("layer")).FirstOrDefault(l => !string.IsNullOrEmpty(l));
                        pair(0, "LINE"); pair(8, layer ?? "0"); pair(6, (string)e.Attribute("linetype") ?? "Continuous");
                        pair(10, x("x1")); pair(20, y("y1"));
                        pair(11, x("x2")); pair(21, y("y2"));
                    }
                    else if (e.Name == "arc")
                    {
                        // 円(始点 = 終点)は CIRCLE、円弧は反時計回りの開始角・終了角(度)の ARC
                        SketchArc arc = SketchArc.Of(doc, e);
                        Func<string, string, double> angle = (px, py) => (Math.Atan2(y(py) - y("yc"), x(px) - x("xc")) * 180 / Math.PI + 360) % 360;
                        double a1 = angle("x1", "y1"), a2 = angle("x2", "y2");
                        pair(0, arc.IsCircle() == 1 ? "CIRCLE" : "ARC"); pair(8, "0");
                        pair(10, x("xc")); pair(20, y("yc")); pair(40, arc.GetRadius() * s);
                        if (arc.IsCircle() == 0)
                        {
                            w.WriteLine(" 50"); w.WriteLine((arc.GetRotationDir() == -1 ? a2 : a1).ToString(CultureInfo.InvariantCulture));
                            w.WriteLine(" 51"); w.WriteLine((arc.GetRotationDir() == -1 ? a1 : a2).ToString(CultureInfo.InvariantCulture));
                        }
                    }
                    else
                    {
                        string layer = (string)e.Attribute("layer");
                        pair(0, "TEXT"); pair(8, string.IsNullOrEmpty(layer) ? "0" : layer);
                        pair(10, (double?)e.Attribute("x") ?? 0.0); pair(20, (double?)e.Attribute("y") ?? 0.0);
                        pair(1, Note.TextOf(doc, e));
                    }
                }
                pair(0, "ENDSEC"); pair(0, "EOF");
            }
        }
    }
}
