using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.ReplaceModel;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>052 モデル・図面一括置換え</summary>
    public class ReplaceModelTests
    {
        /// <summary>アドインと同じく ReplaceModel を起動し、act をしてから置換えを押して閉じる</summary>
        private static Dialogs Start(string dir, System.Action<FrmReplaceModel, DataGridView> act)
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Rep.SLDDRW"), 3, 0, "", ref err, ref warn);
            var rm = new ReplaceModel(app);
            bool finished = false;
            rm.CommandFinished += (s, e) => finished = true;
            rm.Run();
            FrmReplaceModel f = Application.OpenForms.OfType<FrmReplaceModel>().Single();
            using (var d = new Dialogs())
            {
                act(f, Dialogs.Find<DataGridView>(f, "dgvViews"));
                Dialogs.Find<Button>(f, "btnReplace").PerformClick();
                f.Close();
                Assert.True(finished);
                return d;
            }
        }

        private static string ViewModels(string dir)
        {
            return string.Join(" ", Models.Read(Path.Combine(dir, "Rep.SLDDRW")).Descendants("view").Select(v => Path.GetFileName((string)v.Attribute("model"))));
        }

        [Fact]
        public void 選んだビューのモデルを置き換えて図面を保存する()
        {
            string dir = Models.Copy("Rep.SLDDRW", "RepNew.SLDPRT");
            Dialogs d = Start(dir, (f, g) =>
            {
                Assert.Equal(new[] { "Drawing View1|RepOld.SLDPRT", "Drawing View2|RepOld.SLDPRT" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
                g.Rows[0].Cells[0].Value = true;
                Dialogs.Find<TextBox>(f, "txtModel").Text = Path.Combine(dir, "RepNew.SLDPRT");
            });
            Assert.True(d.Saw("処理が終了しました。"));
            Assert.Equal("RepNew.SLDPRT RepOld.SLDPRT", ViewModels(dir));
        }

        [Fact]
        public void ビューを選ばなければ置き換えない()
        {
            string dir = Models.Copy("Rep.SLDDRW", "RepNew.SLDPRT");
            Dialogs d = Start(dir, (f, g) => Dialogs.Find<TextBox>(f, "txtModel").Text = Path.Combine(dir, "RepNew.SLDPRT"));
            Assert.True(d.Saw("置き換えるビューを選択してください。"));
            Assert.Equal("RepOld.SLDPRT RepOld.SLDPRT", ViewModels(dir));
        }
    }
}
