using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.SketchInvoluteCurve;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>066 インボリュート曲線作成</summary>
    public class SketchInvoluteCurveTests
    {
        /// <summary>部品を開き(sketch を編集中にして)アドインと同じく起動し、入力して作成し閉じる。保存したスプラインの点列(mm)を返す</summary>
        private static double[][] Create(string sketch, string radius, string start, string end, string count)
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
            var sic = new SketchInvoluteCurve(app);
            bool finished = false;
            sic.CommandFinished += (s, e) => finished = true;
            sic.Run();
            FrmSketchInvoluteCurve f = Application.OpenForms.OfType<FrmSketchInvoluteCurve>().Single();
            Dialogs.Find<TextBox>(f, "txtRadius").Text = radius;
            Dialogs.Find<TextBox>(f, "txtStartAngle").Text = start;
            Dialogs.Find<TextBox>(f, "txtEndAngle").Text = end;
            Dialogs.Find<TextBox>(f, "txtCount").Text = count;
            Dialogs.Find<Button>(f, "btnCreate").PerformClick();
            Dialogs.Find<Button>(f, "btnClose").PerformClick();
            Assert.True(finished);
            sic.Dispose();
            doc.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("spline").Where(s => s.Attribute("points") != null)
                .Select(s => ((string)s.Attribute("points")).Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture) * 1000).ToArray()).ToArray();
        }

        [Fact]
        public void 編集中のスケッチに基礎円のインボリュート曲線をスプラインで作る()
        {
            // 基礎円半径 10: 展開角 t の点は 10(cos t + t sin t, sin t - t cos t)
            double[][] splines = Create("Sketch1", "10", "0", "90", "3");
            double[] expected = { 10, 0, 0, 12.62467, 1.51746, 0, 5 * Math.PI, 10, 0 };
            Assert.Single(splines);
            Assert.Equal(expected.Length, splines[0].Length);
            for (int i = 0; i < expected.Length; i++) Assert.Equal(expected[i], splines[0][i], 3);
        }

        [Fact]
        public void スケッチを編集していなければ作らず知らせる()
        {
            using (var d = new Dialogs())
            {
                Assert.Empty(Create(null, "10", "0", "90", "3"));
                Assert.Equal(new[] { "インボリュート曲線作成|スケッチを編集中に実行してください。" }, d.Messages);
            }
        }
    }
}
