// スタンドイン環境: Windows の代わりにプログラムを起動する。
// プログラムと同じフォルダーの Stubs.dll を読み、Stubs.Windows.Install()(COM、パス、kernel32)を済ませてから
// そのプログラムの Main を同じプロセスで実行する。
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Stubs
{
    internal static class Run
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string exe = Path.GetFullPath(args[0]);
            Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(exe), "Stubs.dll")).GetType("Stubs.Windows").GetMethod("Install").Invoke(null, null);
            return AppDomain.CurrentDomain.ExecuteAssembly(exe, args.Skip(1).ToArray());
        }
    }
}
