using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHoleTable;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>054 ネジ/穴位置寸法一覧図作成</summary>
    public class CreateHoleTableTests
    {
        /// <summary>図面を開いてアドインと同じく起動し、name の頂点(空なら何も)を選んで作成を押して閉じる。保存した図面を返す</summary>
        private static System.Xml.Linq.XElement Create(string type, string name, out Dialogs d)
        {
            string path = Path.Combine(Models.Copy("HoleTable.SLDDRW"), "HoleTable.SLDDRW");
            var app = new SldWorks();
            int err = 0, warn = 0;
            var swModel = (ModelDoc2)app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            var cht = new CreateHoleTable(app);
            bool finished = false;
            cht.CommandFinished += (s, e) => finished = true;
            cht.Run();
            FrmCreateHoleTable f = Application.OpenForms.OfType<FrmCreateHoleTable>().Single();
            swModel.Extension.SelectByID2(name, type, 0, 0, 0, false, 0, null, 0);
            using (d = new Dialogs())
            {
                Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            }
            f.Close();
            Assert.True(finished);
            cht.Dispose();
            swModel.Save3(1, ref err, ref warn);
            return Models.Read(path);
        }

        [Fact]
        public void 選んだ頂点からの穴の位置とサイズを径ごとのタグで表にする()
        {
            var model = Create("VERTEX", "Vertex1", out Dialogs d);
            Assert.True(d.Saw("処理が終了しました。"));
            var table = model.Descendants("table").Single();
            Assert.Equal("0.13 0.1", (string)table.Attribute("x") + " " + (string)table.Attribute("y"));
            Assert.Equal(new[] { "タグ|X|Y|サイズ", "A1|50|10|φ5", "B1|20|20|φ6", "C1|60|40|φ6.6" },
                table.Elements("row").Select(r => string.Join("|", r.Elements("cell").Select(c => c.Value))));
        }

        [Fact]
        public void 頂点を選ばなければ表を作らない()
        {
            var model = Create("EDGE", "Edge1", out Dialogs d);
            Assert.True(d.Saw("原点にする頂点をビューで1つ選択してください。"));
            Assert.Empty(model.Descendants("table"));
        }
    }
}
