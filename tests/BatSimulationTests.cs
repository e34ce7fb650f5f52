using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.BatSimulation;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>001 スタディ指定一括解析</summary>
    public class BatSimulationTests
    {
        /// <summary>アドインと同じく BatSimulation を起動し、参照ボタンでファイルを加え、act を行って閉じる</summary>
        private static (bool run, bool finished, Dialogs d) Start(SldWorks app, string file, System.Action<FrmMain, DataGridView> act)
        {
            var bats = new BatSimulation(app);
            bool finished = false;
            bats.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                bool run = bats.Run();
                if (run)
                {
                    FrmMain f = Application.OpenForms.OfType<FrmMain>().Single();
                    d.File(file);
                    Dialogs.Find<Button>(f, "btnRef").PerformClick();
                    act(f, Dialogs.Find<DataGridView>(f, "dgvMain"));
                    f.Close();
                }
                return (run, finished, d);
            }
        }

        private static SldWorks App()
        {
            var app = new SldWorks();
            app.LoadAddIn("SldWorks.Simulation");
            return app;
        }

        /// <summary>ヘッダーのチェックボックスをクリックする</summary>
        private static void ClickHeader(DataGridView grid)
        {
            var cell = grid.Columns["ColCheckbox"].HeaderCell;
            var e = new DataGridViewCellMouseEventArgs(cell.ColumnIndex, -1, grid.Columns["ColCheckbox"].Width / 2, grid.ColumnHeadersHeight / 2,
                new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }

        [Fact]
        public void チェックしたスタディを解析し時間と状態を表示する()
        {
            string dir = Models.Copy("Simulation.SLDPRT");
            string path = Path.Combine(dir, "Simulation.SLDPRT");
            string[][] rows = null;
            var r = Start(App(), path, (f, grid) =>
            {
                grid.Refresh();
                ClickHeader(grid);
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                rows = grid.Rows.Cast<DataGridViewRow>().Select(x => new[] { "ColStudy", "ColStartDtm", "ColEndDtm", "ColTimeSpan", "ColStatus" }
                    .Select(c => (string)x.Cells[c].Value).ToArray()).ToArray();
            });
            Assert.True(r.run);
            Assert.True(r.finished);
            Assert.Equal("静解析 1", rows[0][0]);
            Assert.Matches(@"^\d\d/\d\d \d\d:\d\d:\d\d$", rows[0][1]);
            Assert.Matches(@"^\d\d/\d\d \d\d:\d\d:\d\d$", rows[0][2]);
            Assert.Equal("00:00:00", rows[0][3]);
            Assert.Equal("完了", rows[0][4]);
            // 結果フォルダーのないスタディはエラー
            Assert.Equal("エラー", rows[1][4]);
            Assert.True(File.Exists(Path.Combine(dir, "Simulation-静解析 1.cwr")));
            Assert.Equal(new[] { "true", null }, Models.Read(path).Elements("study").Select(e => (string)e.Attribute("solved")).ToArray());
        }

        [Fact]
        public void 追加後に消えたファイルは飛ばし次のファイルを解析する()
        {
            string gone = Path.Combine(Models.Copy("Simulation.SLDPRT"), "Simulation.SLDPRT");
            string dir = Models.Copy("Simulation.SLDPRT");
            string[] status = null;
            Start(App(), gone, (f, grid) =>
            {
                using (var d = new Dialogs())
                {
                    d.File(Path.Combine(dir, "Simulation.SLDPRT"));
                    Dialogs.Find<Button>(f, "btnRef").PerformClick();
                }
                // 1つ目のファイルは一覧に加えたあとで消された
                File.Delete(gone);
                ClickHeader(grid);
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                status = grid.Rows.Cast<DataGridViewRow>().Select(x => (string)x.Cells["ColStatus"].Value).ToArray();
            });
            Assert.Equal(new[] { "", "", "完了", "エラー" }, status);
            Assert.Equal("true", (string)Models.Read(Path.Combine(dir, "Simulation.SLDPRT")).Element("study").Attribute("solved"));
        }

        [Fact]
        public void 未選択の実行と削除とスタディのないファイルは警告する()
        {
            string dir = Models.Copy("Simulation.SLDPRT", "NoStudy.SLDPRT");
            var r = Start(App(), Path.Combine(dir, "Simulation.SLDPRT"), (f, grid) =>
            {
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                Dialogs.Find<Button>(f, "btnDelete").PerformClick();
                grid.Rows[0].Cells["ColCheckbox"].Value = true;
                Dialogs.Find<Button>(f, "btnDelete").PerformClick();
                Assert.Equal("静解析 2", (string)grid.Rows.Cast<DataGridViewRow>().Single().Cells["ColStudy"].Value);
            });
            Assert.Equal(new[] { "解析するスタディが選択されていません。", "削除する行が選択されていません。" },
                r.d.Messages.Select(m => m.Split('|')[1]).ToArray());
            Assert.Null(Models.Read(Path.Combine(dir, "Simulation.SLDPRT")).Element("study").Attribute("solved"));

            r = Start(App(), Path.Combine(dir, "NoStudy.SLDPRT"), (f, grid) => Assert.Equal(0, grid.Rows.Count));
            Assert.True(r.d.Saw("スタディのあるファイルが選択されていません。"));
        }

        [Fact]
        public void 文書が開いているか解析アドインがなければ起動しない()
        {
            string dir = Models.Copy("Simulation.SLDPRT");
            var app = new SldWorks();
            var r = Start(app, null, null);
            Assert.False(r.run);
            Assert.True(r.d.Saw("シミュレーション アドインが読み込まれていません。"));

            app.LoadAddIn("SldWorks.Simulation");
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Simulation.SLDPRT"), 1, 0, "", ref err, ref warn);
            r = Start(app, null, null);
            Assert.False(r.run);
            Assert.True(r.d.Saw("ドキュメントをすべて閉じてから実行してください。"));
        }
    }
}
