using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CreateBisector;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>065 二等分線作成</summary>
    public class CreateBisectorTests
    {
        /// <summary>部品の Sketch1 を編集中にしてアドインと同じく起動し、直線を選んで作成して閉じる。保存したスケッチで増えた直線を返す</summary>
        private static string[] Create(params string[] lines)
        {
            string path = Path.Combine(Models.Copy("SketchFillet.SLDPRT"), "SketchFillet.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            doc.Extension.SelectByID2("Sketch1", "SKETCH", 0, 0, 0, false, 0, null, 0);
            doc.SketchManager.InsertSketch(true);
            var cb = new CreateBisector(app, "icon.bmp");
            bool finished = false;
            cb.CommandFinished += (s, e) => finished = true;
            Assert.True(cb.Run());
            FrmMain f = (FrmMain)Dialogs.Field(cb, "menu");
            for (int i = 0; i < lines.Length; i++)
            {
                doc.Extension.SelectByID2(lines[i], "SKETCHSEGMENT", 0, 0, 0, i > 0, 0, null, 0);
            }
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("line").Skip(8)
                .Select(l => string.Join(" ", new[] { "x1", "y1", "x2", "y2" }.Select(a => System.Math.Round((double)l.Attribute(a), 6)))).ToArray();
        }

        [Fact]
        public void 選んだ2本の直線の延長の交点から角を二等分する向きに指定長さの線を作る()
        {
            Assert.Equal(new[] { "0 0 0.035355 0.035355" }, Create("Line5", "Line7"));
        }

        [Fact]
        public void 直線を選ばないときと平行な直線では作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                Assert.Empty(Create());
                Assert.Empty(Create("Line6", "Line8"));
                Assert.Equal(new[] { "二等分線作成|スケッチの直線を2本選択してください。", "二等分線作成|平行な直線の二等分線は作成できません。" }, d.Messages);
            }
        }
    }
}
