using System;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
    /// <summary>
    /// ユーティリティクラス
    /// </summary>
    static class Util
    {
        /// <summary>
        /// 32ビットか
        /// </summary>
        public static bool Is32Bit
        {
            // IntPtr is 4 bytes in 32-bit processes, so this reflects the process, not the OS.
            get { return IntPtr.Size.Equals(4); }
        }
    }
}
