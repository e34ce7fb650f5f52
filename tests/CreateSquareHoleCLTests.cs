using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.CreateSquareHoleCL;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>064 角穴中心線作成</summary>
    public class CreateSquareHoleCLTests
    {
        /// <summary>図面を開いてアドインと同じく起動し、エッジを選んで作成して閉じる。保存したビューの中心線(x1 y1 x2 y2 の順)を返す</summary>
        private static string[] Create(params string[] edges)
        {
            string path = Path.Combine(Models.Copy("SquareHole.SLDDRW"), "SquareHole.SLDDRW");
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            var cshcl = new CreateSquareHoleCL(app, "icon.bmp");
            bool finished = false;
            cshcl.CommandFinished += (s, e) => finished = true;
            Assert.True(cshcl.Run());
            FrmMain f = (FrmMain)Dialogs.Field(cshcl, "menu");
            for (int i = 0; i < edges.Length; i++)
            {
                doc.Extension.SelectByID2(edges[i], "EDGE", 0, 0, 0, i > 0, 0, null, 0);
            }
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("view").Elements("line").Where(l => (string)l.Attribute("construction") == "true")
                .Select(l => string.Join(" ", new[] { "x1", "y1", "x2", "y2" }.Select(a => System.Math.Round((double)l.Attribute(a), 6))))
                .OrderBy(l => l).ToArray();
        }

        [Fact]
        public void 選んだ角穴ごとに対辺の中点を結びはみ出し量だけ延ばした中心線を作る()
        {
            Assert.Equal(new[] { "-0.002 0.01 0.042 0.01", "0.02 0.022 0.02 -0.002", "0.098 0.11 0.112 0.11", "0.105 0.122 0.105 0.098" },
                Create("Edge1", "Edge5", "Edge2", "Edge6", "Edge8", "Edge3", "Edge7", "Edge4"));
        }

        [Fact]
        public void 矩形にならない選択では作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                Assert.Empty(Create("Edge1", "Edge2", "Edge5"));
                Assert.Equal(new[] { "角穴中心線作成|角穴の4辺のエッジを選択してください。" }, d.Messages);
            }
        }
    }
}
