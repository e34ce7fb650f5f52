// スタンドイン: Word のインストール。実行すると、この WINWORD.EXE のフォルダーを
// HKLM\Software\Microsoft\Office\16.0\Word\InstallRoot の Path に登録する(Word 2016 として見える)。
// 文書の書き出しは機能(049)が DocumentFormat.OpenXml で行う。
using System.IO;
using Microsoft.Win32;

namespace Stubs
{
    public static class WordSetup
    {
        private static void Main()
        {
            Register();
        }

        public static void Register()
        {
            string folder = Path.GetDirectoryName(typeof(WordSetup).Assembly.Location) + Path.DirectorySeparatorChar;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\16.0\Word\InstallRoot"))
            {
                key.SetValue("Path", folder);
            }
        }
    }
}
