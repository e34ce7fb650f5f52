using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 共通処理(INIファイルの読み書き、ログ、文字列の検索)
    /// </summary>
    public class Utility
    {
        #region INIファイル
        [DllImport("kernel32.dll")]
        public static extern uint GetPrivateProfileString(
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

        #region ログ
        /// <summary>次に書くログの行番号</summary>
        public static int LogLineNo { get; set; }
        /// <summary>ログファイルのパス</summary>
        public static string LogFilePath { get; set; }
        /// <summary>ログを書くか(デバッグ用)</summary>
        public static bool WriteLogKey { get; set; }

        /// <summary>
        /// ログファイルに行番号と時刻を付けて1行書く(WriteLogKey が false なら書かない)
        /// </summary>
        /// <param name="text">内容</param>
        public static void WriteLog(string text)
        {
            if (!WriteLogKey) return;
            File.AppendAllText(LogFilePath, string.Format("{0}\t{1:yyyy/MM/dd HH:mm:ss}\t{2}", LogLineNo++, DateTime.Now, text) + Environment.NewLine);
        }
        #endregion

        /// <summary>
        /// PDMボールトのビュー(作業フォルダー)の中のパスか
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>true:ビューの中 false:ビューの外、またはPDMがない</returns>
        public static bool IsInVault(string path)
        {
            try
            {
                EPDM.Interop.epdm.EdmViewInfo[] views;
                ((EPDM.Interop.epdm.IEdmVault8)new EPDM.Interop.epdm.EdmVault5()).GetVaultViews(out views, true);
                string s = path.ToUpper().TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                foreach (EPDM.Interop.epdm.EdmViewInfo view in views)
                {
                    if (s.StartsWith(view.mbsPath.ToUpper().TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar))
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 文字列を含むか
        /// </summary>
        /// <param name="text">調べる文字列</param>
        /// <param name="part">含まれるか調べる文字列</param>
        /// <returns>true:含む false:含まない</returns>
        public static bool HasString(string text, string part)
        {
            return text.IndexOf(part) >= 0;
        }
    }
}
