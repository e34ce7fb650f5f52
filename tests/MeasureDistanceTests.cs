using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.MeasureDistance;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>063 二点間距離測定</summary>
    public class MeasureDistanceTests
    {
        /// <summary>部品を開いてアドインと同じく起動し、(種類, 名前)... を追加で選んで、表示(距離 X Y Z)を返してから閉じる</summary>
        private static string[] Measure(params string[] typeNames)
        {
            string path = Path.Combine(Models.Copy("MeasureDistance.SLDPRT"), "MeasureDistance.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            ModelDoc2 doc = app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            var medi = new MeasureDistance(app, "icon.bmp");
            bool finished = false;
            medi.CommandFinished += (s, e) => finished = true;
            Assert.True(medi.Run());
            FrmMain f = (FrmMain)Dialogs.Field(medi, "menu");
            for (int i = 0; i < typeNames.Length; i += 2)
            {
                doc.Extension.SelectByID2(typeNames[i + 1], typeNames[i], 0, 0, 0, i > 0, 0, null, 0);
            }
            string[] shown = new[] { "lblDistance", "lblX", "lblY", "lblZ" }.Select(n => Dialogs.Find<Label>(f, n).Text).ToArray();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            return shown;
        }

        [Fact]
        public void 頂点とスケッチ点の距離とXYZ成分をモデル座標で表示する()
        {
            Assert.Equal(new[] { "50.99", "30", "40", "10" }, Measure("VERTEX", "Vertex1", "SKETCHPOINT", "Point1"));
        }

        [Fact]
        public void 点がひとつだけなら表示しない()
        {
            Assert.Equal(new[] { "-", "-", "-", "-" }, Measure("VERTEX", "Vertex1", "SKETCH", "Sketch1"));
        }
    }
}
