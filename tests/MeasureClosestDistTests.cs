using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.MeasureClosestDist;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>068 ダイナミッククリアランス出力</summary>
    public class MeasureClosestDistTests
    {
        /// <summary>アセンブリを開きアドインと同じく起動する。Run() の結果を返す</summary>
        private static bool Start(string assembly, out MeasureClosestDist mcd)
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(Models.Copy(assembly), assembly), 2, 0, "", ref err, ref warn);
            mcd = new MeasureClosestDist(app);
            return mcd.Run();
        }

        [Fact]
        public void 選んだ構成部品の組ごとの最短距離を一覧してCSVに出力する()
        {
            MeasureClosestDist mcd;
            Assert.True(Start("Clearance.SLDASM", out mcd));
            bool finished = false;
            mcd.CommandFinished += (s, e) => finished = true;
            FrmMeasureClosestDist f = Application.OpenForms.OfType<FrmMeasureClosestDist>().Single();
            CheckedListBox clb = Dialogs.Find<CheckedListBox>(f, "clbComponents");
            Assert.Equal(new[] { "Base-1", "Block-1", "Pin-1", "Cover-1" }, clb.Items.Cast<string>());
            for (int i = 0; i < 4; i++) clb.SetItemChecked(i, true);
            Dialogs.Find<Button>(f, "btnMeasure").PerformClick();

            // 箱の間の距離: Base-Block は x に 10、Base-Pin は x 3 と y 4 で 5、Block-Pin は y に 4。箱のない Cover は空欄
            string csv = Path.Combine(Models.Copy(), "clearance.csv");
            using (var d = new Dialogs().File(csv))
            {
                Dialogs.Find<Button>(f, "btnOutput").PerformClick();
                Assert.True(d.Saw("処理が終了しました。"));
            }
            Assert.Equal(new[] { "構成部品1,構成部品2,最短距離(mm)", "Base-1,Block-1,10.000", "Base-1,Pin-1,5.000", "Base-1,Cover-1,",
                "Block-1,Pin-1,4.000", "Block-1,Cover-1,", "Pin-1,Cover-1," }, File.ReadAllLines(csv, Encoding.GetEncoding("SHIFT-JIS")));
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
        }

        [Fact]
        public void 構成部品が2つ未満なら開かず_選んだ部品が2つ未満なら測らない()
        {
            MeasureClosestDist mcd;
            using (var d = new Dialogs())
            {
                Assert.False(Start("DispDirection.SLDASM", out mcd));
                Assert.True(Start("Clearance.SLDASM", out mcd));
                FrmMeasureClosestDist f = Application.OpenForms.OfType<FrmMeasureClosestDist>().Single();
                Dialogs.Find<CheckedListBox>(f, "clbComponents").SetItemChecked(0, true);
                Dialogs.Find<Button>(f, "btnMeasure").PerformClick();
                f.Close();
                Assert.Equal(new[] { "ダイナミッククリアランス出力|構成部品が2つ以上あるアセンブリで実行してください。",
                    "ダイナミッククリアランス出力|構成部品を2つ以上選択してください。" }, d.Messages);
            }
        }
    }
}
