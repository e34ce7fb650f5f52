using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// Office のインストールチェック(全機能共通)
    /// </summary>
    public class OfficeCheck
    {
        #region Excel
        /// <summary>
        /// Excel 2007 SP2 以上(2007 SP2 / 2010 SP1 / 2013 SP1 / 2016 SP1)がインストールされているか
        /// </summary>
        public static bool IsInstalledExcel()
        {
            return IsInstalled("12.0", 6425) || IsInstalled("14.0", 6024) || IsInstalled("15.0", 4569) || IsInstalled("16.0", 4266);
        }

        /// <summary>
        /// Excel 2003 SP3 以上がインストールされているか
        /// </summary>
        public static bool IsInstalledExcel2003SP3()
        {
            return IsInstalled("11.0", 8169);
        }

        /// <summary>
        /// InstallRoot の Path にある Excel.exe のビルド番号が build 以上か(32bit、次に Wow6432Node を見る)
        /// </summary>
        /// <param name="version">Office のバージョン(レジストリキー)</param>
        /// <param name="build">SP のビルド番号</param>
        private static bool IsInstalled(string version, int build)
        {
            foreach (string node in new[] { @"Software\", @"Software\Wow6432Node\" })
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(node + @"Microsoft\Office\" + version + @"\Excel\InstallRoot", false))
                {
                    string path = key == null ? null : (string)key.GetValue("Path") + "Excel.exe";
                    if (path != null && File.Exists(path) && FileVersionInfo.GetVersionInfo(path).FileBuildPart >= build)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Word
        /// <summary>
        /// Word(Office 2010以上)がインストールされているか(InstallRoot の Path に WINWORD.EXE がある)
        /// </summary>
        public static bool IsInstalledWord()
        {
            foreach (string version in new[] { "16.0", "15.0", "14.0" })
            {
                foreach (string node in new[] { @"Software\", @"Software\Wow6432Node\" })
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(node + @"Microsoft\Office\" + version + @"\Word\InstallRoot", false))
                    {
                        if (key != null && File.Exists((string)key.GetValue("Path") + "WINWORD.EXE"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
