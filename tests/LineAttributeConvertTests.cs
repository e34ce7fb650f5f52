using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.LineAttributeConvert;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>030 線属性一括変更</summary>
    public class LineAttributeConvertTests
    {
        private static string path;

        /// <summary>図面を開いてアドインと同じく起動し、タスクペーンのメニューを返す</summary>
        private static FrmMain Start(out SldWorks app, out LineAttributeConvert lac, out bool[] finished)
        {
            path = Path.Combine(Models.Copy("LineAttributeConvert.SLDDRW"), "LineAttributeConvert.SLDDRW");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            lac = new LineAttributeConvert(app, "icon.bmp");
            bool[] f = finished = new bool[1];
            lac.CommandFinished += (s, e) => f[0] = true;
            Assert.True(lac.Run());
            return (FrmMain)Dialogs.Field(lac, "menu");
        }

        private static void Select(SldWorks app, params string[] typeNames)
        {
            ModelDoc2 doc = (ModelDoc2)app.ActiveDoc;
            for (int i = 0; i < typeNames.Length; i += 2)
            {
                doc.Extension.SelectByID2(typeNames[i + 1], typeNames[i], 0, 0, 0, i > 0, 0, null, 0);
            }
        }

        private static XElement Saved(SldWorks app, string name)
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            return Models.Read(path).Elements().First(e => (string)e.Attribute("name") == name);
        }

        [Fact]
        public void 選択した線の線種と線幅を変えて閉じると保存した図面に残りペーンが消える()
        {
            FrmMain f = Start(out SldWorks app, out LineAttributeConvert lac, out bool[] finished);
            Assert.True(f.Visible);
            Select(app, "EDGE", "Edge1", "SKETCHSEGMENT", "Line1");
            Dialogs.Find<Button>(f, "btnLineKind2").PerformClick();     // 破線
            Dialogs.Find<Button>(f, "btnLineWidth0").PerformClick();    // 既定
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished[0]);
            Assert.Null(Dialogs.Field(f, "_taskPanelObject"));
            lac.Dispose();
            foreach (string name in new[] { "Edge1", "Line1" })
            {
                XElement el = Saved(app, name);
                Assert.Equal("Dashed", (string)el.Attribute("style"));
                Assert.Equal("-1", (string)el.Attribute("width"));
            }
            Assert.Null(Saved(app, "Edge2").Attribute("style"));
        }

        [Fact]
        public void 線色は色の設定で選んだ色になる()
        {
            FrmMain f = Start(out SldWorks app, out LineAttributeConvert lac, out bool[] finished);
            Select(app, "EDGE", "Edge2");
            using (var d = new Dialogs().Color(Color.FromArgb(255, 0, 0)))
            {
                Dialogs.Find<Button>(f, "btnLineColor").PerformClick();
            }
            f.Close();
            Assert.Equal("255", (string)Saved(app, "Edge2").Attribute("color"));
        }

        [Fact]
        public void 図面以外では起動しない()
        {
            string dir = Models.Copy("RegistFeatureName.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "RegistFeatureName.SLDPRT"), 1, 0, "", ref err, ref warn);
            var lac = new LineAttributeConvert(app, null);
            bool finished = false;
            lac.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.False(lac.Run());
                Assert.True(finished);
                Assert.Equal(new[] { "SWAT|" + BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT }, d.Messages);
            }
        }
    }
}
