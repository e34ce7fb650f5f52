using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHeightMap;
using SolidWorks.Interop.sldworks;
using Xunit;
using Resources = BRIVIMEX.ES.SWAT.CreateHeightMap.Properties.Resources;
using View = SolidWorks.Interop.sldworks.View;

namespace Tests
{
    /// <summary>025 ハイトマップ作成</summary>
    public class CreateHeightMapTests
    {
        private readonly string dir = Models.Copy("HeightMap.SLDDRW", "HeightMap.SLDPRT", "Other.SLDPRT");
        private readonly SldWorks app = new SldWorks();
        private readonly DrawingDoc draw;
        private readonly CreateHeightMap cmd;
        private bool finished;

        public CreateHeightMapTests()
        {
            int err = 0, warn = 0;
            draw = (DrawingDoc)app.OpenDoc6(Path.Combine(dir, "HeightMap.SLDDRW"), 3, 0, "", ref err, ref warn);
            cmd = new CreateHeightMap(app);
            cmd.CommandFinished += (s, e) => finished = true;
        }

        /// <summary>アドインと同じく起動し、メニューで act を行ってから [面の選択...] で開いたマーキングのフォームを返す</summary>
        private frmAutoDim Start(out frmMenu menu, System.Action<frmMenu> act = null)
        {
            Assert.True(cmd.Run());
            menu = Application.OpenForms.OfType<frmMenu>().Single();
            act?.Invoke(menu);
            Dialogs.Find<Button>(menu, "btnRun").PerformClick();
            return Application.OpenForms.OfType<frmAutoDim>().Single();
        }

        private void Select(string name, string type)
        {
            draw.Extension.SelectByID2(name, type, 0, 0, 0, false, 0, null, 0);
        }

        private static string Color(System.Xml.Linq.XElement root, string name)
        {
            string mat = (string)root.Descendants().Single(e => (string)e.Attribute("name") == name).Attribute("material");
            return mat == null ? null : string.Join(" ", mat.Split(' ').Take(3));
        }

        [Fact]
        public void MarksFacesOfChosenViewsByHeight()
        {
            frmMenu menu;
            using (var d = new Dialogs().Color(System.Drawing.Color.Magenta))
            {
                // 色分けの段階を選ぶ: 20 mm までの段階をマゼンタに
                frmAutoDim form = Start(out menu, m => typeof(frmMenu).GetMethod("dgvColor_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(m, new object[] { Dialogs.Find<DataGridView>(m, "dgvColor"), new DataGridViewCellEventArgs(1, 2) }));
                Select("Vertex1", "VERTEX");
                Assert.Equal("5", Dialogs.Find<Label>(form, "lblZPos").Text);
                Select("Drawing View1", "DRAWINGVIEW");
                Dialogs.Find<Button>(form, "btnRun").PerformClick();

                Assert.True(form.IsDisposed);
                Assert.True(d.Saw(Resources.MSG_001));
                Assert.True(menu.Visible);
                menu.Close();
            }
            Assert.True(finished);

            var part = (ModelDoc2)((View)((View)draw.GetFirstView()).GetNextView()).ReferencedDocument;
            int err = 0, warn = 0;
            part.Save3(1, ref err, ref warn);
            var root = Models.Read(Path.Combine(dir, "HeightMap.SLDPRT"));
            // 基準 Z=5 mm: Face2 は 15 mm(20 mm まで)、Face4 は 30 mm(30 mm まで)
            Assert.Equal("1 0 1", Color(root, "Face2"));
            Assert.Equal("1 1 0", Color(root, "Face4"));
            // 選ばないビューの面、垂直な面、細長い面には付けない
            Assert.Null(Color(root, "Face1"));
            Assert.Null(Color(root, "Face3"));
            Assert.Null(Color(root, "Face5"));
            // フィーチャーには最も高い面の色
            Assert.Equal("1 0 1", Color(root, "Boss-Extrude1"));
            Assert.Equal("1 1 0", Color(root, "Boss-Extrude2"));
        }

        [Fact]
        public void RefusesRunWithoutViews()
        {
            frmMenu menu;
            using (var d = new Dialogs())
            {
                frmAutoDim form = Start(out menu);
                Select("Vertex1", "VERTEX");
                Dialogs.Find<Button>(form, "btnRun").PerformClick();

                Assert.True(d.Saw(Resources.MSG_007));
                Assert.True(form.Visible);
                form.Close();
                menu.Close();
            }
        }

        [Fact]
        public void RefusesViewOfAnotherPart()
        {
            frmMenu menu;
            using (var d = new Dialogs())
            {
                frmAutoDim form = Start(out menu);
                Select("Vertex1", "VERTEX");
                Select("Drawing View3", "DRAWINGVIEW");

                Assert.True(d.Saw(Resources.MSG_004));
                var grid = Dialogs.Find<DataGridView>(form, "dgvMain");
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => (bool)r.Cells[0].Value);
                form.Close();
                menu.Close();
            }
        }

        [Fact]
        public void DisablesWhenDrawingCloses()
        {
            frmMenu menu;
            frmAutoDim form = Start(out menu);
            Select("Vertex1", "VERTEX");
            app.CloseDoc(Path.Combine(dir, "HeightMap.SLDDRW"));

            Assert.False(Dialogs.Find<Button>(form, "btnRun").Enabled);
            Assert.Equal(Resources.lblInfo1, Dialogs.Find<Label>(form, "lblInfo").Text);
            form.Close();
            menu.Close();
        }
    }
}
