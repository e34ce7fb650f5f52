using System;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib
{
    /// <summary>
    /// ハイトマップ作成の共通処理(数値の丸め、長さの比較、描画の省略)
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// 四捨五入
        /// </summary>
        /// <param name="value">数値</param>
        /// <param name="digits">小数点以下の桁数</param>
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// メートルをミリメートルにする
        /// </summary>
        /// <param name="value">長さ(m)</param>
        internal static double ConvertMeter(double value)
        {
            return value * 1000;
        }

        /// <summary>
        /// 長さ(m)が同じか(解析精度 EFFECTIVE_DECIMAL_PLACE 桁のミリメートルで比べる)
        /// </summary>
        internal static bool CompareMeter(double value1, double value2)
        {
            return Math.Abs(ConvertMeter(value1) - ConvertMeter(value2)) < Math.Pow(10, -CreateHeightMap.EFFECTIVE_DECIMAL_PLACE);
        }

        /// <summary>
        /// 処理中の画面更新を省く(true:省く false:戻す)
        /// </summary>
        internal static void Skippable(bool skip)
        {
            CreateHeightMap.sldApp.CommandInProgress = skip;
        }
    }
}
