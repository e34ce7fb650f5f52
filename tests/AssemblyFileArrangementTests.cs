using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.AssemblyFileArrangement;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Models;

namespace Tests
{
    /// <summary>020 構成部品ツリーフォルダ作成</summary>
    public class AssemblyFileArrangementTests
    {
        private readonly string src = Path.Combine(Models.Copy(), "src");
        private readonly string dest;
        private readonly SldWorks app = new SldWorks();
        private bool finished;

        public AssemblyFileArrangementTests()
        {
            dest = Path.Combine(Path.GetDirectoryName(src), "dest");
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(dest);
        }

        /// <summary>src にモデルファイルを書く(参照はファイル名、同じフォルダーからの相対)</summary>
        private void Model(string name, params string[] refs)
        {
            string type = name.EndsWith(".SLDASM") ? "assembly" : name.EndsWith(".slddrw") ? "drawing" : "part";
            var root = new XElement("model", new XAttribute("type", type));
            foreach (string r in refs)
            {
                root.Add(type == "drawing" ? new XElement("sheet", new XElement("view", new XAttribute("model", r)))
                    : new XElement("component", new XAttribute("name", Path.GetFileNameWithoutExtension(r) + "-1"), new XAttribute("path", r)));
            }
            root.Save(Path.Combine(src, name));
        }

        /// <summary>
        /// アドインと同じく起動し、参照でアセンブリと整理先 target、部品フォルダー parts を選んで実行する
        /// (ダイアログは Windows と同じく Windows 形式のパスを返す)
        /// </summary>
        private Dialogs Run(string target, string parts = null)
        {
            var afat = new AssemblyFileArrangement(app);
            afat.CommandFinished += (s, e) => finished = true;
            afat.Run();
            FrmMain f = Application.OpenForms.OfType<FrmMain>().Single();
            using (var d = new Dialogs())
            {
                string assy = Path.Combine(src, "Assy.SLDASM");
                d.File(assy).Folder(target);
                Dialogs.Find<Button>(f, "btnSelect").PerformClick();
                Assert.Equal(W(assy), Dialogs.Find<TextBox>(f, "txtFolderName").Text);
                Dialogs.Find<Button>(f, "btnFolderRefer").PerformClick();
                if (parts != null)
                {
                    Dialogs.Find<RadioButton>(f, "rdoMoveFolder").Checked = true;
                    d.Folder(parts);
                    Dialogs.Find<Button>(f, "btnMoveFolder").PerformClick();
                }
                Dialogs.Find<Button>(f, "btnExe").PerformClick();
                Dialogs.Find<Button>(f, "btnEnd").PerformClick();
                afat.Dispose();
                return d;
            }
        }

        /// <summary>保存されたアセンブリの構成部品のパス</summary>
        private static string[] Paths(string file)
        {
            return Models.Read(file).Elements("component").Select(e => (string)e.Attribute("path")).ToArray();
        }

        /// <summary>ツリーのすべての参照(下の階層まで)が、ある ファイルを指すか</summary>
        private bool Whole(string top)
        {
            object[] deps = (object[])app.GetDocumentDependencies2(W(top), true, false, false);
            return deps.Where((p, i) => i % 2 == 1).All(p => File.Exists(Stubs.IoMap.Map((string)p)));
        }

        [Fact]
        public void サブアセンブリごとのフォルダーへ移し参照を付け替える()
        {
            Model("Assy.SLDASM", "Plate.SLDPRT", "Sub.SLDASM");
            Model("Sub.SLDASM", "Deep.SLDASM", "Bolt.SLDPRT", "Plate.SLDPRT");
            Model("Deep.SLDASM", "Pin.SLDPRT");
            Model("Plate.SLDPRT");
            Model("Bolt.SLDPRT");
            Model("Pin.SLDPRT");
            Model("Sub.slddrw", "Sub.SLDASM");
            Dialogs d = Run(dest);
            Assert.True(d.Saw("整理が完遂しました。"));
            Assert.True(finished);
            Assert.Empty(Directory.GetFiles(src));
            foreach (string f in new[] { "Assy.SLDASM", "Plate.SLDPRT", "Sub/Sub.SLDASM", "Sub/Bolt.SLDPRT", "Sub/Sub.slddrw", "Sub/Deep/Deep.SLDASM", "Sub/Deep/Pin.SLDPRT" })
            {
                Assert.True(File.Exists(Path.Combine(dest, f)), f);
            }
            Assert.Equal(new[] { "Plate.SLDPRT", W(dest) + "\\Sub\\Sub.SLDASM" }, Paths(Path.Combine(dest, "Assy.SLDASM")));
            Assert.Equal(W(dest) + "\\Sub\\Deep\\Deep.SLDASM", Paths(Path.Combine(dest, "Sub/Sub.SLDASM"))[0]);
            Assert.True(Whole(Path.Combine(dest, "Assy.SLDASM")));
            Assert.True(Whole(Path.Combine(dest, "Sub/Sub.slddrw")));
        }

        [Fact]
        public void 二度目に使われる部品は部品フォルダーへ移す()
        {
            string parts = Path.Combine(Path.GetDirectoryName(src), "parts");
            Directory.CreateDirectory(parts);
            Model("Assy.SLDASM", "Plate.SLDPRT", "Sub.SLDASM");
            Model("Sub.SLDASM", "Bolt.SLDPRT", "Plate.SLDPRT");
            Model("Plate.SLDPRT");
            Model("Bolt.SLDPRT");
            Run(dest, parts);
            Assert.True(File.Exists(Path.Combine(parts, "Plate.SLDPRT")));
            Assert.True(File.Exists(Path.Combine(dest, "Sub/Bolt.SLDPRT")));
            Assert.Equal(W(parts) + "\\Plate.SLDPRT", Paths(Path.Combine(dest, "Assy.SLDASM"))[0]);
            Assert.True(Whole(Path.Combine(dest, "Assy.SLDASM")));
        }

        [Fact]
        public void 元と同じフォルダーは断る()
        {
            Model("Assy.SLDASM", "Plate.SLDPRT");
            Model("Plate.SLDPRT");
            Dialogs d = Run(src);
            Assert.True(d.Saw("同じフォルダを指定しています。"));
            Assert.True(File.Exists(Path.Combine(src, "Plate.SLDPRT")));
        }
    }
}
