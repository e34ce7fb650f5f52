// スタンドイン: Excel のインストール。実行すると、この Excel.exe のフォルダーを
// HKLM\Software\Microsoft\Office\16.0\Excel\InstallRoot の Path に登録する(Excel 2016 SP1 として見える)。
// ブックの読み書きそのものは Stubs.dll の Microsoft.Office.Interop.Excel が行う。
using System.IO;
using System.Reflection;
using Microsoft.Win32;

[assembly: AssemblyFileVersion("16.0.4266.1001")]

namespace Stubs
{
    public static class ExcelSetup
    {
        private static void Main()
        {
            Register();
        }

        public static void Register()
        {
            string folder = Path.GetDirectoryName(typeof(ExcelSetup).Assembly.Location) + Path.DirectorySeparatorChar;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\16.0\Excel\InstallRoot"))
            {
                key.SetValue("Path", folder);
            }
        }
    }
}
