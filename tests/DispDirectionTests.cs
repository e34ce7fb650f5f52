using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DispDirection;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>011 表示方向アイコン</summary>
    public class DispDirectionTests
    {
        private static string Open(string name, out SldWorks app)
        {
            string path = Path.Combine(Models.Copy(name), name);
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            return path;
        }

        /// <summary>アドインと同じく DispDirection を起動し、表示されたパレットを返す</summary>
        private static FrmDispDirection Start(SldWorks app, Action finished)
        {
            var ddt = new DispDirection(app);
            ddt.CommandFinished += (s, e) => { finished(); ddt.Dispose(); };
            Assert.True(ddt.Run());
            return Application.OpenForms.OfType<FrmDispDirection>().Single();
        }

        /// <summary>マーカーを押す(コントロールの Click と同じ経路)</summary>
        private static void Click(Form f, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Dialogs.Find<PictureBox>(f, name), new object[] { EventArgs.Empty });
        }

        /// <summary>保存したモデルファイルから、見る人の側を向くモデルの方向(ビュー行列の3行目)</summary>
        private static double[] Toward(SldWorks app, string path)
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            double[] m = ((string)Models.Read(path).Element("view").Attribute("orientation"))
                .Split(' ').Select(double.Parse).ToArray();
            return new[] { m[6], m[7], m[8] };
        }

        private static void Near(double[] expected, double[] actual)
        {
            for (int i = 0; i < 3; i++) Assert.Equal(expected[i], actual[i], 4);
        }

        [Fact]
        public void マーカーを押すとその方向から見るビューになり閉じるとコマンドが終わる()
        {
            string path = Open("DispDirection.SLDPRT", out SldWorks app);
            bool finished = false;
            FrmDispDirection f = Start(app, () => finished = true);

            // 上面から見ていたビューも、正面を基準に向きが決まる
            Click(f, "pbxLeftFrontCenter");
            Near(new[] { 0.0, 0, 1 }, Toward(app, path));
            Click(f, "pbxVerticalLeftInterval");
            Near(new[] { -Math.Sqrt(0.5), 0, Math.Sqrt(0.5) }, Toward(app, path));
            // 既定は等角: 左上手前の角から
            double k = 1 / Math.Sqrt(3);
            Click(f, "pbxYaneLeft");
            Near(new[] { -k, k, k }, Toward(app, path));
            // 45°にすると底面側の角は 45°下から
            Dialogs.Find<ComboBox>(f, "cmbAngleChange").SelectedIndex = 1;
            Click(f, "pbxSokoLeft");
            Near(new[] { -0.5, -Math.Sqrt(0.5), 0.5 }, Toward(app, path));

            Assert.False(finished);
            f.Close();
            Assert.True(finished);
        }

        [Fact]
        public void アセンブリを閉じるとパレットも閉じる()
        {
            string path = Open("DispDirection.SLDASM", out SldWorks app);
            bool finished = false;
            FrmDispDirection f = Start(app, () => finished = true);
            Click(f, "pbxRightFrontCenter");
            Near(new[] { 1.0, 0, 0 }, Toward(app, path));

            app.CloseDoc(path);
            Assert.True(finished);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void 図面では開かない()
        {
            Open("Drawing.SLDDRW", out SldWorks app);
            using (var d = new Dialogs())
            {
                Assert.False(new DispDirection(app).Run());
                Assert.True(d.Saw("部品またはアセンブリ"));
            }
            Assert.Empty(Application.OpenForms.OfType<FrmDispDirection>());
        }
    }
}
