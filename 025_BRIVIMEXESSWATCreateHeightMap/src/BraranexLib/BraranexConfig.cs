using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib
{
    /// <summary>
    /// 色分けの設定(frmMenu で選び、frmAutoDim のマーキングで使う)
    /// </summary>
    internal static class BraranexConfig
    {
        /// <summary>
        /// 色(赤・緑・青、0～1)
        /// </summary>
        internal struct sctColorInfo
        {
            public double RedPure;
            public double GreenPure;
            public double BluePure;
        }

        /// <summary>
        /// 色分けの段階: 基準点からの高さの上限(m、昇順)と、その高さまでの面の色
        /// </summary>
        internal static List<KeyValuePair<double, sctColorInfo>> ColorSteps = new List<KeyValuePair<double, sctColorInfo>>
        {
            Step(0, 0, 0, 1),
            Step(0.01, 0, 1, 1),
            Step(0.02, 0, 1, 0),
            Step(0.03, 1, 1, 0),
            Step(0.04, 1, 0, 0),
        };

        private static KeyValuePair<double, sctColorInfo> Step(double dblHeight, double dblRed, double dblGreen, double dblBlue)
        {
            return new KeyValuePair<double, sctColorInfo>(dblHeight, new sctColorInfo { RedPure = dblRed, GreenPure = dblGreen, BluePure = dblBlue });
        }

        /// <summary>
        /// 高さの色: 高さが上限以下となる最初の段階の色。どの上限より高ければ最後の段階の色
        /// </summary>
        /// <param name="dblHeight">基準点からの高さ(m)</param>
        internal static sctColorInfo GetColorInfo(double dblHeight)
        {
            foreach (KeyValuePair<double, sctColorInfo> step in ColorSteps)
            {
                if (dblHeight <= step.Key || Utility.CompareMeter(dblHeight, step.Key))
                {
                    return step.Value;
                }
            }
            return ColorSteps[ColorSteps.Count - 1].Value;
        }
    }
}
