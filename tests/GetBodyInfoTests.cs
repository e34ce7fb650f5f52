using System.IO;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.GetBodyInfo;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>024 概形測定</summary>
    public class GetBodyInfoTests
    {
        private readonly SldWorks app = new SldWorks();

        private void Open(string name)
        {
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(Models.Copy(name), name), 1, 0, "", ref err, ref warn);
        }

        /// <summary>アドインと同じく起動し、画面で act をしてから閉じる</summary>
        private (bool run, bool finished, Dialogs d) Start(System.Action<frmGetBodyInfo> act)
        {
            var gbi = new GetBodyInfo(app);
            bool finished = false;
            gbi.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                d.Form<frmGetBodyInfo>(f => { act(f); Dialogs.Find<Button>(f, "btnClose").PerformClick(); });
                return (gbi.Run(), finished, d);
            }
        }

        private static string Text(Form f, string name)
        {
            return Dialogs.Find<TextBox>(f, name).Text;
        }

        [Fact]
        public void 部品のボディを囲む寸法と体積質量を表示し桁数を設定に残す()
        {
            Open("GetBodyInfo.SLDPRT");
            var r = Start(f => Dialogs.Find<NumericUpDown>(f, "nudDecimals").Value = 2);
            Assert.True(r.run);
            Assert.True(r.finished);
            string[] shown = null;
            Start(f => shown = new[] { Text(f, "txtX"), Text(f, "txtY"), Text(f, "txtZ"), Text(f, "txtVolume"), Text(f, "txtMass") });
            // 2 つのボディを合わせた箱(mm)、体積(mm3)、質量(kg)。桁数 2 は前回閉じたときの設定
            Assert.Equal(new[] { "120.00", "60.00", "30.00", "106000.00", "0.83" }, shown);
        }

        [Fact]
        public void 部品でなければ断る()
        {
            Open("EditAssemblyTree.SLDASM");
            var r = Start(f => { });
            Assert.False(r.run);
            Assert.False(r.finished);
            Assert.True(r.d.Saw("部品ドキュメントを開いてから実行してください。"));
        }
    }
}
