/*
 * Reports a 32-bit process when the pointer size is 4 bytes, for example 4 in 32-bit and 8 in
 * 64-bit.
 */
using Microsoft.Win32;
using System;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    static class Util
    {
        /// <summary>
        /// アプリケーションの動作が32bit環境かを確認する。
        /// </summary>
        public static bool Is32Bit
        {
            get
            {
                return System.IntPtr.Size.Equals(4);
            }
        }
    }
}
