using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DimensionInsert;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>057 隣接要素間寸法一括挿入</summary>
    public class DimensionInsertTests
    {
        /// <summary>図面を開いてアドインと同じく起動し、(種類, 名前, x, y) を順に選んで挿入を押して閉じる。保存した図面の寸法(名前:向き:値)を返す</summary>
        private static string[] Insert(bool vertical, out Dialogs d, params object[][] picks)
        {
            string path = Path.Combine(Models.Copy("InsertCheinDim.SLDDRW"), "InsertCheinDim.SLDDRW");
            var app = new SldWorks();
            int err = 0, warn = 0;
            var swModel = (ModelDoc2)app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            var dmi = new DimensionInsert(app);
            bool finished = false;
            dmi.CommandFinished += (s, e) => finished = true;
            Assert.True(dmi.Run());
            FrmDimensionInsert f = Application.OpenForms.OfType<FrmDimensionInsert>().Single();
            foreach (object[] p in picks)
            {
                swModel.Extension.SelectByID2((string)p[1], (string)p[0], (double)p[2], (double)p[3], 0, true, 0, null, 0);
            }
            Dialogs.Find<RadioButton>(f, "rdoVertical").Checked = vertical;
            using (d = new Dialogs())
            {
                Dialogs.Find<Button>(f, "btnInsert").PerformClick();
            }
            f.Close();
            Assert.True(finished);
            swModel.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("dimension")
                .Select(x => (string)x.Attribute("name") + ":" + (string)x.Attribute("kind") + ":" + (string)x.Attribute("value")).ToArray();
        }

        [Fact]
        public void 選んだ点とエッジを位置の順に並べ隣り合うものの間に寸法を入れる()
        {
            string[] dims = Insert(false, out Dialogs d,
                new object[] { "EDGE", "Edge1", 0.05, 0.01 }, new object[] { "SKETCHPOINT", "Point1", 0.0, 0.0 }, new object[] { "SKETCHPOINT", "Point2", 0.02, 0.005 });
            Assert.True(d.Saw("処理が終了しました。"));
            Assert.Equal(new[] { "RD1:horizontal:20", "RD2:horizontal:30" }, dims);
        }

        [Fact]
        public void 垂直は上下の順に並べる()
        {
            string[] dims = Insert(true, out Dialogs d,
                new object[] { "SKETCHPOINT", "Point2", 0.02, 0.005 }, new object[] { "EDGE", "Edge1", 0.05, 0.03 }, new object[] { "SKETCHPOINT", "Point1", 0.0, 0.0 });
            Assert.Equal(new[] { "RD1:vertical:5", "RD2:vertical:10" }, dims);
        }

        [Fact]
        public void 点やエッジが1つなら寸法を入れない()
        {
            string[] dims = Insert(false, out Dialogs d, new object[] { "SKETCHPOINT", "Point1", 0.0, 0.0 }, new object[] { "DRAWINGVIEW", "Drawing View1", 0.0, 0.0 });
            Assert.True(d.Saw("寸法を付ける点・エッジを2つ以上選択してください。"));
            Assert.Empty(dims);
        }
    }
}
