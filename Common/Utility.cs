using System.Runtime.InteropServices;
using System.Text;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 共通処理(INIファイルの読み書き)
    /// </summary>
    public class Utility
    {
        #region INIファイル
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        /// <summary>
        /// INIファイルの値を読む(キーがなければ "Error")
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <param name="path">INIファイルのパス</param>
        public static string GetIniFileString(string section, string key, string path)
        {
            StringBuilder str = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "Error", str, (uint)str.Capacity, path);
            return str.ToString();
        }

        /// <summary>
        /// INIファイルへ値を書く
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        /// <param name="path">INIファイルのパス</param>
        public static void SetIniFileString(string section, string key, string value, string path)
        {
            WritePrivateProfileString(section, key, value, path);
        }
        #endregion
    }
}
