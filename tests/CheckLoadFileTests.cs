using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CheckLoadFile;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swdocumentmgr;
using Xunit;

namespace Tests
{
    /// <summary>006 同名ファイルオープンチェッカー(ドキュメントマネージャ経由)</summary>
    public class CheckLoadFileTests
    {
        /// <summary>top.sldasm が sub のアセンブリ経由で p.sldprt を使うフォルダーを作る。other/p.sldprt は同名の別ファイル</summary>
        private static string Tree()
        {
            string dir = Models.Copy();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            Directory.CreateDirectory(Path.Combine(dir, "other"));
            File.WriteAllText(Path.Combine(dir, "top.sldasm"), @"<model type=""assembly""><component name=""s-1"" path=""sub\s.sldasm"" /></model>");
            File.WriteAllText(Path.Combine(dir, "sub", "s.sldasm"), @"<model type=""assembly""><component name=""p-1"" path=""p.sldprt"" /></model>");
            File.WriteAllText(Path.Combine(dir, "sub", "p.sldprt"), @"<model type=""part"" />");
            File.WriteAllText(Path.Combine(dir, "other", "p.sldprt"), @"<model type=""part"" />");
            return dir;
        }

        /// <summary>アドインと同じく CheckLoadFile を起動し、ファイルダイアログで path を選ぶ。確認には button で答える</summary>
        private static Dialogs Run(SldWorks sw, string path, DialogResult button)
        {
            using (Dialogs d = new Dialogs())
            {
                d.File(path).Button(button);
                Assert.True(new CheckLoadFile(sw).Run());
                return d;
            }
        }

        private static bool IsOpen(SldWorks sw, string path)
        {
            return ((object[])sw.GetDocuments()).Cast<ModelDoc2>().Any(m => m.GetPathName() == path);
        }

        [Fact]
        public void 同名で別パスのファイルが開いていれば確認しキャンセルで開かない()
        {
            SwDMClassFactory.AcceptKeys = true;
            SldWorks sw = new SldWorks();
            string dir = Tree();
            int err = 0, warn = 0;
            sw.OpenDoc6(Path.Combine(dir, "other", "p.sldprt"), 1, 0, "", ref err, ref warn);
            string top = Path.Combine(dir, "top.sldasm");
            Dialogs cancel = Run(sw, top, DialogResult.Cancel);
            Assert.True(cancel.Saw("ファイル名が同じでパスが異なるファイルが開かれています。"));
            Assert.False(IsOpen(sw, top));
            Run(sw, top, DialogResult.OK);
            Assert.True(IsOpen(sw, top));
        }

        [Fact]
        public void 同名のファイルが開いていなければ確認せずに開く()
        {
            SwDMClassFactory.AcceptKeys = true;
            SldWorks sw = new SldWorks();
            string dir = Tree();
            int err = 0, warn = 0;
            sw.OpenDoc6(Path.Combine(dir, "sub", "p.sldprt"), 1, 0, "", ref err, ref warn);
            string top = Path.Combine(dir, "top.sldasm");
            Assert.Empty(Run(sw, top, DialogResult.Cancel).Messages);
            Assert.True(IsOpen(sw, top));
        }

        [Fact]
        public void アセンブリ以外を選ぶとエラーで開かない()
        {
            SwDMClassFactory.AcceptKeys = true;
            SldWorks sw = new SldWorks();
            string part = Path.Combine(Tree(), "other", "p.sldprt");
            Assert.Equal(new[] { "同名ファイルオープンチェッカー|アセンブリファイル(*.SLDASM)を選択してください。" }, Run(sw, part, DialogResult.OK).Messages);
            Assert.Empty((object[])sw.GetDocuments());
        }
    }
}
