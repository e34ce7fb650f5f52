using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CreatePlaneCenterline;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>062 スケッチ基準線作成</summary>
    public class CreatePlaneCenterlineTests
    {
        /// <summary>部品を開き(sketch を編集中にして)アドインと同じく起動し、長さ length で作成して閉じる。保存したスケッチの中心線を返す</summary>
        private static string[] Create(string sketch, string length, bool vertical)
        {
            string path = Path.Combine(Models.Copy("SketchFillet.SLDPRT"), "SketchFillet.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            if (sketch != null)
            {
                doc.Extension.SelectByID2(sketch, "SKETCH", 0, 0, 0, false, 0, null, 0);
                doc.SketchManager.InsertSketch(true);
            }
            var cpcl = new CreatePlaneCenterline(app, "icon.bmp");
            bool finished = false;
            cpcl.CommandFinished += (s, e) => finished = true;
            Assert.True(cpcl.Run());
            FrmMain f = (FrmMain)Dialogs.Field(cpcl, "menu");
            Dialogs.Find<TextBox>(f, "txtLength").Text = length;
            Dialogs.Find<CheckBox>(f, "chkVertical").Checked = vertical;
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("line").Where(l => (string)l.Attribute("construction") == "true")
                .Select(l => string.Join(" ", new[] { "x1", "y1", "x2", "y2" }.Select(a => (string)l.Attribute(a)))).ToArray();
        }

        [Fact]
        public void 編集中のスケッチに原点を中心とする水平と垂直の中心線を作る()
        {
            Assert.Equal(new[] { "-0.025 0 0.025 0", "0 -0.025 0 0.025" }, Create("Sketch1", "50", true));
            Assert.Equal(new[] { "-0.03 0 0.03 0" }, Create("Sketch1", "60", false));
        }

        [Fact]
        public void スケッチを編集していないときと長さが数値でないときは作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                Assert.Empty(Create(null, "50", true));
                Assert.Empty(Create("Sketch1", "abc", true));
                Assert.Equal(new[] { "スケッチ基準線作成|2Dスケッチを編集中に実行してください。", "スケッチ基準線作成|長さには0より大きい数値を入力してください。" }, d.Messages);
            }
        }
    }
}
