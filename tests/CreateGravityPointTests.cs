using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CreateGravityPoint;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>061 重心点作成</summary>
    public class CreateGravityPointTests
    {
        /// <summary>部品を開いてアドインと同じく起動し、重心を表示したメニューで作成して閉じる。保存した部品を返す</summary>
        private static XElement Create(string file, out string[] shown)
        {
            string path = Path.Combine(Models.Copy(file), file);
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            var cgp = new CreateGravityPoint(app, "icon.bmp");
            bool finished = false;
            cgp.CommandFinished += (s, e) => finished = true;
            Assert.True(cgp.Run());
            FrmMain f = (FrmMain)Dialogs.Field(cgp, "menu");
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            shown = new[] { "X", "Y", "Z" }.Select(a => Dialogs.Find<Label>(f, "lblCenter" + a).Text).ToArray();
            f.Close();
            Assert.True(finished);
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path);
        }

        [Fact]
        public void 重心の座標を表示し重心に3Dスケッチの点を作る()
        {
            XElement saved = Create("GravityPoint.SLDPRT", out string[] shown);
            Assert.Equal(new[] { "20", "12.5", "-5" }, shown);
            XElement point = saved.Elements("feature").Single(e => (string)e.Attribute("type") == "3DProfileFeature").Element("point");
            Assert.Equal("0.02 0.0125 -0.005", string.Join(" ", new[] { "x", "y", "z" }.Select(a => (string)point.Attribute(a))));
        }

        [Fact]
        public void 質量のないモデルでは点を作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                XElement saved = Create("RegistFeatureName.SLDPRT", out string[] shown);
                Assert.DoesNotContain(saved.Elements("feature"), e => (string)e.Attribute("type") == "3DProfileFeature");
                Assert.Equal(new[] { "重心点作成|質量特性を取得できません。ソリッドボディがあるか確認してください。" }, d.Messages);
            }
        }
    }
}
