using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.SketchFillet;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>019 ノントリムフィレット</summary>
    public class SketchFilletTests
    {
        private string path;
        private SldWorks app;
        private SketchFillet sf;
        private bool finished;

        /// <summary>モデルを開いてアドインと同じく起動し、タスクペーンのパネルを返す</summary>
        private CreateSketchFillet Start(string file = "SketchFillet.SLDPRT")
        {
            path = Path.Combine(Models.Copy(file), file);
            return Run(path);
        }

        /// <summary>スケッチ sketch を編集中にして(null なら編集しない)起動する</summary>
        private CreateSketchFillet Run(string file, string sketch = "Sketch1")
        {
            app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(file, 1, 0, "", ref err, ref warn);
            if (sketch != null)
            {
                doc.Extension.SelectByID2(sketch, "SKETCH", 0, 0, 0, false, 0, null, 0);
                doc.SketchManager.InsertSketch(true);
            }
            sf = new SketchFillet(app, "icon.bmp");
            sf.CommandFinished += (s, e) => finished = true;
            return sf.Run() ? (CreateSketchFillet)Dialogs.Field(sf, "menu") : null;
        }

        /// <summary>画面で選ぶように、ひとつずつ選び直す(種類, 名前, 種類, 名前 ...)</summary>
        private void Pick(params string[] typeNames)
        {
            for (int i = 0; i < typeNames.Length; i += 2)
            {
                ((ModelDoc2)app.ActiveDoc).Extension.SelectByID2(typeNames[i + 1], typeNames[i], 0, 0, 0, false, 0, null, 0);
            }
        }

        /// <summary>保存したモデルのスケッチ</summary>
        private XElement Saved()
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            return Models.Read(path).Elements("feature").First(e => (string)e.Attribute("name") == "Sketch1");
        }

        private static XElement Seg(XElement sketch, string name)
        {
            return sketch.Elements().First(e => (string)e.Attribute("name") == name);
        }

        /// <summary>線分の始点・終点(円弧は中心も)の座標 "x,y"</summary>
        private static string[] Points(XElement seg)
        {
            return new[] { "1", "2", "c" }.Where(p => seg.Attribute("x" + p) != null)
                .Select(p => $"{(double)seg.Attribute("x" + p):0.####},{(double)seg.Attribute("y" + p):0.####}").ToArray();
        }

        /// <summary>表示されるメッセージ "キャプション|本文"</summary>
        private static string Msg(string key)
        {
            return "ノントリムフィレット|" + new System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources", typeof(SketchFillet).Assembly).GetString(key);
        }

        private static string[] Relations(XElement sketch)
        {
            return sketch.Elements("relation").Select(r => (string)r.Attribute("type") + " " + (string)r.Attribute("entities")).ToArray();
        }

        [Fact]
        public void 二本の線を選ぶと線の長さを保ったまま接する円弧と半径寸法が加わり終了でペーンが消える()
        {
            CreateSketchFillet f = Start();
            using (var d = new Dialogs())
            {
                Pick("SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2");
                Assert.Empty(d.Messages);
            }
            XElement sketch = Saved();
            Assert.Equal(new[] { "0,0", "0.1,0" }, Points(Seg(sketch, "Line1")));
            Assert.Equal(new[] { "0,0", "0,0.1" }, Points(Seg(sketch, "Line2")));
            XElement arc = Seg(sketch, "Arc2");
            Assert.Equal(new[] { "0.005,0", "0,0.005", "0.005,0.005" }, Points(arc));
            Assert.Equal(new[] { "0", "2", "255" }, new[] { "style", "width", "color" }.Select(a => (string)arc.Attribute(a)));
            Assert.Null(arc.Attribute("construction"));
            Assert.Equal(5, (double)arc.Element("dimension").Attribute("value"), 6);
            Assert.Equal(new[] { "sgCOINCIDENT Line1 0.005,0", "sgCOINCIDENT Line2 0,0.005", "sgTANGENT Line1 Arc2", "sgTANGENT Line2 Arc2" }, Relations(sketch));
            Dialogs.Find<Button>(f, "btnEnd").PerformClick();
            Assert.True(finished);
            Assert.Null(Dialogs.Field(f, "_taskPanelObject"));
            Assert.True(app.GetUserPreferenceToggle(10));
        }

        [Fact]
        public void 角の点を選びコーナー補助線にするとフィレットの両端から角まで補助線が加わる()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<RadioButton>(f, "rdbDrawingLine2").Checked = true;
            Pick("SKETCHPOINT", "Point1");
            XElement sketch = Saved();
            Assert.Equal(new[] { "0.005,0", "0.1,0" }, Points(Seg(sketch, "Line1")));
            Assert.Equal(new[] { "0,0.005", "0,0.1" }, Points(Seg(sketch, "Line2")));
            Assert.Equal(new[] { "0.005,0", "0,0.005", "0.005,0.005" }, Points(Seg(sketch, "Arc2")));
            Assert.Equal(new[] { "0,0", "0.005,0" }, Points(Seg(sketch, "Line9")));
            Assert.Equal(new[] { "0,0", "0,0.005" }, Points(Seg(sketch, "Line10")));
            Assert.Equal("true", (string)Seg(sketch, "Line10").Attribute("construction"));
            Assert.Equal(new[] { "sgCOLINEAR Line1 Line9", "sgCOLINEAR Line2 Line10" }, Relations(sketch));
        }

        [Fact]
        public void 補助線の円弧にすると線はそのままで円弧が補助線になる()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<RadioButton>(f, "rdbDrawingLine3").Checked = true;
            Pick("SKETCHPOINT", "Point1");
            XElement sketch = Saved();
            Assert.Equal(new[] { "0,0", "0.1,0" }, Points(Seg(sketch, "Line1")));
            Assert.Equal("true", (string)Seg(sketch, "Arc2").Attribute("construction"));
            Assert.Equal(4, Relations(sketch).Length);
        }

        [Fact]
        public void トリムを選ぶと線を縮めたフィレットだけになる()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<RadioButton>(f, "rdbCorner2").Checked = true;
            Pick("SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2");
            XElement sketch = Saved();
            Assert.Equal(new[] { "0.005,0", "0.1,0" }, Points(Seg(sketch, "Line1")));
            Assert.Equal(new[] { "0.005,0", "0,0.005", "0.005,0.005" }, Points(Seg(sketch, "Arc2")));
            Assert.Null(Seg(sketch, "Arc2").Element("dimension"));
            Assert.Empty(Relations(sketch));
        }

        [Fact]
        public void 点指定接点では点と二本の線から点で接する円弧ができる()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<CheckBox>(f, "chkPointingTanten").Checked = true;
            Pick("SKETCHPOINT", "Point2", "SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2");
            XElement sketch = Saved();
            Assert.Equal(new[] { "0,0", "0.1,0" }, Points(Seg(sketch, "Line1")));
            XElement arc = Seg(sketch, "Arc2");
            Assert.Equal(new[] { "0.1,0", "0,0.1", "0.1,0.1" }, Points(arc));
            Assert.Equal("-1", (string)arc.Attribute("dir"));
            Assert.Equal(new[] { "sgCOINCIDENT Point2 Arc2", "sgCOINCIDENT Line2 0,0.1", "sgTANGENT Line1 Arc2", "sgTANGENT Line2 Arc2" }, Relations(sketch));
        }

        [Fact]
        public void 点指定接点で線から選ぶと順序の警告が出る()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<CheckBox>(f, "chkPointingTanten").Checked = true;
            using (var d = new Dialogs())
            {
                Pick("SKETCHSEGMENT", "Line1");
                Assert.Equal(new[] { "ノントリムフィレット|" + BRIVIMEX.ES.SWAT.Common.Classes.Messages.TrsLoad("MSG_172") }, d.Messages);
            }
            Assert.Null(((object[])Dialogs.Field(f, "swObjectByPointingTanten"))[0]);
        }

        [Fact]
        public void 不正なR値は毎回断り知らせるのは一度だけ()
        {
            CreateSketchFillet f = Start();
            Dialogs.Find<TextBox>(f, "textBox1").Text = "0";
            using (var d = new Dialogs())
            {
                Pick("SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2", "SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2");
                Assert.Single(d.Messages);
            }
            Assert.Equal(18, Saved().Elements().Count());
        }

        [Fact]
        public void 線でないもの_交わらない線_角の線の数と属性の違いを知らせる()
        {
            CreateSketchFillet f = Start();
            using (var d = new Dialogs().Button(DialogResult.No))
            {
                Pick("SKETCHPOINT", "Point3",                           // MSG_002 線色が違う → いいえ
                     "SKETCHSEGMENT", "Arc1",                           // MSG_003
                     "SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line3", // MSG_013
                     "SKETCHPOINT", "Point4",                           // MSG_006 線と円弧
                     "SKETCHPOINT", "Point5",                           // MSG_005 線2本と楕円
                     "SKETCHPOINT", "Point6");                          // MSG_005 線と放物線とスプライン
                Assert.Equal(new[] { "MSG_002", "MSG_003", "MSG_013", "MSG_006", "MSG_005", "MSG_005" }.Select(Msg), d.Messages);
            }
            Assert.Equal(18, Saved().Elements().Count());
        }

        [Theory]
        [InlineData("<feature name=\"Sketch1\" type=\"ProfileFeature\" plane=\"Front Plane\" />", null, "MSG_010")]
        [InlineData("<feature name=\"Sketch1\" type=\"3DProfileFeature\" />", "Sketch1", "MSG_011")]
        [InlineData("<feature name=\"Boss1\" type=\"Extrusion\"><feature name=\"Sketch1\" type=\"ProfileFeature\" plane=\"Front Plane\" /></feature>", "Sketch1", "MSG_012")]
        public void 編集中の2Dスケッチでなければ起動しない(string feature, string sketch, string message)
        {
            string file = Path.Combine(Models.Copy(), "x.SLDPRT");
            File.WriteAllText(file, "<model type=\"part\"><feature name=\"Front Plane\" type=\"RefPlane\" />" + feature + "</model>");
            using (var d = new Dialogs())
            {
                Assert.Null(Run(file, sketch));
                Assert.True(finished);
                Assert.Equal(new[] { Msg(message) }, d.Messages);
            }
        }

        [Fact]
        public void アセンブリのスケッチでも線を選ぶと円弧ができ文書を閉じるとパネルが閉じる()
        {
            string file = Path.Combine(Models.Copy("SketchFillet.SLDPRT"), "SketchFillet.SLDPRT");
            path = Path.ChangeExtension(file, ".SLDASM");
            File.WriteAllText(path, File.ReadAllText(file).Replace("type=\"part\"", "type=\"assembly\""));
            CreateSketchFillet f = Run(path);
            Pick("SKETCHSEGMENT", "Line1", "SKETCHSEGMENT", "Line2");
            Assert.NotNull(Seg(Saved(), "Arc2"));
            app.CloseDoc(path);
            Assert.True(finished);
            Assert.True(f.IsDisposed);
        }
    }
}
