using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.Sketch3DPoint;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>037 3Dスケッチ点作成</summary>
    public class Sketch3DPointTests
    {
        /// <summary>部品を開き、3D スケッチを編集中にして(sketch3D)、アドインと同じく Sketch3DPoint を起動する</summary>
        private static (FrmMain f, Dialogs d, Func<bool> finished, string path) Start(bool sketch3D = true)
        {
            string path = Path.Combine(Models.Copy("Sketch3DPoint.SLDPRT"), "Sketch3DPoint.SLDPRT");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            if (sketch3D) ((ModelDoc2)app.ActiveDoc).Insert3DSketch2(true);
            var sp = new Sketch3DPoint(app);
            bool finished = false;
            sp.CommandFinished += (s, e) => finished = true;
            var d = new Dialogs();
            Assert.True(sp.Run());
            return ((FrmMain)Dialogs.Field(sp, "FMain"), d, () => finished, path);
        }

        private static void Rows(FrmMain f, params string[] rows)
        {
            var grid = Dialogs.Find<DataGridView>(f, "grd");
            foreach (string r in rows) grid.Rows.Add(r.Split(','));
        }

        private static string[] Shown(FrmMain f)
        {
            var grid = Dialogs.Find<DataGridView>(f, "grd");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value))).ToArray();
        }

        private static void Click(FrmMain f, string button)
        {
            Dialogs.Find<Button>(f, button).PerformClick();
        }

        /// <summary>モデルを保存し、その 3D スケッチの要素 name ごとに属性 attrs の値(mm、空白区切り)を返す</summary>
        private static string[] Saved(FrmMain f, string path, string name, string attrs)
        {
            int err = 0, warn = 0;
            ((ModelDoc2)((SldWorks)Dialogs.Field(f, "swApp")).ActiveDoc).Save3(1, ref err, ref warn);
            XElement sk = Models.Read(path).Elements("feature").Single(e => (string)e.Attribute("type") == "3DProfileFeature");
            return sk.Elements(name).Select(e => string.Join(" ", attrs.Split(' ').SelectMany(a => ((string)e.Attribute(a)).Split(' '))
                .Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture) * 1000, 4).ToString(CultureInfo.InvariantCulture)))).ToArray();
        }

        [Fact]
        public void 直線で結び中間点にフィレットを付け閉じるとコマンドが終わる()
        {
            var r = Start();
            Rows(r.f, "0,0,0", "10,0,0", "10,0,10");
            Dialogs.Find<RadioButton>(r.f, "rdoLine").Checked = true;
            Dialogs.Find<CheckBox>(r.f, "chkFillet").Checked = true;
            Dialogs.Find<TextBox>(r.f, "txtFillet").Text = "2";
            Click(r.f, "btnFillet");
            Click(r.f, "btnDrawPoint");
            Assert.Equal(new[] { "0 0 0 8 0 0", "10 0 2 10 0 10" }, Saved(r.f, r.path, "line", "x1 y1 z1 x2 y2 z2"));
            Assert.Equal(new[] { "8 0 2 8 0 0 10 0 2" }, Saved(r.f, r.path, "arc", "xc yc zc x1 y1 z1 x2 y2 z2"));
            r.f.Close();
            r.d.Dispose();
            Assert.True(r.finished());
        }

        [Fact]
        public void スプラインで結ぶ()
        {
            var r = Start();
            Rows(r.f, "0,0,0", "10,5,0", "20,0,5");
            Dialogs.Find<RadioButton>(r.f, "rdoSpline").Checked = true;
            Click(r.f, "btnDrawPoint");
            Assert.Equal(new[] { "0 0 0 10 5 0 20 0 5" }, Saved(r.f, r.path, "spline", "points"));
            r.f.Close();
            r.d.Dispose();
        }
        [Fact]
        public void 極座標の点を基準座標系に作りリスト化で読み直す()
        {
            var r = Start();
            Dialogs.Find<RadioButton>(r.f, "rdoPolar").Checked = true;
            Dialogs.Find<ComboBox>(r.f, "cmbBase").SelectedItem = "Coordinate System1";
            Rows(r.f, "10,90,90", "0,-,-");
            Click(r.f, "btnDrawPoint");
            // 座標系の X 軸はモデルの Y 軸、Y 軸はモデルの -X 軸、原点は (100, 0, 0) mm
            Assert.Equal(new[] { "90 0 0", "100 0 0" }, Saved(r.f, r.path, "point", "x y z"));
            Click(r.f, "btnMakeList");
            Assert.True(Dialogs.Find<RadioButton>(r.f, "rdoRectangular").Checked);
            Assert.Equal(new[] { "90,0,0", "100,0,0" }, Shown(r.f));
            Assert.True(r.d.Saw("スケッチ点をリスト化しました。"));
            r.f.Close();
            r.d.Dispose();
        }

        [Fact]
        public void 表をExcelとテキストに保存して読み込む()
        {
            Stubs.ExcelSetup.Register();
            var r = Start();
            string dir = Path.GetDirectoryName(r.path), xlsx = Path.Combine(dir, "points.xlsx"), csv = Path.Combine(dir, "points.csv");
            Rows(r.f, "10,20,30", "40.5,50,60");
            Action<FrmStartPositionInput> ok = p => Dialogs.Find<Button>(p, "btnOK").PerformClick();
            r.d.File(xlsx).Form(ok);
            Click(r.f, "btnFileSave");
            r.d.File(csv);
            Click(r.f, "btnFileSave");
            Assert.Equal(2, r.d.Messages.Count(m => m.EndsWith("ファイルを保存しました。")));
            Assert.Equal("10,20,30,\r\n40.5,50,60,\r\n", File.ReadAllText(csv, Encoding.GetEncoding(932)));
            foreach (string file in new[] { xlsx, csv })
            {
                ((ToolStripMenuItem)Dialogs.Field(r.f, "MenuItem_AllDelete")).PerformClick();
                Assert.Empty(Shown(r.f));
                r.d.File(file).Form(ok);
                Click(r.f, "btnFileRead");
                Assert.Equal(new[] { "10,20,30", "40.5,50,60" }, Shown(r.f));
            }
            r.f.Close();
            r.d.Dispose();
        }

        [Fact]
        public void 編集中の3Dスケッチがなければ作らず数値でない座標は受け付けない()
        {
            var r = Start(sketch3D: false);
            Rows(r.f, "10,0,0", "abc,0,0");
            Click(r.f, "btnDrawPoint");
            Assert.True(r.d.Saw("3Dスケッチを編集中にしてから実行してください。"));
            ((ModelDoc2)((SldWorks)Dialogs.Field(r.f, "swApp")).ActiveDoc).Insert3DSketch2(true);
            Click(r.f, "btnDrawPoint");
            Assert.True(r.d.Saw("数値を入力してください。"));
            Assert.Equal(Dialogs.Find<DataGridView>(r.f, "grd").Rows[1].Cells[0], Dialogs.Find<DataGridView>(r.f, "grd").CurrentCell);
            Assert.Empty(Saved(r.f, r.path, "point", "x y z"));
            r.f.Close();
            r.d.Dispose();
        }
        [Fact]
        public void 補正値を全行に足す()
        {
            var r = Start();
            Rows(r.f, "10,20,30", "-1,0,0.5");
            r.d.Form<FrmRevision>(v =>
            {
                Dialogs.Find<TextBox>(v, "txtXcoord").Text = "1";
                Dialogs.Find<TextBox>(v, "txtZcoord").Text = "-0.5";
                Dialogs.Find<Button>(v, "btnOK").PerformClick();
            });
            Click(r.f, "btnRevision");
            Assert.Equal(new[] { "11,20,29.5", "0,0,0" }, Shown(r.f));
            r.f.Close();
            r.d.Dispose();
        }

        [Fact]
        public void 部品でなければ開かずにコマンドが終わる()
        {
            var sp = new Sketch3DPoint(new SldWorks());
            bool finished = false;
            sp.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.False(sp.Run());
                Assert.True(d.Saw("部品ドキュメントを開いてから実行してください。"));
            }
            Assert.True(finished);
        }
    }
}
