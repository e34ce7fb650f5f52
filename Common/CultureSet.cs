using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 表示言語の設定(全機能共通)
    /// 言語は本アセンブリと同じフォルダーの Language.ini に保存し、起動時に読んで画面とメッセージに適用する
    /// </summary>
    public class CultureSet
    {
        #region 定数
        /// <summary>設定ファイル名</summary>
        private const string INI_FILE_NAME = "Language.ini";
        /// <summary>設定ファイルのセクション</summary>
        private const string INI_SECTION = "Language";
        /// <summary>設定ファイルのキー(カルチャ名 例:ja-JP)</summary>
        private const string INI_KEY = "Culture";
        #endregion

        /// <summary>設定ファイルから読んだ言語(未設定なら null)</summary>
        private static CultureInfo culture;

        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>設定ファイルのパス</summary>
        private static string IniPath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(CultureSet).Assembly.Location), INI_FILE_NAME); }
        }

        #region 言語の適用
        /// <summary>
        /// 設定ファイルの言語を読み、現在のスレッドに適用する
        /// </summary>
        public static void SetIniCulture()
        {
            StringBuilder sb = new StringBuilder(64);
            GetPrivateProfileString(INI_SECTION, INI_KEY, "", sb, (uint)sb.Capacity, IniPath);
            culture = sb.Length > 0 ? new CultureInfo(sb.ToString()) : null;
            SetCurrentCulture();
        }

        /// <summary>
        /// 読み込み済みの言語を現在のスレッドに適用する(未設定なら何もしない)
        /// </summary>
        public static void SetCurrentCulture()
        {
            if (culture != null)
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
        #endregion

        #region 言語の保存
        /// <summary>
        /// 言語を設定ファイルに保存する(次回起動時に適用される)
        /// </summary>
        /// <param name="cultureName">カルチャ名</param>
        public static void WriteIniCulture(string cultureName)
        {
            WritePrivateProfileString(INI_SECTION, INI_KEY, cultureName, IniPath);
        }
        #endregion
    }
}
