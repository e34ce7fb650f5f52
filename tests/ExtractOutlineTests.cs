using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.ExtractOutline;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;
using View = SolidWorks.Interop.sldworks.View;

namespace Tests
{
    /// <summary>015 図面連続線/外形線抽出</summary>
    public class ExtractOutlineTests
    {
        /// <summary>図面を写して開く。y1 は分岐の点から上へ伸びるエッジの始点の Y(ファイルに書く文字列)</summary>
        private static string Open(out SldWorks app, out DrawingDoc draw, string y1 = "0")
        {
            string path = Path.Combine(Models.Copy("ExtractOutline.SLDDRW"), "ExtractOutline.SLDDRW");
            File.WriteAllText(path, File.ReadAllText(path).Replace("<edge x1=\"0.1\" y1=\"0\" x2=\"0.1\"", "<edge x1=\"0.1\" y1=\"" + y1 + "\" x2=\"0.1\""));
            app = new SldWorks();
            int err = 0, warn = 0;
            draw = (DrawingDoc)app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            return path;
        }

        /// <summary>アドインと同じく ExtractOutline を起動し、開いたダイアログで act を行って閉じる</summary>
        private static bool Start(SldWorks app, System.Action<ExtractOutlineDialog> act, out bool finished)
        {
            var eo = new ExtractOutline(app);
            bool done = false;
            eo.CommandFinished += (s, e) => done = true;
            bool run = eo.Run();
            if (run)
            {
                var dlg = Application.OpenForms.OfType<ExtractOutlineDialog>().Single();
                act(dlg);
                dlg.Close();
            }
            eo.Dispose();
            finished = done;
            return run;
        }

        private static T Open<T>(Form owner, string button) where T : Form
        {
            Dialogs.Find<Button>(owner, button).PerformClick();
            return Application.OpenForms.OfType<T>().Single();
        }

        private static View ViewNamed(DrawingDoc draw, string name)
        {
            for (var v = (View)draw.GetFirstView(); v != null; v = (View)v.GetNextView())
            {
                if (v.Name == name) return v;
            }
            return null;
        }

        private static Entity[] Entities(DrawingDoc draw)
        {
            View v = ViewNamed(draw, "Drawing View2");
            return ((object[])v.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Edge))
                .Concat((object[])v.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_SilhouetteEdge)).Cast<Entity>().ToArray();
        }

        /// <summary>始点エッジ選択ウィンドウで edges を選んで [完了] を押す</summary>
        private static void Pick(ExtractOutlineDialog dlg, params Entity[] edges)
        {
            var sel = Open<frmSelStartEdge>(dlg, "btnSelStartEdge");
            for (int i = 0; i < edges.Length; i++)
            {
                edges[i].Select(i > 0);
            }
            Dialogs.Find<Button>(sel, "btnComplete").PerformClick();
            if (!sel.IsDisposed) sel.Close();
        }

        /// <summary>保存した図面で、指定のビューのスケッチ(null なら図面全体)の線を "x1,y1-x2,y2@画層" で返す</summary>
        private static string[] Lines(DrawingDoc draw, string path, string view)
        {
            int err = 0, warn = 0;
            draw.Save3(1, ref err, ref warn);
            XElement root = Models.Read(path);
            XElement owner = view == null ? root : root.Descendants("view").First(v => (string)v.Attribute("name") == view);
            return owner.Descendants("line").Select(l => string.Format("{0:0.###},{1:0.###}-{2:0.###},{3:0.###}@{4}",
                (double)l.Attribute("x1"), (double)l.Attribute("y1"), (double)l.Attribute("x2"), (double)l.Attribute("y2"), (string)l.Attribute("layer")))
                .OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void 連続線は始点エッジから分岐の手前までを画層の線にする()
        {
            string path = Open(out SldWorks app, out DrawingDoc draw);
            Entity[] e = Entities(draw);
            using (var d = new Dialogs())
            {
                bool run = Start(app, dlg =>
                {
                    Pick(dlg, e[2]);
                    Assert.Equal("選択済み", dlg.txtStartEdge.Text);
                    Dialogs.Find<Button>(dlg, "btnExecute").PerformClick();
                }, out bool finished);
                Assert.True(run);
                Assert.True(finished);
                Assert.True(d.Saw("2 本の連続線を作成しました。"));
            }
            Assert.Equal(new[] { "0.1,0-0.1,0.1@外形線抽出", "0.1,0.1-0.2,0.1@外形線抽出" }, Lines(draw, path, "Drawing View2"));
        }

        /// <summary>指数で書かれるごく小さな座標(1.2345678912345E-12)の端点も 0 と同じ点になる</summary>
        [Theory]
        [InlineData("0")]
        [InlineData("1.2345678912345E-12")]
        public void 方向指定は2本目のエッジの側へ分岐を越えてたどる(string y1)
        {
            string path = Open(out SldWorks app, out DrawingDoc draw, y1);
            Entity[] e = Entities(draw);
            using (var d = new Dialogs())
            {
                Start(app, dlg =>
                {
                    Dialogs.Find<RadioButton>(dlg, "rdoDirection").Checked = true;
                    Pick(dlg, e[0], e[2]);
                    Dialogs.Find<Button>(dlg, "btnExecute").PerformClick();
                }, out _);
                Assert.False(d.Saw("選択した2本のエッジは端点を共有していません。"));
            }
            Assert.Equal(new[] { "0,0-0.1,0@外形線抽出", "0.1,0-0.1,0.1@外形線抽出", "0.1,0.1-0.2,0.1@外形線抽出" }, Lines(draw, path, "Drawing View2"));
        }

        [Fact]
        public void 端点を共有しない2本や未選択の始点は拒まれる()
        {
            string path = Open(out SldWorks app, out DrawingDoc draw);
            Entity[] e = Entities(draw);
            using (var d = new Dialogs())
            {
                Start(app, dlg =>
                {
                    Dialogs.Find<Button>(dlg, "btnExecute").PerformClick();
                    Dialogs.Find<RadioButton>(dlg, "rdoDirection").Checked = true;
                    Pick(dlg, e[0], e[3]);
                    Assert.Equal("", dlg.txtStartEdge.Text);
                }, out _);
                Assert.True(d.Saw("始点のエッジを選択してください。"));
                Assert.True(d.Saw("選択した2本のエッジは端点を共有していません。"));
            }
            Assert.Empty(Lines(draw, path, "Drawing View2"));
        }

        [Fact]
        public void 図面でなければ拒まれ終了を知らせる()
        {
            var app = new SldWorks();
            using (var d = new Dialogs())
            {
                Assert.False(Start(app, null, out bool finished));
                Assert.True(finished);
                Assert.True(d.Saw("図面ドキュメントを開いてから実行してください。"));
            }
        }

        [Fact]
        public void 外形線は図面で選んだビューの外周だけを尺度と位置を合わせて描く()
        {
            string path = Open(out SldWorks app, out DrawingDoc draw);
            var edge = (Entity)((object[])ViewNamed(draw, "Drawing View1").GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Edge))[0];
            using (var d = new Dialogs())
            {
                Start(app, dlg =>
                {
                    var f = Open<frmOutline>(dlg, "btnOutline");
                    var list = Dialogs.Find<ListBox>(f, "lstViews");
                    Assert.Equal(new[] { "Drawing View1", "Drawing View2" }, list.Items.Cast<object>().Select(o => o.ToString()));
                    edge.Select(false);
                    Assert.Equal(0, list.SelectedIndex);
                    Dialogs.Find<Button>(f, "btnPreview").PerformClick();
                    Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                    f.Close();
                }, out _);
            }
            // 仕切り線と内側の穴は含まず、下辺と上辺は仕切りとの交点で分かれる。尺度 0.5/0.5、位置 (0.1, 0.1)/0.5
            Assert.Equal(new[] { "0.2,0.2-0.3,0.2@外形線抽出", "0.2,0.3-0.2,0.2@外形線抽出", "0.2,0.3-0.3,0.3@外形線抽出",
                "0.3,0.2-0.4,0.2@外形線抽出", "0.4,0.2-0.4,0.3@外形線抽出", "0.4,0.3-0.3,0.3@外形線抽出" }, Lines(draw, path, null));
            XElement root = Models.Read(path);
            Assert.Equal("3", (string)root.Descendants("view").First().Attribute("displayMode"));
            Assert.Equal("外形線抽出", (string)root.Element("layer").Attribute("name"));
        }

        [Fact]
        public void 外形線を開き直して再び実行しても既存の画層に線を描く()
        {
            string path = Open(out SldWorks app, out DrawingDoc draw);
            using (var d = new Dialogs())
            {
                Start(app, dlg =>
                {
                    // 2回目は画層「外形線抽出」がすでにある
                    for (int i = 0; i < 2; i++)
                    {
                        var f = Open<frmOutline>(dlg, "btnOutline");
                        Dialogs.Find<ListBox>(f, "lstViews").SelectedIndex = 0;
                        Dialogs.Find<Button>(f, "btnPreview").PerformClick();
                        Dialogs.Find<Button>(f, "btnExecute").PerformClick();
                        f.Close();
                    }
                }, out _);
            }
            // 外周の6本が2回ずつ描かれる
            var lines = Lines(draw, path, null).GroupBy(s => s).ToArray();
            Assert.Equal(6, lines.Length);
            Assert.All(lines, g => Assert.Equal(2, g.Count()));
        }

        [Fact]
        public void 設定はOKで保たれキャンセルでは変わらない()
        {
            Open(out SldWorks app, out DrawingDoc draw);
            decimal kept = 0;
            bool stretch = false;
            using (var d = new Dialogs())
            {
                d.Form<frmOutlineConfig>(c => { c.cbxStretch.Checked = true; c.nudStretch.Value = 0.01m; c.DialogResult = DialogResult.OK; });
                d.Form<frmOutlineConfig>(c => { c.nudMerge.Value = 0.5m; c.DialogResult = DialogResult.Cancel; });
                d.Form<frmOutlineConfig>(c => { stretch = c.cbxStretch.Checked; kept = c.nudStretch.Value + c.nudMerge.Value; c.DialogResult = DialogResult.Cancel; });
                Start(app, dlg =>
                {
                    var f = Open<frmOutline>(dlg, "btnOutline");
                    for (int i = 0; i < 3; i++) Dialogs.Find<Button>(f, "btnConfig").PerformClick();
                    f.Close();
                }, out _);
            }
            Assert.True(stretch);
            Assert.Equal(0.01m, kept);
        }

        [Fact]
        public void 交点と曲がる角度()
        {
            Assert.Equal("1,1", LocalCommon.GetCrossPoint(new PolyLine(0, 0, 2, 2), new PolyLine(0, 2, 2, 0)).Token);
            // 既定では両方とも線分として扱い、延長上の交点は取らない
            Assert.Null(LocalCommon.GetCrossPoint(new PolyLine(0, 0, 1, 1), new PolyLine(3, 0, 2, 1)));
            // 反転した現在線から反時計回りに測る: 直進 180、右折 90、左折 270
            var up = new PolyLine(0, 0, 0, 1);
            Assert.Equal(180, LocalCommon.GetAngle(up, new PolyLine(0, 1, 0, 2)), 6);
            Assert.Equal(90, LocalCommon.GetAngle(up, new PolyLine(0, 1, 1, 1)), 6);
            Assert.Equal(270, LocalCommon.GetAngle(up, new PolyLine(0, 1, -1, 1)), 6);
        }

        [Fact]
        public void 内側で交差する線は分割され外周は一巡して閉じる()
        {
            var runner = new OutlineRunner { SplitCrossPoint = true, PointReduction = true, DualLoop = true };
            runner.LineBasic.SetData(new double[] {
                0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 4, 0, 0, 4, 4, 0, 0, 4, 0, 0, 0, 0,
                0, 0, 0, 0, 0, 0, 0, 0, 2, 1, 1, 0, 3, 3, 0,
                0, 0, 0, 0, 0, 0, 0, 0, 2, 1, 3, 0, 3, 1, 0 }, 3);
            Assert.True(runner.Analyze());
            // X 字の2本は交点 (2, 2) で4本に分かれる
            Assert.Equal(8, runner.LineWork.LstData.Count);
            var outline = runner.LineOutline.LstData;
            Assert.Equal(new[] { "0,0|0,4", "0,4|4,4", "4,0|4,4", "0,0|4,0" }.OrderBy(t => t), outline.Select(l => l.Token).OrderBy(t => t));
            // 閉じた一巡: どの端点もちょうど2本の線が共有する
            Assert.All(outline.SelectMany(l => new[] { l.ST.Token, l.EN.Token }).GroupBy(t => t), g => Assert.Equal(2, g.Count()));
        }
    }
}
