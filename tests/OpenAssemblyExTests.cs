using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.OpenAssemblyEx;
using EPDM.Interop.epdm;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Models;

namespace Tests
{
    /// <summary>031 参照切れファイル探査</summary>
    public class OpenAssemblyExTests
    {
        // スタンドインの SldWorks が Windows パスの写しを入れるので、AppFolder より先に作る
        static OpenAssemblyExTests() { new SldWorks(); }

        private static string Model(string path, string type, params XElement[] refs)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XElement("model", new XAttribute("type", type), refs).Save(path);
            return path;
        }

        private static XElement Comp(string path)
        {
            return new XElement("component", new XAttribute("name", Path.GetFileNameWithoutExtension(path) + "-1"), new XAttribute("path", path));
        }

        /// <summary>参照(Windows 形式で書かれたものは /… に読み替えて)</summary>
        private static string[] Refs(string path)
        {
            return XDocument.Load(path).Root.Descendants().Select(e => (string)e.Attribute("path") ?? (string)e.Attribute("model")).Where(r => r != null).Select(Stubs.IoMap.Map).ToArray();
        }

        /// <summary>設定(ini、検索フォルダーの xml)を消す</summary>
        private static void Reset()
        {
            // PDM のクライアントなし
            Registry.LocalMachine.DeleteSubKeyTree(EdmVault5.SettingKeys[1], false);
            string dir = Stubs.IoMap.Map(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.OpenAssemblyEx));
            File.Delete(Path.Combine(dir, "OpenAssemblyEx.ini"));
            File.Delete(Path.Combine(dir, "OpenAssemblyEx.xml"));
        }

        /// <summary>アドインと同じく起動する。CommandFinished が来たかを返す</summary>
        private static bool Run(SldWorks app, Dialogs d)
        {
            var oae = new OpenAssemblyEx(app);
            bool finished = false;
            oae.CommandFinished += (s, e) => finished = true;
            using (d)
            {
                Assert.True(oae.Run());
            }
            return finished;
        }

        private static void Click(Control f, string name)
        {
            Dialogs.Find<Button>(f, name).PerformClick();
        }

        /// <summary>一覧の行(表示名、フォルダー、情報)</summary>
        private static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[4].Value + "|" + r.Cells[5].Value).ToArray();
        }

        /// <summary>選択列のセルのクリック(利用者の操作と同じハンドラーを通す)</summary>
        private static void ClickCell(DataGridView grid, int col, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        private static int Row(DataGridView grid, string folder)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[4].Value == folder).Index;
        }

        [Fact]
        public void MissingReferencesAreFoundRepointedSavedAndOpened()
        {
            Reset();
            string dir = Models.Copy();
            string user = Path.Combine(dir, "user");
            string opt = Path.Combine(dir, "opt");
            Model(Path.Combine(dir, "P1.SLDPRT"), "part");
            Model(Path.Combine(user, "P3.SLDPRT"), "part");
            Model(Path.Combine(opt, "P4.SLDPRT"), "part");
            Model(Path.Combine(dir, "del", "P3.SLDPRT"), "part");
            Model(Path.Combine(dir, "Sub.SLDASM"), "assembly", Comp("Gone.SLDPRT"));
            string asm = Model(Path.Combine(dir, "Asm.SLDASM"), "assembly",
                Comp("old/P1.SLDPRT"), Comp("Sub.SLDASM"), Comp("/nowhere/P3.SLDPRT"), Comp("/nowhere/P4.SLDPRT"));
            string before = File.ReadAllText(asm);
            var app = new SldWorks();
            app.SetUserPreferenceToggle(0, true);
            app.SetSearchFolders(0, W(opt));

            string[] rows = null, sub = null;
            var d = new Dialogs().File(asm).Form<FrmMatchList>(f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvList");
                // 足してから消した検索フォルダーは探さず、保存もしない
                foreach (string path in new[] { W(Path.Combine(dir, "del")), W(user) })
                {
                    Dialogs.Find<TextBox>(f, "txtPath").Text = path;
                    Click(f, "btnAdd");
                }
                var paths = Dialogs.Find<DataGridView>(f, "dgvFindPath");
                paths.CurrentCell = paths[1, 0];
                Click(f, "btnDel");
                Click(f, "btnFindAll");
                rows = Rows(grid);

                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Sub.SLDASM").Selected = true;
                Click(f, "btnSubList");
                ClickCell(grid, 3, Row(grid, W(dir)));
                ClickCell(grid, 3, Row(grid, W(user)));
                Click(f, "btnSaveOpen");
            }).Form<FrmSubList>(f =>
            {
                sub = Rows(Dialogs.Find<DataGridView>(f, "dgvList"));
                f.Close();
            });
            Assert.True(Run(app, d));

            Assert.Equal(new[]
            {
                "P1.SLDPRT|" + W(Path.Combine(dir, "old")) + "|", "|" + W(dir) + "|【C】",
                "Sub.SLDASM|" + W(dir) + "|【S】【L】",
                "P3.SLDPRT|/nowhere|", "|" + W(user) + "|",
                "P4.SLDPRT|/nowhere|", "|" + W(opt) + "|【S】",
            }, rows);
            Assert.Equal(new[] { "Gone.SLDPRT|" + W(dir) + "|" }, sub);
            Assert.Equal(new[] { Path.Combine(dir, "P1.SLDPRT"), "Sub.SLDASM", Path.Combine(user, "P3.SLDPRT"), "/nowhere/P4.SLDPRT" }, Refs(asm));
            Assert.Equal(before, File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "backup"), "Asm.SLDASM", SearchOption.AllDirectories).Single()));
            Assert.Equal(asm, ((ModelDoc2)app.ActiveDoc).GetPathName());
            // 検索フォルダーは次回のために残る
            string xml = File.ReadAllText(Path.Combine(Stubs.IoMap.Map(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.OpenAssemblyEx)), "OpenAssemblyEx.xml"));
            Assert.Contains(W(user), xml);
            Assert.DoesNotContain(W(Path.Combine(dir, "del")), xml);
        }

        [Fact]
        public void VaultReferencesAreFetchedAndFoundInTheVault()
        {
            Reset();
            string loc = Models.Copy();
            string view = Path.Combine(loc, "View");
            string v = CheckInSearchTests.Vault(loc, "V", W(view), "Top.SLDASM|" + CheckInSearchTests.Me + "|" + Environment.MachineName);
            // ボールトの最新版(Top は古い版)。ビューにあるのはチェックアウトした Top だけ。ダイアログの Windows 形式のパスでは、
            // 下位フォルダーへの検索はコードが足す区切り Path.DirectorySeparatorChar(Mono では /)と合わないので、P はボールトの最上位に置く
            Model(Path.Combine(v, "Top.SLDASM"), "assembly", Comp("Sub.SLDASM"));
            Model(Path.Combine(v, "Sub.SLDASM"), "assembly", Comp("Q.SLDPRT"));
            Model(Path.Combine(v, "Q.SLDPRT"), "part");
            Model(Path.Combine(v, "P.SLDPRT"), "part");
            string top = Model(Path.Combine(view, "Top.SLDASM"), "assembly", Comp("Sub.SLDASM"), Comp("old/P.SLDPRT"));
            var app = new SldWorks();

            string[] rows = null;
            var d = new Dialogs().Button(DialogResult.Yes).File(top).Form<FrmMatchList>(f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvList");
                Assert.True(Dialogs.Find<CheckBox>(f, "cbGetLast").Checked);
                Dialogs.Find<TextBox>(f, "txtPath").Text = W(view);
                Click(f, "btnAdd");
                Click(f, "btnFindAll");
                rows = Rows(grid);
                ClickCell(grid, 3, 1);
                Click(f, "btnSaveOpen");
            });
            Assert.True(Run(app, d));

            Assert.Equal(new[] { "P.SLDPRT|" + W(Path.Combine(view, "old")) + "|", "|" + W(view) + "|" }, rows);
            // 下位アセンブリは最新版を取得し、チェックアウト中の Top は上書きしない
            Assert.True(File.Exists(Path.Combine(view, "Sub.SLDASM")));
            Assert.Equal(new[] { "Sub.SLDASM", Path.Combine(view, "P.SLDPRT") }, Refs(top));
            Assert.Equal(top, ((ModelDoc2)app.ActiveDoc).GetPathName());
        }

        [Fact]
        public void RenamedReferenceOfADrawingIsSavedAfterASearchAndOpened()
        {
            Reset();
            string dir = Models.Copy();
            Model(Path.Combine(dir, "New.SLDPRT"), "part");
            string drw = Path.Combine(dir, "Drw.SLDDRW");
            new XElement("model", new XAttribute("type", "drawing"),
                new XElement("sheet", new XElement("view", new XAttribute("name", "V1"), new XAttribute("model", "Old.SLDPRT")))).Save(drw);
            var app = new SldWorks();

            string[] rows = null;
            var d = new Dialogs().File(drw).Form<FrmMatchList>(f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvList");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "New";
                // Mono は編集しても IsCurrentCellDirty を立てないので、.NET の編集中の状態にする
                typeof(DataGridView).GetField("isCurrentCellDirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, true);
                // 編集中のセルを離れる(.NET と同じく、確定の前に CellLeave)
                typeof(DataGridView).GetMethod("OnCellLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                // 名前を変えたら、保存の前に検索しなおす
                Click(f, "btnSaveOpen");
                Click(f, "btnFindAll");
                rows = Rows(grid);
                Click(f, "btnSaveOpen");
            });
            Assert.True(Run(app, d));

            Assert.True(d.Saw("保存する前にもう一度検索して下さい"));
            Assert.Equal(new[] { "New.SLDPRT|" + W(dir) + "|【C】" }, rows);
            Assert.Equal(new[] { Path.Combine(dir, "New.SLDPRT") }, Refs(drw));
            Assert.Equal(drw, ((ModelDoc2)app.ActiveDoc).GetPathName());
        }

        [Fact]
        public void WithoutBrokenLinksTheAssemblyOpensAtOnceAndThenCountsAsOpen()
        {
            Reset();
            string dir = Models.Copy();
            Model(Path.Combine(dir, "P.SLDPRT"), "part");
            string asm = Model(Path.Combine(dir, "Asm.SLDASM"), "assembly", Comp("P.SLDPRT"));
            var app = new SldWorks();

            var d = new Dialogs().Button(DialogResult.No).File(asm);
            Assert.True(Run(app, d));
            Assert.True(d.Saw("リンク切れのファイルはありません"));
            Assert.Equal(asm, ((ModelDoc2)app.ActiveDoc).GetPathName());

            d = new Dialogs().File(asm);
            Assert.True(Run(app, d));
            Assert.True(d.Saw("選択されたファイルはすでに開かれています"));
        }
    }
}
