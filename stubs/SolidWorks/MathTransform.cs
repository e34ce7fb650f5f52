// スタンドイン: CADホストの座標変換 MathTransform(回転 3×3 と平行移動。p' = R p + t)。
namespace SolidWorks.Interop.sldworks
{
    public class MathTransform
    {
        private readonly double[] r;
        private readonly double[] t;

        internal MathTransform(double[] r, double[] t)
        {
            this.r = r;
            this.t = t;
        }

        /// <summary>モデル座標から、原点 o、X 方向 x、法線 n の平面の座標への変換</summary>
        internal static MathTransform ModelToPlane(double[] o, double[] x, double[] n)
        {
            double[] y = Xyz.Cross(n, x);
            double[] r = { x[0], x[1], x[2], y[0], y[1], y[2], n[0], n[1], n[2] };
            var m = new MathTransform(r, new double[3]);
            double[] ro = m.Apply(o);
            return new MathTransform(r, new[] { -ro[0], -ro[1], -ro[2] });
        }

        internal double[] Apply(double[] p)
        {
            return new[]
            {
                r[0] * p[0] + r[1] * p[1] + r[2] * p[2] + t[0],
                r[3] * p[0] + r[4] * p[1] + r[5] * p[2] + t[1],
                r[6] * p[0] + r[7] * p[1] + r[8] * p[2] + t[2],
            };
        }

        internal MathTransform Inv()
        {
            double[] rt = { r[0], r[3], r[6], r[1], r[4], r[7], r[2], r[5], r[8] };
            var m = new MathTransform(rt, new double[3]);
            double[] p = m.Apply(t);
            return new MathTransform(rt, new[] { -p[0], -p[1], -p[2] });
        }

        /// <summary>逆変換</summary>
        public object Inverse()
        {
            return Inv();
        }
    }
}
