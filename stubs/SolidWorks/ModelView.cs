// スタンドイン: CADホストのモデルビュー ModelView。
// 表示画面は持たず、ビューの向き(モデル座標を画面座標へ移す回転行列)をモデルファイルの <view> 要素に持つ。
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class ModelView
    {
        private readonly ModelDoc2 doc;

        internal ModelView(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        /// <summary>"a b c ..." を行列の要素(行ごとの9要素)に</summary>
        internal static double[] Parse(string text)
        {
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>向き(行ごとの9要素)。&lt;view&gt; がなければ正面(単位行列)</summary>
        internal double[] Orientation
        {
            get
            {
                XElement v = doc.Root.Element("view");
                return v == null ? new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 } : Parse((string)v.Attribute("orientation"));
            }
            set
            {
                XElement v = doc.Root.Element("view");
                if (v == null)
                {
                    v = new XElement("view");
                    doc.Root.Add(v);
                }
                v.SetAttributeValue("orientation", string.Join(" ", value.Select(d => d.ToString("R", CultureInfo.InvariantCulture))));
            }
        }

        /// <summary>
        /// 点(Point*)を通る軸(Axis*、モデル座標)のまわりにモデルを Angle ラジアン回して見る(右ねじの向き)。
        /// 保持するのは向きだけなので点は結果に効かない。長さ0の軸では何もしない
        /// </summary>
        public void RotateAboutAxis(double Angle, double PointX, double PointY, double PointZ, double AxisX, double AxisY, double AxisZ)
        {
            double len = Math.Sqrt(AxisX * AxisX + AxisY * AxisY + AxisZ * AxisZ);
            if (len == 0) return;
            double x = AxisX / len, y = AxisY / len, z = AxisZ / len;
            double c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1 - c;
            double[] r =
            {
                c + t * x * x,     t * x * y - s * z, t * x * z + s * y,
                t * x * y + s * z, c + t * y * y,     t * y * z - s * x,
                t * x * z - s * y, t * y * z + s * x, c + t * z * z,
            };
            double[] m = Orientation;
            double[] n = new double[9];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    n[i * 3 + j] = m[i * 3] * r[j] + m[i * 3 + 1] * r[3 + j] + m[i * 3 + 2] * r[6 + j];
                }
            }
            Orientation = n;
        }
    }
}
