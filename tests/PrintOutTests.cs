using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.PrintOut;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>045 一括印刷/データ変換</summary>
    public class PrintOutTests
    {
        private readonly SldWorks app = new SldWorks();

        /// <summary>アドインと同じく PrintOut を起動し、画面で act をしてから閉じる</summary>
        private Dialogs Start(System.Action<FrmPrintOut, Dialogs> act)
        {
            using (var d = new Dialogs())
            {
                d.Form<FrmPrintOut>(f => { act(f, d); f.Close(); });
                new PrintOut(app).Run();
                return d;
            }
        }

        [Fact]
        public void フォルダーの図面をまとめて印刷する()
        {
            string dir = Models.Copy("PrintOut.SLDDRW", "Drawing.SLDDRW");
            Dialogs d = Start((f, dl) =>
            {
                dl.Folder(dir);
                Click(f, "btnAddFolder");
                Click(f, "btnRun");
            });
            Assert.True(d.Saw("処理が終了しました。"));
            Assert.Equal(new[] { "Drawing.SLDDRW", "PrintOut.SLDDRW" }, ((List<string>)Dialogs.Field(app, "printed")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty((object[])app.GetDocuments());
        }

        [Fact]
        public void 図面をPDFで指定フォルダーにDXFで図面の横に保存する()
        {
            string dir = Models.Copy("PrintOut.SLDDRW");
            string outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            Start((f, dl) =>
            {
                dl.File(Path.Combine(dir, "PrintOut.SLDDRW"));
                Click(f, "btnAddFile");
                Dialogs.Find<RadioButton>(f, "rdoPdf").Checked = true;
                Dialogs.Find<RadioButton>(f, "rdoFolder").Checked = true;
                dl.Folder(outDir);
                Click(f, "btnFolder");
                Click(f, "btnRun");
                Dialogs.Find<RadioButton>(f, "rdoDxf").Checked = true;
                Dialogs.Find<RadioButton>(f, "rdoSame").Checked = true;
                Click(f, "btnRun");
            });
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(outDir, "PrintOut.PDF")));
            Assert.Contains("LINE", File.ReadAllText(Path.Combine(dir, "PrintOut.DXF"), Encoding.ASCII));
            Assert.False(File.Exists(Path.Combine(dir, "PrintOut.PDF")));
        }

        [Fact]
        public void 図面がなければ断る()
        {
            Dialogs d = Start((f, dl) => Click(f, "btnRun"));
            Assert.True(d.Saw("図面ファイルを追加してください。"));
        }
    }
}
