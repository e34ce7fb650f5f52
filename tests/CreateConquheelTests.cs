using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CreateConquheel;
using BRIVIMEX.ES.SWAT.SketchInvoluteCurve;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>067 平歯車作成</summary>
    public class CreateConquheelTests
    {
        /// <summary>部品を開きアドインと同じく起動し、入力して作成し閉じる。保存した部品を返す</summary>
        private static XElement Create(string module, string teeth, string pressureAngle, string width)
        {
            string path = Path.Combine(Models.Copy("Gear.SLDPRT"), "Gear.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            var ccq = new CreateConquheel(app);
            bool finished = false;
            ccq.CommandFinished += (s, e) => finished = true;
            ccq.Run();
            FrmCreateConquheel f = Application.OpenForms.OfType<FrmCreateConquheel>().Single();
            Dialogs.Find<TextBox>(f, "txtModule").Text = module;
            Dialogs.Find<TextBox>(f, "txtTeeth").Text = teeth;
            Dialogs.Find<TextBox>(f, "txtPressureAngle").Text = pressureAngle;
            Dialogs.Find<TextBox>(f, "txtWidth").Text = width;
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            ccq.Dispose();
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path);
        }

        private static double Num(XElement el, string name)
        {
            return double.Parse((string)el.Attribute(name), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void 標準平歯車の基準円_基礎円_歯先円_歯底円の直径と歯面()
        {
            // モジュール 2、歯数 20、圧力角 20°: d = 40、db = 40 cos 20° = 37.5877、da = 44、df = 35、inv 20° = 0.014904
            Gear gear = new Gear(2, 20, 20 * Math.PI / 180);
            Assert.Equal(40, gear.PitchDiameter, 6);
            Assert.Equal(37.58770, gear.BaseDiameter, 5);
            Assert.Equal(44, gear.TipDiameter, 6);
            Assert.Equal(35, gear.RootDiameter, 6);
            Assert.Equal(0.014904, Involute.Inv(20 * Math.PI / 180), 6);

            // 歯面は基礎円上、歯の中心線から -(π/2z + inv α) で始まり、歯先円上 -(π/2z + inv α) + inv αa で終わる
            double[] p = gear.GetToothFlank(5);
            Assert.Equal(15, p.Length);
            Assert.Equal(18.79385, Math.Sqrt(p[0] * p[0] + p[1] * p[1]), 5);
            Assert.Equal(-0.0934442, Math.Atan2(p[1], p[0]), 6);
            Assert.Equal(22, Math.Sqrt(p[12] * p[12] + p[13] * p[13]), 6);
            Assert.Equal(-0.03158545, Math.Atan2(p[13], p[12]), 6);
        }

        [Fact]
        public void 歯底円の円板と1枚の歯を押し出し_軸の回りに歯数だけ並べる()
        {
            XElement model = Create("2", "20", "20", "10");
            XElement[] extrusions = model.Elements("feature").Where(x => (string)x.Attribute("type") == "Extrusion").ToArray();
            Assert.Equal(new[] { "0.01", "0.01" }, extrusions.Select(x => (string)x.Attribute("depth")));

            // 円板: 半径 17.5 mm の半円2つ
            Assert.Equal(new[] { 0.0175, 0.0175 }, extrusions[0].Descendants("arc").Select(a => Math.Round(Math.Sqrt(Math.Pow(Num(a, "x1"), 2) + Math.Pow(Num(a, "y1"), 2)), 6)));

            // 歯: 歯面のスプライン2本、歯先円(半径 22 mm)の円弧、基礎円から歯底円への線2本と歯底円上の線
            XElement tooth = extrusions[1].Element("feature");
            Assert.Equal(new[] { "spline", "arc", "spline", "line", "line", "line" }, tooth.Elements().Select(x => x.Name.LocalName));
            XElement tip = tooth.Element("arc");
            Assert.Equal(0.022, Math.Sqrt(Math.Pow(Num(tip, "x1"), 2) + Math.Pow(Num(tip, "y1"), 2)), 6);
            Assert.Equal(-Num(tip, "y1"), Num(tip, "y2"), 9);

            XElement axis = model.Elements("feature").Single(x => (string)x.Attribute("type") == "RefAxis");
            Assert.Equal("0 0 0", (string)axis.Attribute("start"));
            XElement pattern = model.Elements("feature").Single(x => (string)x.Attribute("type") == "CirPattern");
            Assert.Equal(new[] { "20", (string)extrusions[1].Attribute("name"), (string)axis.Attribute("name") },
                new[] { "number", "seeds", "axis" }.Select(a => (string)pattern.Attribute(a)));
        }

        [Fact]
        public void 歯数が整数でなければ作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                Assert.Equal(3, Create("2", "abc", "20", "10").Elements("feature").Count());
                Assert.Equal(new[] { "平歯車作成|モジュールと歯幅には0より大きい数値、歯数には3以上の整数、圧力角には0より大きく90より小さい数値を入力してください。" }, d.Messages);
            }
        }
    }
}
