using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.SubdivConf;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>046 コンフィギュレーション分解</summary>
    public class SubdivConfTests
    {
        private readonly SldWorks app = new SldWorks();

        /// <summary>アドインと同じく SubdivConf を起動し、構成 confs を選んで実行する</summary>
        private Dialogs Start(string dir, params string[] confs)
        {
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Subdiv.SLDPRT"), 1, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                d.Form<FrmSubdivConf>(f =>
                {
                    var clb = Dialogs.Find<CheckedListBox>(f, "clbConfigs");
                    foreach (string c in confs) clb.SetItemChecked(clb.Items.IndexOf(c), true);
                    Dialogs.Find<Button>(f, "btnRun").PerformClick();
                    f.Close();
                });
                new SubdivConf(app).Run();
                return d;
            }
        }

        [Fact]
        public void 選んだ構成をそれぞれその構成だけのファイルに保存する()
        {
            string dir = Models.Copy("Subdiv.SLDPRT");
            Dialogs d = Start(dir, "B", "C");
            Assert.True(d.Saw("処理が終了しました。"));
            var b = Models.Read(Path.Combine(dir, "Subdiv_B.SLDPRT"));
            Assert.Equal("B", (string)b.Elements("configuration").Single().Attribute("name"));
            Assert.Equal("P-B", (string)b.Element("configuration").Element("property").Attribute("value"));
            Assert.Equal("C", (string)Models.Read(Path.Combine(dir, "Subdiv_C.SLDPRT")).Elements("configuration").Single().Attribute("name"));
            Assert.False(File.Exists(Path.Combine(dir, "Subdiv_A.SLDPRT")));
            // もとのモデルはそのまま、アクティブのまま
            Assert.Equal(3, Models.Read(Path.Combine(dir, "Subdiv.SLDPRT")).Elements("configuration").Count());
            Assert.Equal("Subdiv.SLDPRT", ((ModelDoc2)app.ActiveDoc).GetTitle());
        }

        [Fact]
        public void 構成を選ばなければ断る()
        {
            string dir = Models.Copy("Subdiv.SLDPRT");
            Dialogs d = Start(dir);
            Assert.True(d.Saw("構成を選択してください。"));
            Assert.Single(Directory.GetFiles(dir));
        }
    }
}
