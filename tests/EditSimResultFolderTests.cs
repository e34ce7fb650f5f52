using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.EditSimResultFolder;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>014 スタディ結果保存先編集</summary>
    public class EditSimResultFolderTests
    {
        /// <summary>アドインと同じく EditSimResultFolder を起動し、参照ボタンでファイルを加え、act を行って閉じる</summary>
        private static (bool run, bool finished, Dialogs d) Start(SldWorks app, string file, System.Action<FrmMain, DataGridView, Dialogs> act)
        {
            var esrf = new EditSimResultFolder(app);
            bool finished = false;
            esrf.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                bool run = esrf.Run();
                if (run)
                {
                    FrmMain f = Application.OpenForms.OfType<FrmMain>().Single();
                    d.File(file);
                    Dialogs.Find<Button>(f, "btnRef").PerformClick();
                    act(f, Dialogs.Find<DataGridView>(f, "dgvMain"), d);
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

        private static string Folder(string path, string study)
        {
            return (string)Models.Read(path).Elements("study").Single(e => (string)e.Attribute("name") == study).Attribute("resultFolder");
        }

        [Fact]
        public void 選んだファイルのスタディと結果の保存先が一覧に出る()
        {
            string dir = Models.Copy("Simulation.SLDPRT");
            string path = Path.Combine(dir, "Simulation.SLDPRT");
            var app = App();
            string[] rows = null;
            var r = Start(app, path, (f, grid, d) =>
            {
                rows = grid.Rows.Cast<DataGridViewRow>().Select(x => string.Join("|", x.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToArray();
                // チェックなしの削除は警告だけ
                Dialogs.Find<Button>(f, "btnDelete").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
            });
            Assert.True(r.run);
            Assert.True(r.finished);
            Assert.Equal(new[]
            {
                "Simulation.SLDPRT|" + Models.W(dir) + "|静解析 1|" + dir + "|" + dir,
                "Simulation.SLDPRT|" + Models.W(dir) + "|静解析 2|C:\\NoSuchFolder|" + dir,
            }, rows);
            Assert.True(r.d.Saw("結果の保存先が初期値と異なるスタディがあります。"));
            Assert.True(r.d.Saw("削除する行が選択されていません。"));
            // 初期値を調べる仮のスタディは残らず、ファイルは閉じられる
            Assert.Equal(2, Models.Read(path).Elements("study").Count());
            Assert.Null(app.ActiveDoc);
        }

        [Fact]
        public void ダブルクリックで選んだ保存先が実行で保存される()
        {
            string dir = Models.Copy("Simulation.SLDPRT");
            string path = Path.Combine(dir, "Simulation.SLDPRT");
            string to = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            string old = null;
            Start(App(), path, (f, grid, d) =>
            {
                d.Form<FrmSaveTo>(s => { old = s.txtNewFolder.Text; s.txtNewFolder.Text = to; s.DialogResult = DialogResult.OK; });
                typeof(FrmMain).GetMethod("dgvMain_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["ColSaveTo"].Index, 0) });
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
            });
            Assert.Equal(dir, old);
            Assert.Equal(to, Folder(path, "静解析 1"));
            Assert.Equal("C:\\NoSuchFolder", Folder(path, "静解析 2"));
        }

        [Fact]
        public void 一斉設定でチェックした行が初期値に戻る()
        {
            string dir = Models.Copy("Simulation.SLDPRT");
            string path = Path.Combine(dir, "Simulation.SLDPRT");
            Start(App(), path, (f, grid, d) =>
            {
                grid.Rows[1].Cells["ColCheckbox"].Value = true;
                Dialogs.Find<Button>(f, "btnSet").PerformClick();
                Dialogs.Find<Button>(f, "btnExecute").PerformClick();
            });
            Assert.Equal(dir, Folder(path, "静解析 2"));
        }

        [Fact]
        public void スタディのないファイルは加えない()
        {
            string dir = Models.Copy("NoStudy.SLDPRT");
            var r = Start(App(), Path.Combine(dir, "NoStudy.SLDPRT"), (f, grid, d) =>
            {
                Assert.Equal(0, grid.Rows.Count);
                Assert.False(Dialogs.Find<Button>(f, "btnExecute").Enabled);
            });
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
