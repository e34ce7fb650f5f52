using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.FeatureVariableEdit;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>016 モデル寸法一括編集</summary>
    public class FeatureVariableEditTests
    {
        private static string Open(out SldWorks app, string name = "FeatureVariableEdit.SLDPRT")
        {
            string path = Path.Combine(Models.Copy(name), name);
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            return path;
        }

        /// <summary>アドインと同じく FeatureVariableEdit を起動し、開いたフォームを act で操作して閉じる</summary>
        private static (bool run, Dialogs d) Start(SldWorks app, System.Action<EditVariable> act, System.Action<Dialogs> more = null)
        {
            using (var d = new Dialogs())
            {
                d.Form<EditVariable>(f => { act(f); f.Close(); });
                more?.Invoke(d);
                return (new FeatureVariableEdit(app).Run(), d);
            }
        }

        /// <summary>一覧で Ctrl+key を押す(コピーと貼り付け)</summary>
        private static void Press(EditVariable f, Keys key)
        {
            typeof(EditVariable).GetMethod("dataGridView1_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { Grid(f), new KeyEventArgs(Keys.Control | key) });
        }

        private static DataGridView Grid(EditVariable f)
        {
            return Dialogs.Find<DataGridView>(f, "dataGridView1");
        }

        /// <summary>表示中の行の "寸法名/フィーチャ名/値"</summary>
        private static string[] Shown(EditVariable f)
        {
            return Grid(f).Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
                .Select(r => r.Cells[0].Value + "/" + r.Cells[1].Value + "/" + r.Cells[2].Value).ToArray();
        }

        private static void Save(SldWorks app)
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
        }

        /// <summary>保存したモデルの寸法(フィーチャ feat の index 番目)</summary>
        private static XElement Dim(string path, string feat, int index)
        {
            return Models.Read(path).Descendants("feature").First(e => (string)e.Attribute("name") == feat).Elements("dimension").ElementAt(index);
        }

        /// <summary>構成 conf での値(構成ごとの値がなければ value 属性)</summary>
        private static double Value(XElement dim, string conf)
        {
            XElement c = dim.Elements("value").FirstOrDefault(e => (string)e.Attribute("configuration") == conf);
            return c != null ? (double)c : (double)dim.Attribute("value");
        }

        [Fact]
        public void 起動で部品の寸法が一覧になる()
        {
            Open(out SldWorks app);
            string[] rows = null;
            bool[] arc = null;
            var r = Start(app, f =>
            {
                rows = Shown(f);
                arc = Grid(f).Rows.Cast<DataGridViewRow>().Select(x => ((DataGridViewDisableCheckBoxCell)x.Cells[3]).Enabled).ToArray();
            });
            Assert.True(r.run);
            // 抑制されたサブフィーチャ(Sketch2)の寸法も抑制フィーチャと同じく載る。内側矢印は半径寸法だけ
            Assert.Equal(new[] { "D1/Boss-Extrude1/10", "D1/Sketch1/50", "D2/Sketch1/20", "D1/Cut-Extrude1/5", "D1/Sketch2/8", "D1/LPattern1/3", "D2/LPattern1/45" }, rows);
            Assert.Equal(new[] { false, false, true, false, false, false, false }, arc);
        }

        [Fact]
        public void 名前と値と内側矢印を反映し保存したモデルに残る()
        {
            string path = Open(out SldWorks app);
            Start(app, f =>
            {
                Grid(f)[0, 1].Value = "幅";
                Grid(f)[2, 1].Value = "60";
                Grid(f)[3, 2].Value = true;
                Dialogs.Find<Button>(f, "btnRef").PerformClick();
            });
            Save(app);
            XElement d = Dim(path, "Sketch1", 0);
            Assert.Equal("幅", (string)d.Attribute("name"));
            Assert.Equal(60, Value(d, "既定"));
            Assert.Equal(50, Value(d, "長い"));
            Assert.Equal("true", (string)Dim(path, "Sketch1", 1).Attribute("inside"));
        }

        [Fact]
        public void 構成を切り替えて入力した値がそれぞれの構成に反映される()
        {
            string path = Open(out SldWorks app);
            object shown = null;
            Start(app, f =>
            {
                Grid(f)[2, 0].Value = "12";
                Dialogs.Find<ComboBox>(f, "cmbConfigName").Text = "長い";
                shown = Grid(f)[2, 0].Value;
                Grid(f)[2, 0].Value = "35";
                Dialogs.Find<Button>(f, "btnRef").PerformClick();
            });
            Save(app);
            Assert.Equal(30.0, shown);
            XElement d = Dim(path, "Boss-Extrude1", 0);
            Assert.Equal(12, Value(d, "既定"));
            Assert.Equal(35, Value(d, "長い"));
        }

        [Fact]
        public void 反映を断られた後の構成の切り替えで切り替えた構成の値が出る()
        {
            string path = Open(out SldWorks app);
            object shown = null;
            var r = Start(app, f =>
            {
                Grid(f)[2, 0].Value = "0";
                Dialogs.Click(f, "btnRef");
                Dialogs.Find<ComboBox>(f, "cmbConfigName").Text = "長い";
                shown = Grid(f)[2, 0].Value;
                Grid(f)[2, 0].Value = "35";
                Dialogs.Click(f, "btnRef");
            });
            Save(app);
            Assert.True(r.d.Saw("寸法値が正しくありません。"));
            Assert.Equal(30.0, shown);
            XElement d = Dim(path, "Boss-Extrude1", 0);
            Assert.Equal(10, Value(d, "既定"));
            Assert.Equal(35, Value(d, "長い"));
        }

        [Fact]
        public void 反映した名前と内側矢印は別の構成で再び反映しても残る()
        {
            string path = Open(out SldWorks app);
            Start(app, f =>
            {
                Grid(f)[0, 2].Value = "高さ";
                Grid(f)[3, 2].Value = true;
                Dialogs.Click(f, "btnRef");
                Dialogs.Find<ComboBox>(f, "cmbConfigName").Text = "長い";
                Grid(f)[2, 0].Value = "35";
                Dialogs.Click(f, "btnRef");
            });
            Save(app);
            XElement d = Dim(path, "Sketch1", 1);
            Assert.Equal("高さ", (string)d.Attribute("name"));
            Assert.Equal("true", (string)d.Attribute("inside"));
            Assert.Equal(35, Value(Dim(path, "Boss-Extrude1", 0), "長い"));
        }

        [Fact]
        public void 寸法値のセルに打った数字でない文字は反映で断られる()
        {
            Open(out SldWorks app);
            object after = null;
            var r = Start(app, f =>
            {
                DataGridView g = Grid(f);
                g.CurrentCell = g[2, 1];
                g.BeginEdit(false);
                g.EditingControl.Text = "5O";
                g.EndEdit();
                Dialogs.Click(f, "btnRef");
                after = g[2, 1].Value;
            });
            Assert.True(r.d.Saw("寸法値が正しくありません。"));
            Assert.Equal(50.0, after);
            Assert.False(((ModelDoc2)app.ActiveDoc).GetSaveFlag());
        }

        [Fact]
        public void 抑制フィーチャの表示切替と寸法名の検索で行が絞られる()
        {
            Open(out SldWorks app);
            string[] hidden = null, agree = null, disagree = null;
            Start(app, f =>
            {
                Dialogs.Find<CheckBox>(f, "chkFeatureControl").Checked = false;
                hidden = Shown(f);
                Dialogs.Find<TextBox>(f, "txtSearchStr").Text = "*2";
                Dialogs.Find<Button>(f, "btnSearch").PerformClick();
                agree = Shown(f);
                Dialogs.Find<RadioButton>(f, "rdbDisagree").Checked = true;
                Dialogs.Find<Button>(f, "btnSearch").PerformClick();
                disagree = Shown(f);
            });
            Assert.Equal(new[] { "D1/Boss-Extrude1/10", "D1/Sketch1/50", "D2/Sketch1/20", "D1/LPattern1/3", "D2/LPattern1/45" }, hidden);
            Assert.Equal(new[] { "D2/Sketch1/20", "D2/LPattern1/45" }, agree);
            Assert.Equal(new[] { "D1/Boss-Extrude1/10", "D1/Sketch1/50", "D1/LPattern1/3" }, disagree);
        }

        [Theory]
        [InlineData(1, 2, "abc", "寸法値が正しくありません。")]
        [InlineData(5, 2, "2.5", "寸法値が正しくありません。")]
        [InlineData(6, 2, "400", "寸法値が正しくありません。")]
        [InlineData(2, 0, "D1", "同じフィーチャ内で寸法名が重複しています。")]
        public void 正しくない入力は反映せず元に戻す(int row, int col, string text, string message)
        {
            Open(out SldWorks app);
            object before = null, after = null;
            var r = Start(app, f =>
            {
                before = Grid(f)[col, row].Value;
                Grid(f)[col, row].Value = text;
                Dialogs.Find<Button>(f, "btnRef").PerformClick();
                after = Grid(f)[col, row].Value;
            });
            Assert.True(r.d.Saw(message));
            Assert.Equal(before, after);
            Assert.False(((ModelDoc2)app.ActiveDoc).GetSaveFlag());
        }

        [Fact]
        public void 抑制フィーチャの寸法の変更はキャンセルで反映しない()
        {
            Open(out SldWorks app);
            var r = Start(app, f =>
            {
                Grid(f)[2, 3].Value = "6";
                Dialogs.Find<Button>(f, "btnRef").PerformClick();
            }, d => d.Button(DialogResult.Cancel));
            Assert.True(r.d.Saw("抑制されたフィーチャの寸法が変更されています。"));
            Assert.False(((ModelDoc2)app.ActiveDoc).GetSaveFlag());
        }

        [Fact]
        public void 戻すで反映前の名前と値に戻る()
        {
            string path = Open(out SldWorks app);
            string[] rows = null;
            Start(app, f =>
            {
                Grid(f)[0, 1].Value = "幅";
                Grid(f)[2, 1].Value = "60";
                Dialogs.Find<Button>(f, "btnRef").PerformClick();
                Dialogs.Find<Button>(f, "btnReturn").PerformClick();
                rows = Shown(f);
            });
            Save(app);
            XElement d = Dim(path, "Sketch1", 0);
            Assert.Equal("D1", (string)d.Attribute("name"));
            Assert.Equal(50, Value(d, "既定"));
            Assert.Equal("D1/Sketch1/50", rows[1]);
        }

        [Fact]
        public void 選択したフィーチャの寸法だけが一覧になる()
        {
            Open(out SldWorks app);
            ((ModelDoc2)app.ActiveDoc).Extension.SelectByID2("Boss-Extrude1", "BODYFEATURE", 0, 0, 0, false, 0, null, 0);
            string[] rows = null;
            Start(app, f => rows = Shown(f));
            Assert.Equal(new[] { "D1/Boss-Extrude1/10", "D1/Sketch1/50", "D2/Sketch1/20" }, rows);
        }

        [Fact]
        public void コピーと貼り付けで寸法名と値を写す()
        {
            Open(out SldWorks app);
            string[] rows = null;
            Start(app, f =>
            {
                DataGridView g = Grid(f);
                g.ClearSelection();
                g[0, 1].Selected = true;
                g[2, 1].Selected = true;
                Press(f, Keys.C);
                g.ClearSelection();
                g[0, 5].Selected = true;
                Press(f, Keys.V);
                rows = Shown(f);
            });
            Assert.Equal("D1/LPattern1/50", rows[5]);
        }

        [Fact]
        public void 離れた行のコピーは続けて貼り付ける()
        {
            Open(out SldWorks app);
            object[] pasted = null;
            Start(app, f =>
            {
                DataGridView g = Grid(f);
                g.ClearSelection();
                g[2, 1].Selected = true;
                g[2, 3].Selected = true;
                Press(f, Keys.C);
                g.ClearSelection();
                g[2, 5].Selected = true;
                Press(f, Keys.V);
                pasted = new[] { g[2, 5].Value, g[2, 6].Value };
            });
            Assert.Equal(new object[] { "50", "5" }, pasted);
        }

        [Fact]
        public void 開いたスケッチの寸法だけが一覧になる()
        {
            Open(out SldWorks app);
            ModelDoc2 model = (ModelDoc2)app.ActiveDoc;
            model.Extension.SelectByID2("Sketch1", "SKETCH", 0, 0, 0, false, 0, null, 0);
            model.EditSketch();
            model.ClearSelection2(true);
            string[] rows = null;
            Start(app, f => rows = Shown(f));
            Assert.Equal(new[] { "D1/Sketch1/50", "D2/Sketch1/20" }, rows);
        }

        [Fact]
        public void 寸法のないフィーチャのスケッチ寸法は構成ごとに抑制が違っても同じ行に載る()
        {
            string path = Path.Combine(Models.Copy(), "Cut.SLDPRT");
            File.WriteAllText(path, "<model type=\"part\"><configuration name=\"既定\" /><configuration name=\"穴あり\" />"
                + "<feature name=\"Cut-Extrude1\" type=\"Cut\" suppressed=\"true\"><suppressed configuration=\"穴あり\">false</suppressed>"
                + "<feature name=\"Sketch1\" type=\"ProfileFeature\" suppressed=\"true\"><suppressed configuration=\"穴あり\">false</suppressed>"
                + "<dimension name=\"D1\" value=\"8\" /></feature></feature>"
                + "<feature name=\"LPattern1\" type=\"LPattern\"><dimension name=\"D1\" value=\"3\" type=\"scalar\" /></feature></model>");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            string[] rows = null;
            Start(app, f =>
            {
                Dialogs.Find<ComboBox>(f, "cmbConfigName").Text = "穴あり";
                rows = Shown(f);
            });
            Assert.Equal(new[] { "D1/Sketch1/8", "D1/LPattern1/3" }, rows);
        }

        [Fact]
        public void 構成のない文書では編集しない()
        {
            Open(out SldWorks app, "RegistFeatureName.SLDPRT");
            using (var d = new Dialogs())
            {
                Assert.False(new FeatureVariableEdit(app).Run());
                Assert.True(d.Saw("アクティブなコンフィギュレーションがありません。"));
            }
        }

        [Fact]
        public void 部品でない文書では一覧を出さずに閉じる()
        {
            string path = Path.Combine(Models.Copy(), "Assy.SLDASM");
            File.WriteAllText(path, "<model type=\"assembly\"><configuration name=\"既定\" /></model>");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 2, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                Assert.True(new FeatureVariableEdit(app).Run());
                Assert.True(d.Saw("部品ドキュメントを開いてから実行してください。"));
            }
        }
    }
}
