using System.IO;
using System.Linq;
using System.Text;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>026 機能使用ログ(C:\Example Vendor\SWAT\FunctionUsageLog、MONO_IOMAP で /Example Vendor/...)</summary>
    public class FuncUsageLogTests
    {
        private const string Dir = "/Example Vendor/SWAT/FunctionUsageLog";

        public FuncUsageLogTests()
        {
            // ホストが先に起動している状態(スタンドインが MONO_IOMAP を有効にする)
            new SldWorks();
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        }

        private static string[] Log()
        {
            return File.ReadAllLines(Directory.GetFiles(Dir, "FuncUsage_*.csv").Single(), Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void 使用ログを作り次の呼び出しで更新する()
        {
            new FuncUsageLog.FuncUsageLog().CallProcess("フィーチャー名一括変更");
            string[] first = Log();
            Assert.Equal("更新回数,1", first[3]);
            Assert.Contains(first, l => l.EndsWith(",フィーチャー名一括変更,1," + System.DateTime.Now.ToString("yyyy/MM/dd")));

            new FuncUsageLog.FuncUsageLog().CallProcess("フィーチャー名一括変更");
            new FuncUsageLog.FuncUsageLog().CallProcess("QRコード出力");
            string[] log = Log();
            Assert.Equal("更新回数,3", log[3]);
            Assert.Contains(log, l => l.Contains(",フィーチャー名一括変更,2,"));
            // 既定の一覧にない機能は末尾に追加される
            Assert.Matches(@"^\d+,QRコード出力,1,", log.Last());
        }

        [Fact]
        public void 書式の壊れたログは退避して作り直す()
        {
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "FuncUsage_broken.csv"), "broken\r\n");
            new FuncUsageLog.FuncUsageLog().CallProcess("データパック");
            Assert.Single(Directory.GetFiles(Path.Combine(Dir, "Error"), "FuncUsage_broken_*.csv"));
            Assert.Contains(Log(), l => l.Contains(",データパック,1,"));
        }
    }
}
