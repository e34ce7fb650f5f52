using System;

namespace BRIVIMEX.ES.SWAT.SketchInvoluteCurve
{
    /// <summary>
    /// インボリュート曲線の計算(インボリュート曲線作成と平歯車作成で共用する)
    /// </summary>
    public static class Involute
    {
        /// <summary>
        /// 原点を中心とする基礎円のインボリュート曲線上の点列を求める。
        /// 展開角0の点は(基礎円半径, 0)で、展開角が増えると反時計回りに基礎円から離れる
        /// </summary>
        /// <param name="radius">基礎円半径</param>
        /// <param name="startAngle">開始の展開角(rad)</param>
        /// <param name="endAngle">終了の展開角(rad)</param>
        /// <param name="count">点数(2以上)</param>
        /// <returns>x, y, z(z は 0)の並び</returns>
        public static double[] GetPoints(double radius, double startAngle, double endAngle, int count)
        {
            double[] points = new double[count * 3];
            for (int i = 0; i < count; i++)
            {
                double t = startAngle + (endAngle - startAngle) * i / (count - 1);
                points[i * 3] = radius * (Math.Cos(t) + t * Math.Sin(t));
                points[i * 3 + 1] = radius * (Math.Sin(t) - t * Math.Cos(t));
            }
            return points;
        }

        /// <summary>
        /// 半径 r の点に届く展開角(rad)。基礎円の内側は 0
        /// </summary>
        public static double RollAngle(double radius, double r)
        {
            return r <= radius ? 0 : Math.Sqrt(r * r / (radius * radius) - 1);
        }

        /// <summary>
        /// インボリュート関数 inv α = tan α - α
        /// </summary>
        public static double Inv(double alpha)
        {
            return Math.Tan(alpha) - alpha;
        }
    }
}
