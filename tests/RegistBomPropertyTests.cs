using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.RegistBomProperty;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>018 部品表プロパティ登録</summary>
    public class RegistBomPropertyTests
    {
        /// <summary>図面とアセンブリ・部品を写して図面を開き、フォルダーを返す</summary>
        private static string Open(string drawing, out SldWorks app)
        {
            string dir = Models.Copy(drawing, "BomAssy.SLDASM", "BomPlate.SLDPRT", "BomPin.SLDPRT");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, drawing), 3, 0, "", ref err, ref warn);
            return dir;
        }

        /// <summary>アドインと同じく RegistBomProperty を起動する。開く画面への応答は answer</summary>
        private static (bool run, int finished, Dialogs d) Start(SldWorks app, Action<Dialogs> answer)
        {
            var rbp = new RegistBomProperty(app);
            int finished = 0;
            rbp.CommandFinished += (s, e) => finished++;
            using (var d = new Dialogs())
            {
                answer(d);
                bool run = rbp.Run();
                rbp.Dispose();
                return (run, finished, d);
            }
        }

        /// <summary>部品表 table を選び、管理画面を act で操作する</summary>
        private static Action<Dialogs> Table(string table, Action<FrmMain> act)
        {
            return d => d.Form<FrmSelectTables>(f =>
            {
                f.cmbBomTables.SelectedItem = table;
                Click(f, "btnOk");
            }).Form<FrmMain>(act);
        }

        private static DataGridView Grid(FrmMain f)
        {
            return Dialogs.Find<DataGridView>(f, "dgvMain");
        }

        /// <summary>項目名が title の行</summary>
        private static int Row(DataGridView g, string title)
        {
            return Enumerable.Range(1, g.RowCount - 1).First(r => (string)g[3, r].Value == title);
        }

        /// <summary>ファイル(config が null)または構成のプロパティの "値|種類"(なければ null)</summary>
        private static string Prop(string dir, string model, string name, string config = null)
        {
            XElement owner = Models.Read(Path.Combine(dir, model));
            if (config != null) owner = owner.Elements("configuration").First(c => (string)c.Attribute("name") == config);
            XElement p = owner.Elements("property").FirstOrDefault(e => (string)e.Attribute("name") == name);
            return p == null ? null : p.Attribute("value").Value + "|" + ((string)p.Attribute("type") ?? "30");
        }

        [Fact]
        public void 部品表の値が各モデルのファイルのプロパティに登録される()
        {
            string dir = Open("Bom.SLDDRW", out SldWorks app);
            string[] models = null;
            var r = Start(app, Table("部品表1", f =>
            {
                DataGridView g = Grid(f);
                models = Enumerable.Range(4, g.ColumnCount - 4).Select(c => (string)g[c, 0].Value).ToArray();
                Click(f, "btnSelAll");
                Click(f, "btnApply");
            }));
            Assert.True(r.run);
            Assert.Equal(1, r.finished);
            // 要素名が空の行はモデルの列にならない
            Assert.Equal(new[] { "BomPlate.SLDPRT", "BomPin.SLDPRT" }, models);
            Assert.True(r.d.Saw("プロパティを登録しました。"));
            Assert.Equal("SS400|30", Prop(dir, "BomPlate.SLDPRT", "材質"));
            // 文字列でないプロパティは文字列で登録し直す
            Assert.Equal("1.2|30", Prop(dir, "BomPlate.SLDPRT", "重量"));
            Assert.Equal("塗装|30", Prop(dir, "BomPlate.SLDPRT", "仕上"));
            Assert.Equal("S45C|30", Prop(dir, "BomPin.SLDPRT", "材質"));
            Assert.Equal("焼入れ|30", Prop(dir, "BomPin.SLDPRT", "表面処理"));
        }

        [Fact]
        public void 分割した部品表の値も各モデルに登録される()
        {
            string dir = Models.Copy("Bom.SLDDRW", "BomAssy.SLDASM", "BomPlate.SLDPRT", "BomPin.SLDPRT");
            string path = Path.Combine(dir, "Bom.SLDDRW");
            XElement drawing = Models.Read(path);
            XElement table = drawing.Descendants("table").First();
            table.AddAfterSelf(new XElement("table", table.Elements("row").First(), table.Elements("row").Skip(2)));
            table.Elements("row").Skip(2).Remove();
            drawing.Save(path);
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            string[] models = null;
            int rows = 0;
            var r = Start(app, Table("部品表1", f =>
            {
                DataGridView g = Grid(f);
                models = Enumerable.Range(4, g.ColumnCount - 4).Select(c => (string)g[c, 0].Value).ToArray();
                rows = g.RowCount;
                Click(f, "btnSelAll");
                Click(f, "btnApply");
            }));
            Assert.Equal(new[] { "BomPlate.SLDPRT", "BomPin.SLDPRT" }, models);
            Assert.Equal(6, rows);
            Assert.Equal("SS400|30", Prop(dir, "BomPlate.SLDPRT", "材質"));
            Assert.Equal("焼入れ|30", Prop(dir, "BomPin.SLDPRT", "表面処理"));
        }

        [Fact]
        public void リンクした列の値は構成のプロパティに入り部品表の列がそのプロパティを表示する()
        {
            string dir = Open("Bom.SLDDRW", out SldWorks app);
            var r = Start(app, Table("部品表1", f =>
            {
                DataGridView g = Grid(f);
                int row = Row(g, "表面処理");
                g[1, row].Value = true;
                g[2, row].Value = "SurfaceTreatment";
                Click(f, "btnApply");
            }));
            Assert.Equal("なし|30", Prop(dir, "BomPlate.SLDPRT", "SurfaceTreatment", "既定"));
            Assert.Equal("焼入れ|30", Prop(dir, "BomPin.SLDPRT", "SurfaceTreatment", "既定"));
            Assert.Null(Prop(dir, "BomPin.SLDPRT", "SurfaceTreatment"));
            XElement[] cells = Models.Read(Path.Combine(dir, "Bom.SLDDRW")).Descendants("row").Take(4)
                .Select(x => x.Elements("cell").ElementAt(4)).ToArray();
            Assert.Equal("SurfaceTreatment", (string)cells[0].Attribute("property"));
            Assert.Equal(new[] { "表面処理", "", "", "" }, cells.Select(c => c.Value));
        }

        [Fact]
        public void Excel形式の部品表の値も登録される()
        {
            string dir = Open("Bom.SLDDRW", out SldWorks app);
            var r = Start(app, Table("部品表2", f =>
            {
                Click(f, "btnSelAll");
                Click(f, "btnApply");
            }));
            Assert.True(r.run);
            Assert.Equal("P-01|30", Prop(dir, "BomPin.SLDPRT", "品番"));
            Assert.Null(Prop(dir, "BomPlate.SLDPRT", "品番"));
        }

        [Fact]
        public void 図面でなければ_部品表がなければ実行しない()
        {
            string dir = Open("Bom.SLDDRW", out SldWorks app);
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "BomPin.SLDPRT"), 1, 0, "", ref err, ref warn);
            var r = Start(app, d => { });
            Assert.False(r.run);
            Assert.Equal(1, r.finished);
            Assert.True(r.d.Saw(BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT));

            app.OpenDoc6(Path.Combine(Models.Copy("Drawing.SLDDRW"), "Drawing.SLDDRW"), 3, 0, "", ref err, ref warn);
            r = Start(app, d => { });
            Assert.False(r.run);
            Assert.True(r.d.Saw("BOM表が存在しません。"));
        }

        [Fact]
        public void 部品表を選ばないOKは選び直しを求め_キャンセルで終わる()
        {
            Open("Bom.SLDDRW", out SldWorks app);
            var r = Start(app, d => d.Form<FrmSelectTables>(f =>
            {
                Click(f, "btnOk");
                Click(f, "btnCancel");
            }));
            Assert.False(r.run);
            Assert.Equal(1, r.finished);
            Assert.True(r.d.Saw("BOM表が選択されていません。"));
        }

        [Fact]
        public void チェックがなければ_リンク名が空なら登録しない()
        {
            string dir = Open("Bom.SLDDRW", out SldWorks app);
            string before = File.ReadAllText(Path.Combine(dir, "BomPlate.SLDPRT"));
            var r = Start(app, Table("部品表1", f =>
            {
                Click(f, "btnApply");
                DataGridView g = Grid(f);
                g[1, Row(g, "表面処理")].Value = true;
                Click(f, "btnApply");
                f.Close();
            }));
            Assert.True(r.d.Saw("登録する項目にチェックを付けて下さい。"));
            Assert.True(r.d.Saw("リンク名を入力して下さい。"));
            Assert.Equal(before, File.ReadAllText(Path.Combine(dir, "BomPlate.SLDPRT")));
        }

        [Fact]
        public void 項目名が重複した列は除かれ_残りの列のリンク状態がその行に出る()
        {
            Open("BomDup.SLDDRW", out SldWorks app);
            string[] titles = null;
            string link = null;
            // 重複のメッセージは画面の読み込み中に出るので、表示されてから読む
            var r = Start(app, d => d.Form<FrmMain>(f => f.Shown += (o, e) =>
            {
                DataGridView g = Grid(f);
                titles = Enumerable.Range(1, g.RowCount - 1).Select(x => (string)g[3, x].Value).ToArray();
                link = (string)g[2, Row(g, "仕上")].Value;
                f.Close();
            }));
            Assert.True(r.d.Saw("以下の項目名が重複しているため"));
            Assert.Equal(new[] { "Element", "仕上" }, titles);
            Assert.Equal("Finish", link);
        }
    }
}
