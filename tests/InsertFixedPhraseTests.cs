using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.InsertFixedPhrase;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>056 定型文入力</summary>
    public class InsertFixedPhraseTests
    {
        [Fact]
        public void 定型文を追加変更削除して保存し選んだ位置に注記として挿入する()
        {
            string path = Path.Combine(Models.Copy("Label.SLDDRW"), "Label.SLDDRW");
            var app = new SldWorks();
            string file = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.InsertFixedPhrase), "FixedPhrase.txt");
            File.Delete(file);
            int err = 0, warn = 0;
            var swModel = (ModelDoc2)app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            var ifp = new InsertFixedPhrase(app);
            bool finished = false;
            ifp.CommandFinished += (s, e) => finished = true;
            Assert.True(ifp.Run());
            FrmInsertFixedPhrase f = Application.OpenForms.OfType<FrmInsertFixedPhrase>().Single();
            ListBox list = Dialogs.Find<ListBox>(f, "lstPhrases");
            TextBox text = Dialogs.Find<TextBox>(f, "txtPhrase");
            foreach (string phrase in new[] { "表面処理: 黒染め", "指示なき角部 R0.5" })
            {
                text.Text = phrase;
                Dialogs.Find<Button>(f, "btnAdd").PerformClick();
            }
            list.SelectedIndex = 0;
            text.Text = "表面処理: 三価クロメート";
            Dialogs.Find<Button>(f, "btnEdit").PerformClick();
            list.SelectedIndex = 1;
            Dialogs.Find<Button>(f, "btnDelete").PerformClick();
            list.SelectedIndex = 0;
            swModel.Extension.SelectByID2("Drawing View1", "DRAWINGVIEW", 0.1, 0.05, 0, false, 0, null, 0);
            Dialogs.Find<Button>(f, "btnInsert").PerformClick();
            f.Close();
            Assert.True(finished);
            Assert.Equal(new[] { "表面処理: 三価クロメート" }, File.ReadAllLines(file));
            swModel.Save3(1, ref err, ref warn);
            var note = Models.Read(path).Element("sheet").Elements("annotation").Last();
            Assert.Equal("表面処理: 三価クロメート 0.1 0.05", (string)note.Attribute("text") + " " + (string)note.Attribute("x") + " " + (string)note.Attribute("y"));
        }

        [Fact]
        public void 図面でなければ開かずに終わる()
        {
            using (var d = new Dialogs())
            {
                Assert.False(new InsertFixedPhrase(new SldWorks()).Run());
                Assert.True(d.Saw("図面ドキュメントを開いてから実行してください。"));
            }
        }
    }
}
