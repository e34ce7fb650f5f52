using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.ToleranceSet;
using SolidWorks.Interop.sldworks;
using Xunit;
using TS = BRIVIMEX.ES.SWAT.ToleranceSet.ToleranceSet;

namespace Tests
{
    /// <summary>042 公差反映</summary>
    public class ToleranceSetTests
    {
        private string path;
        private SldWorks app;
        private TS ts;
        private bool finished;

        /// <summary>部品を開いてアドインと同じく起動し、プロパティページに載ったフォームを返す</summary>
        private ToleranceSetForm Start()
        {
            path = Path.Combine(Models.Copy("ToleranceSet.SLDPRT"), "ToleranceSet.SLDPRT");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            ts = new TS(app);
            ts.CommandFinished += (s, e) => finished = true;
            Assert.True(ts.Run());
            var forms = (List<PropertyPageForm>)Dialogs.Field(Dialogs.Field(Dialogs.Field(ts, "ppf"), "ppHandler"), "Forms");
            return (ToleranceSetForm)forms[0];
        }

        private static void Click(Control f, string name)
        {
            Dialogs.Find<Button>(f, name).PerformClick();
        }

        private static void Check(Control f, params string[] names)
        {
            foreach (string name in names)
            {
                ((dynamic)f.Controls.Find(name, true).First()).Checked = true;
            }
        }

        /// <summary>保存した部品の寸法要素("寸法名@フィーチャー名")</summary>
        private XElement Saved(string fullName)
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            string[] n = fullName.Split('@');
            return Models.Read(path).Descendants("feature").First(e => (string)e.Attribute("name") == n[1])
                .Elements("dimension").First(e => (string)e.Attribute("name") == n[0]);
        }

        private static double Num(XElement el, string name)
        {
            return double.Parse((string)el.Attribute(name), System.Globalization.CultureInfo.InvariantCulture);
        }

        private static double Val(XElement dim, string conf = "Default")
        {
            return double.Parse(dim.Elements("value").Single(v => (string)v.Attribute("configuration") == conf).Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void 全寸法を公差域の中央にして終了すると確認のうえ保存した部品に残る()
        {
            ToleranceSetForm f = Start();
            Assert.Equal("Default", Dialogs.Find<TextBox>(f, "ConfName").Text);
            Check(f, "AllDim", "MidInter");
            Click(f, "SizeChange");
            using (var d = new Dialogs().Button(DialogResult.Yes))
            {
                Click(f, "EndButton");
                Application.DoEvents();
                Assert.Equal(new[] { "公差反映|元の構成の寸法を変更しています。終了してよろしいですか？" }, d.Messages);
            }
            Assert.True(finished);
            ts.Dispose();

            XElement bilat = Saved("D1@Boss-Extrude1");            // 9.95〜10.1
            Assert.Equal(10.025, Val(bilat), 9);
            Assert.Equal(-0.000075, Num(bilat, "min"), 12);
            Assert.Equal(0.000075, Num(bilat, "max"), 12);
            Assert.Equal(20.2, Val(Saved("D1@Cut-Extrude1")), 9);   // 限界 20〜20.4
            XElement angle = Saved("D2@Cut-Extrude1");              // 90°±1° はそのまま
            Assert.Equal(90, Val(angle), 9);
            Assert.Equal(50, Val(Saved("D1@Sketch1")), 9);          // 対称公差は中央のまま
        }

        [Fact]
        public void 上限値と下限値は毎回元の値から変え対称公差は両側公差になる()
        {
            ToleranceSetForm f = Start();
            Check(f, "AllDim", "MaxInter");
            Click(f, "SizeChange");
            XElement sym = Saved("D1@Sketch1");
            Assert.Equal(50.2, Val(sym), 9);
            Assert.Equal("BILAT", (string)sym.Attribute("tolerance"));
            Assert.Equal(-0.0004, Num(sym, "min"), 12);
            Assert.Equal(10.1, Val(Saved("D1@Boss-Extrude1")), 9);

            Check(f, "MinInter");
            Click(f, "SizeChange");
            sym = Saved("D1@Sketch1");
            Assert.Equal(49.8, Val(sym), 9);
            Assert.Equal(0.0004, Num(sym, "max"), 12);
            Assert.Equal(9.95, Val(Saved("D1@Boss-Extrude1")), 9);
            Assert.Equal(89, Val(Saved("D2@Cut-Extrude1")), 9);     // 角度は度で扱う
        }

        [Fact]
        public void 任意の割合は下限からの位置で元に戻すと元の値と公差に戻る()
        {
            ToleranceSetForm f = Start();
            Check(f, "AllDim", "InterRate");
            Dialogs.Find<NumericUpDown>(f, "InterRateText").Value = 40;
            Assert.Equal(40, Dialogs.Find<TrackBar>(f, "trbInterRate").Value);
            Click(f, "SizeChange");
            Assert.Equal(10.01, Val(Saved("D1@Boss-Extrude1")), 9); // 9.95 + 0.15 × 0.4

            Click(f, "ReturnSize");
            XElement bilat = Saved("D1@Boss-Extrude1");
            Assert.Equal(10, Val(bilat), 9);
            Assert.Equal(0.0001, Num(bilat, "max"), 12);
            Assert.Equal("SYMMETRIC", (string)Saved("D1@Sketch1").Attribute("tolerance"));
        }

        [Fact]
        public void 新しい構成で変えると元の構成は変わらず確認なしで閉じる()
        {
            ToleranceSetForm f = Start();
            Check(f, "CreateConf");
            Assert.True(Dialogs.Find<Button>(f, "CreateConfRun").Enabled);
            Click(f, "CreateConfRun");
            Assert.Equal("Default1", Dialogs.Find<TextBox>(f, "ConfName").Text);
            Check(f, "AllDim", "MaxInter");
            Click(f, "SizeChange");
            XElement dim = Saved("D1@Boss-Extrude1");
            Assert.Equal(10.1, Val(dim, "Default1"), 9);
            Assert.False(dim.Elements("value").Any(v => (string)v.Attribute("configuration") == "Default"));
            Assert.Equal("Default1", (string)Models.Read(path).Element("configuration").Element("configuration").Attribute("name"));
            using (var d = new Dialogs())
            {
                app.CloseDoc(path);     // 部品を閉じるとページも閉じる
                Application.DoEvents();
                Assert.Empty(d.Messages);
            }
            Assert.True(finished);
        }

        [Fact]
        public void 選択した寸法だけを変え選択がなければ知らせる()
        {
            ToleranceSetForm f = Start();
            using (var d = new Dialogs())
            {
                Check(f, "SelectDim");
                Assert.False(Dialogs.Find<RadioButton>(f, "SelectDim").Checked);
                Application.DoEvents();
                Assert.True(d.Saw("寸法が選択されていません"));
            }
            ((ModelDoc2)app.ActiveDoc).Extension.SelectByID2("D1@Cut-Extrude1", "DIMENSION", 0, 0, 0, false, 0, null, 0);
            Check(f, "SelectDim", "MinInter");
            Click(f, "SizeChange");
            Assert.Equal(20, Val(Saved("D1@Cut-Extrude1")), 9);
            Assert.Equal(0, Num(Saved("D1@Cut-Extrude1"), "min"), 12);
            Assert.Equal(10, Val(Saved("D1@Boss-Extrude1")), 9);
        }

        [Fact]
        public void 一寸法ずつ変えて再構築エラーの寸法を示し選択できる()
        {
            ToleranceSetForm f = Start();
            Check(f, "AllDim", "MaxInter");
            using (var d = new Dialogs())
            {
                Click(f, "DebugButton");
                Application.DoEvents();
                Assert.True(d.Saw("D1@Cut-Extrude1"));  // 20.4 は valid の範囲外
            }
            Assert.Equal("D1@Cut-Extrude1@ToleranceSet", Dialogs.Find<TextBox>(f, "ErrorNameBox").Text);
            Assert.Equal(90, Val(Saved("D2@Cut-Extrude1"), "Default"), 9); // 後の寸法は変えない
            Click(f, "ChoiceDim");
            var sel = ((ModelDoc2)app.ActiveDoc).SelectionManager;
            Assert.Equal(1, sel.GetSelectedObjectCount());
            Assert.Equal("D1@Cut-Extrude1@ToleranceSet", ((DisplayDimension)sel.GetSelectedObject6(1, -1)).GetDimension().FullName);
        }

        [Fact]
        public void 起動時と違う構成がアクティブなら変えない()
        {
            ToleranceSetForm f = Start();
            var doc = (ModelDoc2)app.ActiveDoc;
            doc.ConfigurationManager.AddConfiguration("Other", "", "", 0, "", "");
            doc.ShowConfiguration2("Other");
            Check(f, "AllDim", "MidInter");
            using (var d = new Dialogs())
            {
                Click(f, "SizeChange");
                Application.DoEvents();
                Assert.True(d.Saw("起動時の構成がアクティブではありません"));
            }
            Assert.Null(Saved("D1@Boss-Extrude1").Element("value"));
        }

        [Fact]
        public void 部品以外では起動しない()
        {
            string dir = Models.Copy("Drawing.SLDDRW");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Drawing.SLDDRW"), 3, 0, "", ref err, ref warn);
            var t = new TS(app);
            bool done = false;
            t.CommandFinished += (s, e) => done = true;
            using (var d = new Dialogs())
            {
                Assert.False(t.Run());
                Assert.True(done);
                Assert.Equal(new[] { "公差反映|" + BRIVIMEX.ES.SWAT.Common.Message.NOT_PART_DOCUMENT }, d.Messages);
            }
        }
    }
}
