using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateTechnicalDocument;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>049 ビューキャプチャー</summary>
    public class CreateTechnicalDocumentTests
    {
        /// <summary>アドインと同じく CreateTechnicalDocument を起動し、ビューの一覧を返してから act をして閉じる</summary>
        private static Dialogs Start(string model, int type, System.Action<FrmCreateTechnicalDocument, CheckedListBox> act)
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(model, type, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                d.Form<FrmCreateTechnicalDocument>(f =>
                {
                    act(f, Dialogs.Find<CheckedListBox>(f, "clbViews"));
                    Dialogs.Find<Button>(f, "btnRun").PerformClick();
                    f.Close();
                });
                new CreateTechnicalDocument(app).Run();
                return d;
            }
        }

        /// <summary>文書の段落の文字と画像の数</summary>
        private static string Read(string docx)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                return string.Join("|", body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0))
                    + "|" + doc.MainDocumentPart.ImageParts.Count();
            }
        }

        [Fact]
        public void 選んだビューを画像にしてWord文書に保存する()
        {
            string dir = Models.Copy("TechDoc.SLDPRT");
            string docx = Path.Combine(dir, "技術資料.docx");
            Dialogs d = Start(Path.Combine(dir, "TechDoc.SLDPRT"), 1, (f, l) =>
            {
                Assert.Equal(new[] { "*正面", "*平面", "*右側面" }, l.Items.Cast<string>());
                l.SetItemChecked(0, true);
                l.SetItemChecked(2, true);
                Dialogs.Find<TextBox>(f, "txtFile").Text = docx;
            });
            Assert.True(d.Saw("処理が終了しました。"));
            Assert.Equal("TechDoc.SLDPRT|*正面|*右側面|2", Read(docx));
        }

        [Fact]
        public void 図面はシートごとにキャプチャーする()
        {
            string dir = Models.Copy("TechDoc.SLDDRW");
            Start(Path.Combine(dir, "TechDoc.SLDDRW"), 3, (f, l) =>
            {
                Assert.Equal(new[] { "Sheet1", "Sheet2" }, l.Items.Cast<string>());
                l.SetItemChecked(1, true);
                Dialogs.Find<TextBox>(f, "txtFile").Text = Path.Combine(dir, "TechDoc.docx");
            });
            Assert.Equal("TechDoc.SLDDRW|Sheet2|1", Read(Path.Combine(dir, "TechDoc.docx")));
        }

        [Fact]
        public void ビューを選ばなければ作成しない()
        {
            string dir = Models.Copy("TechDoc.SLDPRT");
            Dialogs d = Start(Path.Combine(dir, "TechDoc.SLDPRT"), 1, (f, l) => Dialogs.Find<TextBox>(f, "txtFile").Text = Path.Combine(dir, "x.docx"));
            Assert.True(d.Saw("キャプチャーするビューを選択してください。"));
            Assert.False(File.Exists(Path.Combine(dir, "x.docx")));
        }

        [Fact]
        public void Wordのインストール手順のあとでWordありと判定する()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\Office\16.0\Word", false);
            Assert.False(OfficeCheck.IsInstalledWord());
            Stubs.WordSetup.Register();
            Assert.True(OfficeCheck.IsInstalledWord());
        }
    }
}
