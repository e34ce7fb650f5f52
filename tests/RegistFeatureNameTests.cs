using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.RegistFeatureName;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>023 フィーチャー名一括変更</summary>
    public class RegistFeatureNameTests
    {
        private static string[] Names(string path)
        {
            return Models.Read(path).Descendants("feature").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>アドインと同じく RegistFeatureName を起動する。フォームの操作は act、続くダイアログへの応答は more</summary>
        private static (bool run, bool finished, Dialogs d) Start(SldWorks app, System.Action<FrmMain> act, System.Action<Dialogs> more = null)
        {
            var rfn = new RegistFeatureName(app);
            bool finished = false;
            rfn.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                d.Form<FrmMain>(f => { act(f); f.Close(); });
                more?.Invoke(d);
                bool run = rfn.Run();
                rfn.Dispose();
                return (run, finished, d);
            }
        }

        private static void Rows(FrmMain f, params string[] cells)
        {
            var grid = Dialogs.Find<DataGridView>(f, "dgvMain");
            for (int i = 0; i < cells.Length; i += 2)
            {
                grid.Rows.Add(cells[i], cells[i + 1]);
            }
        }

        private static string Open(out SldWorks app)
        {
            string path = Path.Combine(Models.Copy("RegistFeatureName.SLDPRT"), "RegistFeatureName.SLDPRT");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            return path;
        }

        [Fact]
        public void 実行でフィーチャー名が置き換わり保存したモデルに残る()
        {
            string path = Open(out SldWorks app);
            var r = Start(app, f =>
            {
                Rows(f, "Extrude", "押し出し", "Sketch", "スケッチ", "Material", "材料");
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
            });
            Assert.True(r.run);
            Assert.True(r.finished);
            Assert.True(r.d.Saw("フィーチャー名の変更が完了しました。"));
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            // MaterialFolder は対象外。各フィーチャーは最初に一致した行だけで置き換わる
            Assert.Equal(new[] { "Material", "Boss-押し出し1", "スケッチ1", "Cut-押し出し1", "スケッチ2", "Fillet1" }, Names(path));
        }

        [Fact]
        public void CSVの読込と出力()
        {
            string path = Open(out SldWorks app);
            string dir = Path.GetDirectoryName(path);
            string csvIn = Path.Combine(dir, "in.csv"), csvOut = Path.Combine(dir, "out.csv");
            File.WriteAllText(csvIn, "Fillet,フィレット\r\nCut,カット\r\n\r\nSketch,無視\r\n", Encoding.GetEncoding("shift_jis"));
            string[] shown = null;
            var r = Start(app, f =>
            {
                Dialogs.Find<Button>(f, "btnImport").PerformClick();
                var grid = Dialogs.Find<DataGridView>(f, "dgvMain");
                shown = grid.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => x.Cells[0].Value + ">" + x.Cells[1].Value).ToArray();
                Dialogs.Find<Button>(f, "btnExport").PerformClick();
            }, d => d.File(csvIn).File(csvOut));
            // 空行より後は読まない
            Assert.Equal(new[] { "Fillet>フィレット", "Cut>カット" }, shown);
            Assert.True(r.d.Saw("CSVファイルを出力しました。"));
            Assert.Equal(new[] { "Fillet,フィレット", "Cut,カット" }, File.ReadAllLines(csvOut, Encoding.GetEncoding("shift_jis")));
        }
    
        [Fact]
        public void 名前を変更できなかったフィーチャーは件数と色で知らせる()
        {
            string path = Open(out SldWorks app);
            Color back = Color.Empty;
            var r = Start(app, f =>
            {
                // Fillet1 → Cut-Extrude1 は使用中の名前なので拒まれる
                Rows(f, "Fillet", "Cut-Extrude");
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                back = Dialogs.Find<DataGridView>(f, "dgvMain").Rows[0].Cells[0].Style.BackColor;
            });
            Assert.True(r.d.Saw("1 件のフィーチャー名を変更できませんでした。"));
            Assert.Equal(Color.Pink, back);
            Assert.Contains("Fillet1", Names(path));
        }

        [Fact]
        public void 入力の誤りは実行前に拒まれる()
        {
            string path = Open(out SldWorks app);
            var r = Start(app, f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvMain");
                var exec = Dialogs.Find<Button>(f, "btnExecute");
                exec.PerformClick();                        // 1件もない
                Rows(f, "Boss", "");
                exec.PerformClick();                        // 変更後が空
                grid.Rows.Clear();
                Rows(f, "Boss", "B/1");
                exec.PerformClick();                        // 記号
                grid.Rows.Clear();
                Rows(f, "Boss", "B", "Boss", "C");
                exec.PerformClick();                        // 変更前の重複
            });
            Assert.Equal(new[]
            {
                "変更する文字列を1件以上入力してください。",
                "変更後の文字列を入力してください。",
                "使用できない記号が含まれています。",
                "変更前の文字列が重複しています。",
            }, r.d.Messages.Select(m => m.Split('|')[1]).ToArray());
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            Assert.Contains("Boss-Extrude1", Names(path));
        }

        [Fact]
        public void 部品以外と未保存の部品では起動しない()
        {
            string dir = Models.Copy("Drawing.SLDDRW", "RegistFeatureName.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Drawing.SLDDRW"), 3, 0, "", ref err, ref warn);
            var r = Start(app, f => { });
            Assert.False(r.run);
            Assert.True(r.finished);
            Assert.True(r.d.Saw(BRIVIMEX.ES.SWAT.Common.Message.NOT_PART_DOCUMENT));

            ModelDoc2 part = app.OpenDoc6(Path.Combine(dir, "RegistFeatureName.SLDPRT"), 1, 0, "", ref err, ref warn);
            ((Feature)((object[])part.FeatureManager.GetFeatures(true))[1]).Name = "Boss";
            r = Start(app, f => { });
            Assert.False(r.run);
            Assert.True(r.d.Saw("未保存の変更があります"));
        }
    }
}
