using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.VirtualAssyVerify;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>043 仮想組立検証</summary>
    public class VirtualAssyVerifyTests
    {
        [Fact]
        public void 工程ごとにそこまでの構成部品だけを表示して再生する()
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            var doc = (AssemblyDoc)app.OpenDoc6(Path.Combine(Models.Copy("VirtualAssyVerify.SLDASM"), "VirtualAssyVerify.SLDASM"), 2, 0, "", ref err, ref warn);
            Component2[] comps = ((object[])doc.GetComponents(true)).Cast<Component2>().ToArray();
            System.Func<string> hidden = () => string.Join(" ", comps.Where(c => c.IsHidden(false)).Select(c => c.Name2));
            var vav = new VirtualAssyVerify(app);
            bool finished = false;
            vav.CommandFinished += (s, e) => finished = true;
            Assert.True(vav.Run());

            // 工程を定義し、構成部品ごとに工程番号を入れて再生画面へ(Gear-1 は工程なし、Cover-1 は工程 3)
            FrmAssyVerify f = Application.OpenForms.OfType<FrmAssyVerify>().Single();
            var proc = Dialogs.Find<DataGridView>(f, "dgvProc");
            foreach (string name in new[] { "ベース", "シャフト", "カバー" }) proc.Rows.Add(name);
            var grid = Dialogs.Find<DataGridView>(f, "dgvComp");
            string[] steps = { "1", "2", "", "3" };
            for (int i = 0; i < steps.Length; i++) grid.Rows[i].Cells[1].Value = steps[i];
            Dialogs.Find<Button>(f, "btnPlay").PerformClick();
            FormPlay play = Application.OpenForms.OfType<FormPlay>().Single();
            Assert.False(f.Visible);
            // 開いたときに非表示の構成部品を表示に戻す
            Assert.Equal("", hidden());

            var list = Dialogs.Find<DataGridView>(play, "dgvPlayPloc");
            Assert.Equal(new[] { "ベース", "シャフト", "カバー" }, list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            list.Rows[2].Cells[2].Value = false;
            string atEnd = null;
            using (var d = new Dialogs())
            {
                // 再生の終わりのメッセージのときは、チェックした最後の工程(2)までの構成部品だけが表示されている
                d.Form<Form>(box => { atEnd = hidden(); box.DialogResult = DialogResult.OK; });
                Dialogs.Find<Button>(play, "btnplay").PerformClick();
                Assert.True(d.Saw("再生が終了しました。"));
            }
            Assert.Equal("Gear-1 Cover-1", atEnd);
            Assert.Equal("", hidden());

            Dialogs.Find<Button>(play, "btnplayend").PerformClick();
            Assert.True(f.Visible);
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
        }
    }
}
