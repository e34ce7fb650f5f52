namespace BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib
{
    /// <summary>
    /// 既定値
    /// </summary>
    internal static class BraranexDefaults
    {
        /// <summary>
        /// 色と質感(MaterialPropertyValues)の添字
        /// </summary>
        internal enum enmVVT
        {
            VVT_RED = 0,
            VVT_GREEN,
            VVT_BLUE,
        }
    }
}
