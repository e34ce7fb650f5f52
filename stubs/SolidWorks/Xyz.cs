// スタンドイン内部: 座標(3要素の配列)の読み書きと、保持データから直接求まる計算(内積、外積、軸回りの回転)。
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    internal static class Xyz
    {
        internal static double[] Parse(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            return s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        internal static double[] Get(XElement el, string name)
        {
            return Parse((string)el.Attribute(name));
        }

        internal static void Set(XElement el, string name, double[] v)
        {
            el.SetAttributeValue(name, string.Join(" ", v.Select(d => Math.Round(d, 12).ToString("R", CultureInfo.InvariantCulture))));
        }

        internal static string Num(double d)
        {
            return Math.Round(d, 12).ToString("R", CultureInfo.InvariantCulture);
        }

        internal static double[] Add(double[] a, double[] b, double k = 1) { return new[] { a[0] + b[0] * k, a[1] + b[1] * k, a[2] + b[2] * k }; }
        internal static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
        internal static double[] Cross(double[] a, double[] b) { return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] }; }

        internal static double[] Unit(double[] a)
        {
            double n = Math.Sqrt(Dot(a, a));
            return new[] { a[0] / n, a[1] / n, a[2] / n };
        }

        /// <summary>点 p を、点 a を通る向き d の軸回りに angle(rad)回す(ロドリゲスの式)</summary>
        internal static double[] Rotate(double[] p, double[] a, double[] d, double angle)
        {
            double[] k = Unit(d), v = Add(p, a, -1);
            double c = Math.Cos(angle), s = Math.Sin(angle);
            double[] r = Add(Add(new[] { v[0] * c, v[1] * c, v[2] * c }, Cross(k, v), s), k, Dot(k, v) * (1 - c));
            return Add(r, a);
        }

        internal static double Distance(double[] a, double[] b)
        {
            double[] d = Add(a, b, -1);
            return Math.Sqrt(Dot(d, d));
        }
    }
}
