using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.InsertCheinDim;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>060 チェーン寸法作成</summary>
    public class InsertCheinDimTests
    {
        private string path;
        private SldWorks app;
        private bool finished;

        /// <summary>図面を開いてアドインと同じく起動し、タスクペーンのメニューを返す</summary>
        private FrmMain Start(out InsertCheinDim icd)
        {
            path = Path.Combine(Models.Copy("InsertCheinDim.SLDDRW"), "InsertCheinDim.SLDDRW");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            icd = new InsertCheinDim(app, "icon.bmp");
            icd.CommandFinished += (s, e) => finished = true;
            Assert.True(icd.Run());
            return (FrmMain)Dialogs.Field(icd, "menu");
        }

        /// <summary>画面で選ぶように、選択位置を付けてひとつずつ選び直す</summary>
        private void Pick(string type, string name, double x, double y)
        {
            ((ModelDoc2)app.ActiveDoc).Extension.SelectByID2(name, type, x, y, 0, false, 0, null, 0);
        }

        /// <summary>保存した図面の寸法(名前:向き:値)</summary>
        private string[] Dims()
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("dimension")
                .Select(d => (string)d.Attribute("name") + ":" + (string)d.Attribute("kind") + ":" + (string)d.Attribute("value")).ToArray();
        }

        [Fact]
        public void 順に選んだ点とエッジの間に選んだ向きの寸法を続けて作り閉じるとペーンが消える()
        {
            FrmMain f = Start(out InsertCheinDim icd);
            Pick("SKETCHPOINT", "Point1", 0, 0);
            Pick("SKETCHPOINT", "Point2", 0.02, 0.005);
            Pick("EDGE", "Edge1", 0.05, 0.01);
            Dialogs.Find<RadioButton>(f, "rdoVertical").Checked = true;
            Pick("SKETCHPOINT", "Point2", 0.02, 0.005);
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            Assert.Null(Dialogs.Field(f, "_taskPanelObject"));
            icd.Dispose();
            Assert.Equal(new[] { "RD1:horizontal:20", "RD2:horizontal:30", "RD3:vertical:10" }, Dims());
        }

        [Fact]
        public void 点やエッジでないものを選んでも寸法は作らず続きはひとつ前の点から()
        {
            FrmMain f = Start(out InsertCheinDim icd);
            Pick("SKETCHPOINT", "Point1", 0, 0);
            Pick("DRAWINGVIEW", "Drawing View1", 0, 0);
            Pick("SKETCHPOINT", "Point2", 0.02, 0.005);
            f.Close();
            Assert.Equal(new[] { "RD1:horizontal:20" }, Dims());
        }
    }
}
