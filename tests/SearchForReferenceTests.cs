using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.SearchForReference;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swdocumentmgr;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>036 非参照ファイル移動(ドキュメントマネージャ経由)</summary>
    public class SearchForReferenceTests
    {
        /// <summary>
        /// 一時フォルダーにホストの名付ける大文字の拡張子でモデルファイルを作り、そのフォルダーを返す
        /// (フォルダーの参照ダイアログはそれを Windows と同じ C:\… の形で返す)。
        /// keep.SLDASM は p1 / p2 を使い keep.SLDDRW に描かれる。old.SLDASM は old.SLDPRT を使う。lone.SLDPRT は何にも使われない
        /// </summary>
        private static string Tree()
        {
            string dir = Models.Copy();
            Directory.CreateDirectory(Path.Combine(dir, "top", "sub"));
            Directory.CreateDirectory(Path.Combine(dir, "dest"));
            Action<string, string> write = (name, xml) => File.WriteAllText(Path.Combine(dir, "top", name), xml);
            write("keep.SLDASM", @"<model type=""assembly""><component name=""p1-1"" path=""sub\p1.SLDPRT"" /><component name=""p2-1"" path=""p2.SLDPRT"" /></model>");
            write("keep.SLDDRW", @"<model type=""drawing""><sheet name=""Sheet1""><view name=""Drawing View1"" model=""keep.SLDASM"" /></sheet></model>");
            write("p2.SLDPRT", @"<model type=""part"" />");
            write("lone.SLDPRT", @"<model type=""part"" />");
            write("sub/p1.SLDPRT", @"<model type=""part"" />");
            write("sub/old.SLDASM", @"<model type=""assembly""><component name=""old-1"" path=""old.SLDPRT"" /></model>");
            write("sub/old.SLDPRT", @"<model type=""part"" />");
            return dir;
        }

        private static DataGridViewRow Row(Form f, string name)
        {
            return Dialogs.Find<DataGridView>(f, "dgvFiles").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name);
        }

        [Fact]
        public void 残すファイルが参照しないファイルを選んで下位パスのまま移動する()
        {
            SwDMClassFactory.AcceptKeys = true;
            SldWorks sw = new SldWorks();
            string dir = Tree();
            string[] offered = null;
            bool follows = false;
            using (Dialogs d = new Dialogs())
            {
                new SerchForReference(sw).Run();
                SelectLeaveDoc f = Application.OpenForms.OfType<SelectLeaveDoc>().Single();
                d.Folder(dir + "/top");
                Click(f, "btnRef");
                Row(f, "keep.SLDASM").Cells[0].Value = true;
                d.Form<SelectMoveFiles>(m =>
                {
                    DataGridView grid = Dialogs.Find<DataGridView>(m, "dgvFiles");
                    offered = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(n => n).ToArray();
                    // 行の打ち方はコードの全選択と同じ(現在のセルをその行へ)
                    grid.CurrentCell = Row(m, "old.SLDASM").Cells[1];
                    Row(m, "old.SLDASM").Cells[0].Value = true;
                    follows = (bool)Row(m, "old.SLDPRT").Cells[0].Value && !(bool)Row(m, "lone.SLDPRT").Cells[0].Value;
                    d.Folder(dir + "/dest").Form<FixMoveFiles>(x => Click(x, "btnOK"));
                    Click(m, "btnRef");
                    Click(m, "btnSerch");
                });
                Click(f, "btnSerch");
                Assert.True(d.Saw("ファイルの移動が終了しました。"));
                // コマンドは終わる: その画面はどれも表示されていない(選択画面は隠れたまま。ホストはこれを待たない)
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x.Visible && x.GetType().Namespace == typeof(SelectLeaveDoc).Namespace);
                f.Close();
            }
            Assert.Equal(new[] { "lone.SLDPRT", "old.SLDASM", "old.SLDPRT" }, offered);
            Assert.True(follows);
            Assert.True(File.Exists(dir + "/dest/sub/old.SLDASM") && File.Exists(dir + "/dest/sub/old.SLDPRT"));
            Assert.False(File.Exists(dir + "/top/sub/old.SLDASM") || File.Exists(dir + "/top/sub/old.SLDPRT"));
            Assert.True(File.Exists(dir + "/top/lone.SLDPRT") && File.Exists(dir + "/top/keep.SLDDRW"));
        }

        [Fact]
        public void 残すファイルを選ばなければ検索しない()
        {
            SwDMClassFactory.AcceptKeys = true;
            SldWorks sw = new SldWorks();
            // 新しいマシン: デスクトップのフォルダーがまだ無い(Mono は XDG_DESKTOP_DIR をデスクトップにする)
            string desktop = Path.Combine(Models.Copy(), "Desktop");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            using (Dialogs d = new Dialogs())
            {
                new SerchForReference(sw).Run();
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                SelectLeaveDoc f = Application.OpenForms.OfType<SelectLeaveDoc>().Single();
                Assert.True(Directory.Exists(desktop));
                Assert.Empty(Dialogs.Find<DataGridView>(f, "dgvFiles").Rows);
                d.Folder(Tree() + "/top");
                Click(f, "btnRef");
                Click(f, "btnSerch");
                Assert.Equal(new[] { "非参照ファイル移動|ファイルを選択してください。" }, d.Messages);
                Assert.True(f.Visible);
                f.Close();
            }
        }

        [Fact]
        public void ライセンスキーが通らなければドキュメントマネージャの機能は始まらない()
        {
            SwDMClassFactory.AcceptKeys = false;
            using (Dialogs d = new Dialogs())
            {
                Assert.False(DmUtility.CheckGetDocumentManagerApplication("非参照ファイル移動"));
                Assert.True(d.Saw("ドキュメントマネージャを起動できません。"));
            }
        }
    }
}
