using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.EditAssemblyTree;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>013 アセンブリ構成部品並べ替え</summary>
    public class EditAssemblyTreeTests
    {
        /// <summary>
        /// アドインと同じく EditAssemblyTree を起動し、画面で act の設定をして実行・終了する。
        /// 保存したアセンブリのツリー順(構成部品名とフォルダー名)を返す
        /// </summary>
        private static string[] Sort(System.Action<frmEditAssemblyTree> act, out Dialogs d)
        {
            string path = Path.Combine(Models.Copy("EditAssemblyTree.SLDASM"), "EditAssemblyTree.SLDASM");
            var app = new SldWorks();
            int err = 0, warn = 0;
            var doc = app.OpenDoc6(path, 2, 0, "", ref err, ref warn);
            var eat = new EditAssemblyTree(app);
            bool finished = false;
            eat.CommandFinished += (s, e) => finished = true;
            using (d = new Dialogs())
            {
                d.Form<frmEditAssemblyTree>(f =>
                {
                    act(f);
                    Dialogs.Find<Button>(f, "btnRun").PerformClick();
                    f.Close();
                });
                Assert.True(eat.Run());
            }
            Assert.True(finished);
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path).Elements().Skip(1).Select(e => (string)e.Attribute("name")).ToArray();
        }

        [Fact]
        public void 昇順でフォルダー内と外の構成部品が名前順に並ぶ()
        {
            string[] order = Sort(f => { }, out Dialogs d);
            Assert.Equal(new[] { "Cover-1", "Plate-1", "Zeta-1", "Folder1", "Arm-1", "Assy-1", "Bolt-1", "___EndTag___" }, order);
            Assert.True(d.Saw("並べ替えが完了しました。"));
        }

        [Fact]
        public void 降順で部品を先に並べる()
        {
            string[] order = Sort(f =>
            {
                Dialogs.Find<RadioButton>(f, "rdbDecending").Checked = true;
                Dialogs.Find<CheckBox>(f, "chkOption1").Checked = true;
                Assert.True(Dialogs.Find<GroupBox>(f, "groupBox2").Enabled);
                Dialogs.Find<RadioButton>(f, "rdbSelect2").Checked = true;
            }, out Dialogs d);
            Assert.Equal(new[] { "Plate-1", "Cover-1", "Zeta-1", "Folder1", "Bolt-1", "Arm-1", "Assy-1", "___EndTag___" }, order);
        }

        [Fact]
        public void アセンブリを先に並べる()
        {
            string[] order = Sort(f => Dialogs.Find<CheckBox>(f, "chkOption1").Checked = true, out Dialogs d);
            Assert.Equal(new[] { "Zeta-1", "Cover-1", "Plate-1", "Folder1", "Assy-1", "Arm-1", "Bolt-1", "___EndTag___" }, order);
        }
    }
}
