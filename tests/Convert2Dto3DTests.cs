using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.Convert2Dto3D;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using Xunit;

namespace Tests
{
    /// <summary>009 図面ソリッド化</summary>
    public class Convert2Dto3DTests : IDisposable
    {
        private SldWorks app;
        private PartDoc part;
        private DrawingDoc draw;
        private string partPath;
        private ConvertMenu menu;
        private bool finished;
        private readonly Dialogs d = new Dialogs();

        /// <summary>図面(と部品)を開き、アドインと同じく Convert2Dto3D を起動する。変換先は新規部品か登録済みの部品</summary>
        private void Start(bool newPart = false)
        {
            string dir = Models.Copy("Convert2Dto3D.SLDDRW", "Convert2Dto3D.SLDPRT");
            partPath = Path.Combine(dir, "Convert2Dto3D.SLDPRT");
            app = new SldWorks();
            int err = 0, warn = 0;
            part = (PartDoc)app.OpenDoc6(partPath, 1, 0, "", ref err, ref warn);
            draw = (DrawingDoc)app.OpenDoc6(Path.Combine(dir, "Convert2Dto3D.SLDDRW"), 3, 0, "", ref err, ref warn);
            var cnv = new Convert2Dto3D(app);
            cnv.CommandFinished += (s, e) => finished = true;
            d.Form<SelectPartDoc>(f => Click(f, newPart ? "btnNew" : "btnOpen"));
            if (!newPart) d.File(partPath);
            Assert.True(cnv.Run());
            menu = (ConvertMenu)Dialogs.Field(cnv, "menu");
            part = (PartDoc)Dialogs.Field(menu, "swPart");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == typeof(ConvertMenu).Namespace).Reverse().ToArray())
            {
                f.Close();
            }
            d.Dispose();
        }

        private static void Click(Control f, string name)
        {
            Dialogs.Find<Button>(f, name).PerformClick();
        }

        /// <summary>利用者が文書の中で選ぶ(種類は要素名。名前は "名前" または "名前@親の名前")</summary>
        private static void Pick(ModelDoc2 doc, string type, string name)
        {
            doc.Extension.SelectByID2(name, type, 0, 0, 0, false, 0, null, 0);
        }

        private static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>スケッチを始め、基準点(図面の Point1 と部品の原点)を選び、図面の線を順に写す</summary>
        private void Sketching(params string[] segments)
        {
            Dialogs.Find<CheckBox>(menu, "chkSketching").Checked = true;
            Pick(draw, "POINT", "Point1");
            Pick(part, "POINT", "Point1@Origin");
            foreach (string s in segments) Pick(draw, s.TrimEnd('1', '2', '3', '4', '5').ToUpperInvariant(), s);
        }

        private XElement Saved()
        {
            int err = 0, warn = 0;
            part.Save3(1, ref err, ref warn);
            return Models.Read(partPath);
        }

        private static XElement Feat(XElement m, string name)
        {
            return m.Descendants("feature").Single(e => (string)e.Attribute("name") == name);
        }

        private static double[] Xy(object point)
        {
            var p = (SketchPoint)point;
            return new[] { Math.Round(p.X, 6), Math.Round(p.Y, 6) };
        }

        [Fact]
        public void 図面の輪郭を部品へ写して押し出し結合しフォルダーにまとめる()
        {
            Start();
            // Line1 を選び直すと写しが消え、もう一度選ぶと写る
            Sketching("Line1", "Line2", "Line3", "Line1", "Line1", "Line4");
            Click(menu, "btnAdd");
            InputDepth depth = Shown<InputDepth>();
            Pick(draw, "LINE", "Line2");
            Assert.Equal("20.0000", Dialogs.Find<TextBox>(depth, "txtDepth").Text);
            double v = 0.04;
            ((SwManipulatorHandler2)Dialogs.Field(depth, "ManipHndl")).OnDoubleValueChanged(null, 0, ref v);
            Dialogs.Find<CheckBox>(depth, "chkReverse").Checked = true;
            Click(depth, "btnOK");
            Click(menu, "btnComplete");
            Assert.True(finished);

            XElement m = Saved();
            XElement ext = Feat(m, "Boss-Extrude1");
            Assert.Equal("0.04", (string)ext.Attribute("depth"));
            Assert.Equal("true", (string)ext.Attribute("reverse"));
            XElement sk = ext.Element("feature");
            Assert.Equal(new[] { "0,0-0.04,0", "0.04,0-0.04,0.02", "0.04,0.02-0,0.02", "0,0.02-0,0" }.OrderBy(s => s),
                sk.Elements("line").Select(l => string.Join(",", "x1 y1".Split(' ').Select(a => l.Attribute(a).Value)) + "-"
                    + string.Join(",", "x2 y2".Split(' ').Select(a => l.Attribute(a).Value))).OrderBy(s => s));
            Assert.Equal(new[] { "20", "20", "40", "40" }, sk.Descendants("dimension").Select(e => e.Attribute("value").Value).OrderBy(s => s));
            Assert.Equal("add", (string)Feat(m, "Combine1").Attribute("operation"));
            Assert.Equal("Sketch1|Boss-Extrude1|Combine1", (string)Feat(m, "図面ソリッド化").Attribute("contains"));
        }

        [Fact]
        public void 新規部品に写して直線の回りに回転する()
        {
            Start(newPart: true);
            Assert.Equal("Part1", ((ModelDoc2)part).GetTitle());
            Dialogs.Find<RadioButton>(menu, "rdoMakeRevolve").Checked = true;
            Sketching("Line1", "Line2", "Line3", "Line4");
            Click(menu, "btnAdd");
            InputAxis axis = Shown<InputAxis>();
            // 写した縦の線(Line4)を部品で選ぶ
            var sk = (Sketch)((Feature)((object[])part.FeatureManager.GetFeatures(true)).Last()).GetSpecificFeature2();
            ((SketchSegment)((object[])sk.GetSketchSegments())[3]).Select4(false, null);
            Assert.Equal("スケッチ", Dialogs.Find<TextBox>(axis, "txtAxis").Text);
            // 部品のウィンドウで選んだので部品がアクティブ
            app.ActivateDoc(((ModelDoc2)part).GetTitle());
            Click(axis, "btnOK");
            Feature rev = ((object[])part.FeatureManager.GetFeatures(true)).Cast<Feature>().Single(f => f.GetTypeName() == "Revolution");
            Assert.Equal("Sketch1", ((Feature)rev.GetFirstSubFeature()).Name);
        }

        [Fact]
        public void オフセット平面と角度平面を追加する()
        {
            Start();
            Click(menu, "btnAddPlane");
            InputPlane pln = Shown<InputPlane>();
            pln.ActiveControl = Dialogs.Find<TextBox>(pln, "txtPlane");
            Pick(part, "PLANE", "Front Plane");
            Dialogs.Find<TextBox>(pln, "txtDistance").Text = "-25";
            Click(pln, "btnOK");

            Click(menu, "btnAddPlane");
            pln = Shown<InputPlane>();
            pln.ActiveControl = Dialogs.Find<TextBox>(pln, "txtPlane");
            Pick(part, "PLANE", "Front Plane");
            Dialogs.Find<RadioButton>(pln, "rdoAngle").Checked = true;
            pln.ActiveControl = Dialogs.Find<TextBox>(pln, "txtAngle");
            Pick(part, "AXIS", "Axis1");
            Dialogs.Find<TextBox>(pln, "txtAngle").Text = "30";
            Click(pln, "btnOK");
            // 一覧に平面の名前が出る
            Assert.Equal(new[] { "Front Plane", "Top Plane", "Right Plane", "Plane1", "Plane2", "Plane3" }, Dialogs.Find<DataGridView>(menu, "dgvPlane").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
            Click(menu, "btnComplete");

            XElement m = Saved();
            XElement off = Feat(m, "Plane2"), ang = Feat(m, "Plane3");
            Assert.Equal("distance|0.025|true|Front Plane|0 0 -0.025|true", string.Join("|", new[] { "definition", "distance", "reverse", "refs", "origin", "hidden" }.Select(a => (string)off.Attribute(a))));
            Assert.Equal("Front Plane|Axis1", (string)ang.Attribute("refs"));
            Assert.Equal(new[] { 0.5, 0, 0.866025 }, ((string)ang.Attribute("normal")).Split(' ').Select(s => Math.Round(double.Parse(s), 6)));
            Assert.Equal("Plane2|Plane3", (string)Feat(m, "図面ソリッド化").Attribute("contains"));
        }

        [Fact]
        public void 平面の距離を図面の2点で測って編集する()
        {
            Start();
            var grid = Dialogs.Find<DataGridView>(menu, "dgvPlane");
            grid.CurrentCell = grid.Rows[3].Cells[0];
            typeof(ConvertMenu).GetMethod("dgvPlane_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(menu, new object[] { grid, new DataGridViewCellEventArgs(0, 3) });
            Click(menu, "btnEditPlane");
            EditPlane ep = Shown<EditPlane>();
            TextBox dist = Dialogs.Find<TextBox>(ep, "txtDistance");
            Assert.Equal("10.0000", dist.Text);
            Assert.Equal("Front Plane", Dialogs.Find<TextBox>(ep, "txtPlane").Text);
            Pick(draw, "POINT", "Point1");
            Pick(draw, "POINT", "Point2");
            Assert.Equal("40.0000", dist.Text);
            ep.ActiveControl = dist;
            Click(ep, "btnOK");

            XElement p = Feat(Saved(), "Plane1");
            Assert.Equal("0.04", (string)p.Attribute("distance"));
            Assert.Equal("0 0 0.04", (string)p.Attribute("origin"));
        }

        [Fact]
        public void 元に戻すとソリッドと結合が消えスケッチを編集に戻す()
        {
            Start();
            Sketching("Line1", "Line2", "Line3", "Line4");
            Click(menu, "btnAdd");
            Click(Shown<InputDepth>(), "btnOK");
            Click(menu, "btnReSolid");
            Assert.Equal("Sketch1", ((Feature)((ModelDoc2)part).GetActiveSketch2()).Name);
            Assert.True(Dialogs.Find<Panel>(menu, "pnlThreeDimension").Enabled);

            XElement m = Saved();
            Assert.Equal(new[] { "Sketch1" }, m.Elements("feature").Skip(7).Select(e => (string)e.Attribute("name")));
        }

        [Fact]
        public void 水平の基準線に合わせて写した線を回しトライアドで反転する()
        {
            Start();
            Dialogs.Find<CheckBox>(menu, "chkSuihei").Checked = true;
            Sketching();
            var status = (ToolStripStatusLabel)Dialogs.Field(menu, "tslMessage");
            Assert.Equal("水平の基準となる線を図面で選択してください。", status.Text);
            Pick(draw, "LINE", "Line5");
            Pick(draw, "LINE", "Line1");
            var triad = (TriadManipulator)Dialogs.Field(menu, "swTriadManipulator");
            double x0 = ((double[])triad.XAxis.ArrayData)[0];
            ((ManipulatorHandler2)Dialogs.Field(menu, "manipulatorHandle")).OnHandleSelected(null, 0);
            Assert.Equal(-x0, ((double[])triad.XAxis.ArrayData)[0], 9);
            Pick(draw, "LINE", "Line2");

            var segs = ((object[])((Sketch)((ModelDoc2)part).GetActiveSketch2()).GetSketchSegments()).Cast<SketchLine>().ToArray();
            // 30° の基準線が X 軸に来るよう -30° 回し、反転後は さらに 180° 回す
            Assert.Equal(new[] { 0.034641, -0.02 }, Xy(segs[0].GetEndPoint2()));
            Assert.Equal(new[] { -0.034641, 0.02 }, Xy(segs[1].GetStartPoint2()));
            Assert.Equal(new[] { -0.044641, 0.002679 }, Xy(segs[1].GetEndPoint2()));
        }

        [Fact]
        public void 楕円と放物線を写しスプラインは断る_図面を閉じると終わる()
        {
            Start();
            Sketching("Ellipse1", "Parabola1", "Spline1");
            Assert.True(d.Saw("スプラインは変換できません。"));
            var segs = (object[])((Sketch)((ModelDoc2)part).GetActiveSketch2()).GetSketchSegments();
            Assert.Equal(2, segs.Length);
            Assert.Equal(new[] { 0.2, 0 }, Xy(((SketchEllipse)segs[0]).GetCenterPoint2()));
            Assert.Equal(new[] { 0.22, 0 }, Xy(((SketchEllipse)segs[0]).GetEndPoint2()));
            Assert.Equal(new[] { 0, 0.2 }, Xy(((SketchParabola)segs[1]).GetApexPoint2()));
            app.CloseDoc(((ModelDoc2)draw).GetTitle());
            Assert.True(finished);
        }

        [Fact]
        public void 開いた輪郭は選び直せて深さの桁数を確かめる()
        {
            Start();
            Sketching("Line1", "Line2", "Line3");
            Click(menu, "btnAdd");
            Assert.True(d.Saw("線を選択し直しますか"));
            Pick(draw, "LINE", "Line4");
            Click(menu, "btnAdd");
            InputDepth depth = Shown<InputDepth>();
            Dialogs.Find<TextBox>(depth, "txtDepth").Text = "12.34567";
            Click(depth, "btnOK");
            Assert.True(d.Saw("深さは小数点以下4桁までで入力してください。"));
            Assert.True(depth.Visible);
        }

        [Fact]
        public void 図面でなければ始めない()
        {
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(Models.Copy("Convert2Dto3D.SLDPRT"), "Convert2Dto3D.SLDPRT"), 1, 0, "", ref err, ref warn);
            var cnv = new Convert2Dto3D(app);
            cnv.CommandFinished += (s, e) => finished = true;
            Assert.False(cnv.Run());
            Assert.True(d.Saw("図面ドキュメントを開いてから実行してください。"));
            Assert.True(finished);
        }
    }
}
