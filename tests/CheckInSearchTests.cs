using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CheckInSearch;
using BRIVIMEX.ES.SWAT.Common;
using EPDM.Interop.epdm;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>005 未チェックインファイル検索(PDM ボールトのスタンドイン)</summary>
    public class CheckInSearchTests
    {
        internal static readonly string Me = Environment.UserName;
        private static readonly SldWorks App = new SldWorks();

        /// <summary>
        /// 設定のフォルダー(新しい一時フォルダー)の下に、ボールト name を作る。view はビューのパス。
        /// files: "相対パス" / "相対パス|ユーザー|コンピューター"(チェックアウト中。ビューにも写しを置く)
        /// </summary>
        internal static string Vault(string location, string name, string view, params string[] files)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EdmVault5.SettingKeys[1]))
            {
                key.SetValue(EdmVault5.SettingValue, location);
            }
            string dir = Path.Combine(location, name);
            var state = new XElement("vault", new XAttribute("view", view));
            foreach (string[] f in files.Select(x => x.Split('|')))
            {
                string stored = Path.Combine(dir, f[0].Replace('\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(stored));
                File.WriteAllText(stored, "v1");
                if (f.Length > 1)
                {
                    state.Add(new XElement("lock", new XAttribute("path", f[0].Replace('\\', '/')), new XAttribute("user", f[1]), new XAttribute("computer", f[2])));
                    string local = Stubs.IoMap.Map(view) + "/" + f[0].Replace('\\', '/');
                    Directory.CreateDirectory(Path.GetDirectoryName(local));
                    File.WriteAllText(local, "v2");
                }
            }
            Directory.CreateDirectory(dir);
            state.Save(Path.Combine(dir, EdmVault5.StateFile));
            return dir;
        }

        /// <summary>Windows 形式のパス(コードは \ で区切る)</summary>
        private static string Win(string path)
        {
            return path.Replace('/', '\\');
        }

        private static string Ini()
        {
            return new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch) + "\\CheckInSearch.ini";
        }

        private static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private static bool Locked(string vault, string rel)
        {
            return XDocument.Load(Path.Combine(vault, EdmVault5.StateFile)).Root.Elements("lock").Any(l => (string)l.Attribute("path") == rel);
        }

        /// <summary>アドインのメニューと同じく MENU で起動し、act を行ってから閉じる</summary>
        private static (bool finished, Dialogs d) Menu(Action<FrmMain, DataGridView, Dialogs> act)
        {
            var cis = new CheckInSearch(App);
            bool finished = false;
            cis.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                cis.Run("MENU");
                var f = Application.OpenForms.OfType<FrmMain>().Single();
                act(f, Dialogs.Find<DataGridView>(f, "dgvList"), d);
                Dialogs.Find<Button>(f, "btnEnd").PerformClick();
                return (finished, d);
            }
        }

        private static void Click(Form f, string button)
        {
            Dialogs.Find<Button>(f, button).PerformClick();
        }

        [Fact]
        public void Menu_FindsMyCheckedOutFilesAndChecksThemIn()
        {
            string loc = Models.Copy();
            string view = Win(loc) + "\\View1";
            string pc = Environment.MachineName;
            string v = Vault(loc, "V1", view, "A\\a1.SLDPRT|" + Me + "|" + pc, "A\\Sub\\s1.SLDASM|" + Me + "|" + pc,
                "A\\x.SLDPRT|other|PC9", "A\\u.SLDPRT", "A\\note.txt|" + Me + "|" + pc, "B\\b1.SLDDRW|" + Me + "|" + pc);
            File.Delete(Stubs.IoMap.Map(Ini()));

            var (finished, d) = Menu((f, grid, dd) =>
            {
                dd.Folder(view + "\\A");
                Click(f, "btnFolderRefer");
                Dialogs.Find<CheckBox>(f, "chkSubFolder").Checked = true;
                Click(f, "btnCheck");
                Assert.Equal(new[] { "a1.SLDPRT", "s1.SLDASM" }, Names(grid));
                Assert.Equal("V1", grid.Rows[1].Cells[3].Value);
                dd.Folder(view + "\\B");
                Click(f, "btnFolderRefer");
                Click(f, "btnCheck");
                Assert.Equal(new[] { "a1.SLDPRT", "s1.SLDASM", "b1.SLDDRW" }, Names(grid));

                grid.Rows[1].Cells[0].Value = true;
                grid.Rows[2].Cells[0].Value = true;
                Click(f, "btnCheckIn");
                Assert.False(Locked(v, "A/Sub/s1.SLDASM"));
                Assert.False(Locked(v, "B/b1.SLDDRW"));
                Assert.Equal("v2", File.ReadAllText(Path.Combine(v, "A/Sub/s1.SLDASM")));
                Assert.True(Locked(v, "A/a1.SLDPRT"));
                Assert.Equal(new[] { "a1.SLDPRT" }, Names(grid));

                // もう一度検索する(チェックイン後の再検索で Vault は解放済み)
                Click(f, "btnCheck");
                Assert.Equal(new[] { "a1.SLDPRT" }, Names(grid));

                // 見出しのチェックで全行
                var e = new DataGridViewCellMouseEventArgs(0, -1, grid.Columns[0].Width / 2, grid.ColumnHeadersHeight / 2,
                    new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(true, r.Cells[0].Value));
                Click(f, "btnCheckIn");
                Assert.False(Locked(v, "A/a1.SLDPRT"));
                Assert.Empty(Names(grid));
            });
            Assert.True(d.Saw("チェックインを完了しました"));
            Assert.True(d.Saw("チェックインしていないファイルはありません"));
            Assert.True(Locked(v, "A/x.SLDPRT"));
            Assert.True(finished);
            // 初回は「終了時に表示しない」
            Assert.Equal("F", Utility.GetIniFileString("DISP", "DispFlg", Ini()));
        }

        [Fact]
        public void Menu_WithoutSubfoldersListsTheFolderOnly()
        {
            string loc = Models.Copy();
            string view = Win(loc) + "\\View1";
            string pc = Environment.MachineName;
            Vault(loc, "V1", view, "A\\a1.SLDPRT|" + Me + "|" + pc, "A\\Sub\\s1.SLDASM|" + Me + "|" + pc);
            Utility.SetIniFileString("DISP", "DispFlg", "F", Ini());

            var (_, d) = Menu((f, grid, dd) =>
            {
                Assert.True(Dialogs.Find<CheckBox>(f, "chkDisp").Checked);
                dd.Folder(view + "\\A");
                Click(f, "btnFolderRefer");
                Click(f, "btnCheck");
                Assert.Equal(new[] { "a1.SLDPRT" }, Names(grid));
                // 一覧にあるフォルダーはもう一度検索しない
                Click(f, "btnCheck");
                Assert.Equal(new[] { "a1.SLDPRT" }, Names(grid));
                // チェックなしではチェックインしない
                Click(f, "btnCheckIn");
                Dialogs.Find<CheckBox>(f, "chkDisp").Checked = false;
            });
            Assert.True(d.Saw("表示された一覧にパスがあります"));
            Assert.True(d.Saw("チェックインするファイルにチェックを入れて下さい"));
            Assert.Equal("T", Utility.GetIniFileString("DISP", "DispFlg", Ini()));
            Menu((f, grid, dd) => Assert.False(Dialogs.Find<CheckBox>(f, "chkDisp").Checked));
        }

        [Fact]
        public void Menu_FolderOutsideAnyVaultIsRefused()
        {
            string loc = Models.Copy();
            Vault(loc, "V1", Win(loc) + "\\View1");
            var (_, d) = Menu((f, grid, dd) =>
            {
                dd.Folder(Win(loc) + "\\Other");
                Click(f, "btnFolderRefer");
                Assert.False(Dialogs.Find<Button>(f, "btnCheck").Enabled);
            });
            Assert.True(d.Saw("Vaultに接続できませんでした"));
        }

        [Fact]
        public void Auto_ListsMyCheckedOutFilesOfEveryVault()
        {
            string loc = Models.Copy();
            string pc = Environment.MachineName;
            Vault(loc, "V1", Win(loc) + "\\View1", "a.SLDPRT|other|PC9");
            string v2 = Vault(loc, "V2", Win(loc) + "\\View2", "P\\b.SLDPRT|" + Me + "|" + pc, "P\\c.SLDPRT|" + Me + "|PC9");

            var cis = new CheckInSearch(null);
            bool finished = false;
            cis.CommandFinished += (s, e) => finished = true;
            string[] listed = null;
            string[] after = null;
            using (var d = new Dialogs().Form<FrmMain>(f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvList");
                listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + ":" + r.Cells[1].Value).ToArray();
                foreach (DataGridViewRow r in grid.Rows) r.Cells[0].Value = true;
                if (listed.Length > 0) Click(f, "btnCheckIn");
                after = Names(grid);
                // 読み込み中(メッセージの表示中)でも閉じるように
                f.DialogResult = DialogResult.Cancel;
            }))
            {
                cis.Run("AUTO");
            }
            Assert.Equal(new[] { "V2:b.SLDPRT", "V2:c.SLDPRT" }, listed);
            // 別のコンピューターでチェックアウトしたファイルはここではチェックインできない
            Assert.False(Locked(v2, "P/b.SLDPRT"));
            Assert.Equal(new[] { "c.SLDPRT" }, after);
            Assert.True(finished);
            Assert.Equal("T", Utility.GetIniFileString("DISP", "DispFlg", Ini()));
        }
    }
}
