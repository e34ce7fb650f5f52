// スタンドイン: CADホストの PDF 書き出し(SaveAs で拡張子が .PDF のとき)。ジオメトリカーネルはないので、
// 文書が保持する <line> を、図面ビューの中のものはシート上の位置(ビューの x, y と尺度 scale)に置き直して、
// A3 横 1 ページに黒い線として描く(PDFsharp 6.2.4)。
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolidWorks.Interop.sldworks
{
    internal static class Pdf
    {
        /// <summary>文書を PDF ファイルに書き出す</summary>
        internal static void Write(ModelDoc2 doc, string path)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                PdfPage page = pdf.AddPage();
                page.Width = XUnit.FromMillimeter(420);
                page.Height = XUnit.FromMillimeter(297);
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    foreach (XElement e in doc.Root.Descendants("line"))
                    {
                        XElement view = e.Ancestors("view").FirstOrDefault();
                        double vx = view == null ? 0 : Held.Num(view, "x"), vy = view == null ? 0 : Held.Num(view, "y"), s = view == null ? 1 : Held.Num(view, "scale", 1);
                        // m を pt に、y は上向きから下向きに
                        System.Func<string, double> x = n => XUnit.FromMillimeter((vx + Held.Num(e, n) * s) * 1000).Point;
                        System.Func<string, double> y = n => page.Height.Point - XUnit.FromMillimeter((vy + Held.Num(e, n) * s) * 1000).Point;
                        g.DrawLine(XPens.Black, x("x1"), y("y1"), x("x2"), y("y2"));
                    }
                }
                pdf.Save(path);
            }
        }
    }
}
