using System;

using BRIVIMEX.ES.SWAT.SketchInvoluteCurve;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    /// <summary>
    /// 標準平歯車(転位なし、歯末のたけ m、歯元のたけ 1.25m)の寸法と歯形の計算
    /// </summary>
    public class Gear
    {
        // モジュール(mm)、歯数、圧力角(rad)
        private double module;
        private int teeth;
        private double pressureAngle;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="module">モジュール(mm)</param>
        /// <param name="teeth">歯数</param>
        /// <param name="pressureAngle">圧力角(rad)</param>
        public Gear(double module, int teeth, double pressureAngle)
        {
            this.module = module;
            this.teeth = teeth;
            this.pressureAngle = pressureAngle;
        }

        /// <summary>
        /// 基準円直径 d = mz
        /// </summary>
        public double PitchDiameter
        {
            get { return module * teeth; }
        }

        /// <summary>
        /// 基礎円直径 db = d cos α
        /// </summary>
        public double BaseDiameter
        {
            get { return PitchDiameter * Math.Cos(pressureAngle); }
        }

        /// <summary>
        /// 歯先円直径 da = d + 2m
        /// </summary>
        public double TipDiameter
        {
            get { return PitchDiameter + 2 * module; }
        }

        /// <summary>
        /// 歯底円直径 df = d - 2.5m
        /// </summary>
        public double RootDiameter
        {
            get { return PitchDiameter - 2.5 * module; }
        }

        /// <summary>
        /// X軸を中心線とする1枚の歯の、下側(y &lt; 0)の歯面のインボリュート曲線の点列(x, y, z の並び、mm)。
        /// 基礎円(歯底円が大きければ歯底円)から歯先円まで。上側の歯面は y を反転したもの
        /// </summary>
        /// <param name="count">点数</param>
        public double[] GetToothFlank(int count)
        {
            double rb = BaseDiameter / 2;
            double[] points = Involute.GetPoints(rb, Involute.RollAngle(rb, RootDiameter / 2), Involute.RollAngle(rb, TipDiameter / 2), count);

            // 基準円上の歯厚は半ピッチ(πm/2): 基礎円上で歯の中心線から π/2z + inv α の角度に歯面が始まる
            double angle = -(Math.PI / (2 * teeth) + Involute.Inv(pressureAngle));
            for (int i = 0; i < points.Length; i += 3)
            {
                double x = points[i], y = points[i + 1];
                points[i] = x * Math.Cos(angle) - y * Math.Sin(angle);
                points[i + 1] = x * Math.Sin(angle) + y * Math.Cos(angle);
            }
            return points;
        }
    }
}
