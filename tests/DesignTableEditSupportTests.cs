using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport;
using SolidWorks.Interop.sldworks;
using Xunit;
using DTES = BRIVIMEX.ES.SWAT.DesignTableEditSupport.DesignTableEditSupport;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>010 設計テーブルクリエイター</summary>
    public class DesignTableEditSupportTests
    {
        private static ModelDoc2 Open(out SldWorks app, string name = "DesignTable.SLDPRT")
        {
            string path = Path.Combine(Models.Copy(name), name);
            app = new SldWorks();
            int err = 0, warn = 0;
            return app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
        }

        /// <summary>アドインと同じく起動し、編集画面を act で操作する。終了を通知したか</summary>
        private static bool Start(SldWorks app, Action<DesignTableEdit, Dialogs> act, Action<Dialogs> before = null)
        {
            var des = new DTES(app);
            bool finished = false;
            des.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                before?.Invoke(d);
                des.Run();
                var edit = (DesignTableEdit)Dialogs.Field(des, "edit");
                if (edit != null)
                {
                    Application.DoEvents();
                    act(edit, d);
                    Application.DoEvents();
                    if (!edit.IsDisposed) edit.Close();
                }
                des.Dispose();
                Last = d;
            }
            return finished;
        }

        private static Dialogs Last;

        private static DataGridView Grid(Form f)
        {
            return Dialogs.Find<DataGridView>(f, "dgvDesignTable");
        }

        /// <summary>グリッドの各行 "コンフィグ|値|…"(表示中の列)</summary>
        private static string[] Rows(Form f)
        {
            DataGridView g = Grid(f);
            return g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>()
                .Where(c => g.Columns[c.ColumnIndex].Visible).Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        private static string Headers(Form f)
        {
            return string.Join("|", Grid(f).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
        }

        /// <summary>セルをダブルクリックする</summary>
        private static void DoubleClick(Form f, int row, int col)
        {
            typeof(DesignTableEdit).GetMethod("dgvDesignTable_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>次の値の編集ダイアログにこの値を入れて OK する</summary>
        private static void Input(Dialogs d, string value)
        {
            d.Form<ItemEdit>(f => { Dialogs.Find<Control>(f, "txtValue").Text = value; Click(f, "btnOK"); });
        }

        /// <summary>保存したモデルの表の行 "セル|セル|…"</summary>
        private static string[] TableRows(ModelDoc2 model)
        {
            int err = 0, warn = 0;
            model.Save3(1, ref err, ref warn);
            return Models.Read(model.GetPathName()).Element("designtable").Elements("row")
                .Select(r => string.Join("|", r.Elements("cell").Select(c => c.Value))).ToArray();
        }

        private static string DimValue(ModelDoc2 model, string config)
        {
            model.ShowConfiguration2(config);
            return ((Dimension)model.Parameter("D1@Sketch1")).Value.ToString();
        }

        /// <summary>開いているモードレスのフォーム</summary>
        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>「フィーチャ等追加」で種類 radio を選び、pick があればその選択ボタンでモデルの選択(name, type)を取り込んで OK する</summary>
        private static void AddItem(DesignTableEdit f, ModelDoc2 model, string radio, string pick = null, string name = null, string type = null)
        {
            Click(f, "btnAddItem");
            var ais = Open<AddItemSelect>();
            Dialogs.Find<RadioButton>(ais, radio).Checked = true;
            if (pick != null)
            {
                model.Extension.SelectByID2(name, type, 0, 0, 0, false, 0, null, 0);
                Click(ais, pick);
                Click(Open<SelectObject>(), "btnOK");
            }
            Click(ais, "btnOK");
        }

        [Fact]
        public void ReadsTableEditsCellAndWritesItBack()
        {
            ModelDoc2 model = Open(out SldWorks app);
            string[] shown = null;
            bool finished = Start(app, (f, d) =>
            {
                shown = Rows(f);
                Input(d, "90");
                DoubleClick(f, 1, 2);
                Click(f, "btnSave");
            });

            Assert.Equal(new[] { "Default|50|U", "Long|80|S" }, shown);
            Assert.True(finished);
            Assert.Equal(new[] { "デザインテーブル: DesignTable.SLDPRT", "|D1@Sketch1|$状態@Fillet1", "Default|50|U", "Long|90|S" }, TableRows(model));
            Assert.Equal("90", DimValue(model, "Long"));
            Assert.Equal("50", DimValue(model, "Default"));
        }

        [Fact]
        public void ImportsModelConfigsAddsColumnsOfEachKindAndCreatesTable()
        {
            ModelDoc2 model = Open(out SldWorks app, "DesignTableNone.SLDPRT");
            string[] imported = null, shown = null;
            string headers = null;
            Start(app, (f, d) =>
            {
                imported = Rows(f);
                AddItem(f, model, "rdoDimension", "btnDimensionSelect", "D1@Sketch1", "DIMENSION");
                AddItem(f, model, "rdoState", "btnStateSelect", "Fillet1", "BODYFEATURE");
                AddItem(f, model, "rdoHole", "btnHoleSelect", "Hole1", "BODYFEATURE");
                AddItem(f, model, "rdoThread", "btnThreadSelect", "Cosmetic Thread1", "BODYFEATURE");
                AddItem(f, model, "rdoComment");
                AddItem(f, model, "rdoDescription");
                AddItem(f, model, "rdoPrp");
                AddItem(f, model, "rdoVariable");
                shown = Rows(f);
                headers = Headers(f);
                Click(f, "btnSave");
            });

            Assert.Equal(new[] { "Default|", "Sub|Default" }, imported);
            Assert.True(Last.Saw("取り込みますか"));
            Assert.Equal("|$親|D1@Sketch1|$状態@Fillet1|$HW-ｻｲｽﾞ@Hole1|$ねじ山_寸法ﾃｷｽﾄ@Cosmetic Thread1|$ｺﾒﾝﾄ|$ﾕｰｻﾞｰ_注記|$PRP@材質|$値@幅@Equations", headers);
            Assert.Equal(new[] { "Default||50|U|M5|M6x1.0|標準||SS400|= 60", "Sub|Default|40|U|M5|M6x1.0||派生||= 60" }, shown);
            string[] table = TableRows(model);
            Assert.Equal("|$親|D1@Sketch1|$状態@Fillet1|$HW-ｻｲｽﾞ@Hole1|$ねじ山_寸法ﾃｷｽﾄ@Cosmetic Thread1|$ｺﾒﾝﾄ|$ﾕｰｻﾞｰ_注記|$PRP@材質|$値@幅@Equations", table[1]);
            Assert.Equal("Sub|Default|40|U|M5|M6x1.0||派生||= 60", table[3]);
        }

        [Fact]
        public void AddsConfigWithParentAndSavesItIntoTheModel()
        {
            ModelDoc2 model = Open(out SldWorks app);
            string[] shown = null;
            Start(app, (f, d) =>
            {
                d.Form<AddConfigSelect>(a =>
                {
                    Dialogs.Find<ComboBox>(a, "cmbConfigName").Text = "Short";
                    Dialogs.Find<CheckBox>(a, "chkReference").Checked = true;
                    Dialogs.Find<ComboBox>(a, "cmbParent").SelectedItem = "Long";
                    Click(a, "btnOK");
                });
                Click(f, "btnAddConfig");
                Input(d, "30");
                DoubleClick(f, 2, 2);
                shown = Rows(f);
                Click(f, "btnSave");
            });

            Assert.Equal(new[] { "Default||50|U", "Long||80|S", "Short|Long|30|" }, shown);
            Assert.Equal("Short|Long|30", TableRows(model)[4]);
            XElement saved = Models.Read(model.GetPathName());
            Assert.Equal("Long", (string)saved.Descendants("configuration").Single(c => (string)c.Attribute("name") == "Short").Parent.Attribute("name"));
            Assert.Equal("30", DimValue(model, "Short"));
        }

        [Fact]
        public void DeletesConfigWithItsChildrenAndRefusesToSaveAnEmptyTable()
        {
            ModelDoc2 model = Open(out SldWorks app, "DesignTableNone.SLDPRT");
            string[] shown = null;
            bool open = false;
            Start(app, (f, d) =>
            {
                d.Form<DeleteConfigSelect>(a =>
                {
                    Dialogs.Find<ListBox>(a, "lstItem").SelectedIndex = 0;
                    Dialogs.Find<CheckBox>(a, "chkOption").Checked = true;
                    Click(a, "btnOK");
                });
                Click(f, "btnDeleteConfig");
                shown = Rows(f);
                Click(f, "btnSave");
                open = f.Visible;
            });

            Assert.Empty(shown);
            Assert.True(Last.Saw("派生コンフィグも削除しました。" + Environment.NewLine + "   「Sub」"));
            Assert.True(Last.Saw("保存できません"));
            Assert.True(open);
            Assert.Null(Models.Read(model.GetPathName()).Element("designtable"));
        }

        [Fact]
        public void DeletingTableOnlyConfigClearsParentReferences()
        {
            ModelDoc2 model = Open(out SldWorks app);
            string[] shown = null;
            Start(app, (f, d) =>
            {
                foreach (var (name, parent) in new[] { ("A", "Long"), ("B", "A") })
                {
                    d.Form<AddConfigSelect>(a =>
                    {
                        Dialogs.Find<ComboBox>(a, "cmbConfigName").Text = name;
                        Dialogs.Find<CheckBox>(a, "chkReference").Checked = true;
                        Dialogs.Find<ComboBox>(a, "cmbParent").SelectedItem = parent;
                        Click(a, "btnOK");
                    });
                    Click(f, "btnAddConfig");
                }
                d.Form<DeleteConfigSelect>(a => { Dialogs.Find<ListBox>(a, "lstItem").SelectedIndex = 2; Click(a, "btnOK"); });
                Click(f, "btnDeleteConfig");
                shown = Rows(f);
            });

            Assert.Equal(new[] { "Default||50|U", "Long||80|S", "B||" + "|" }, shown);
            Assert.True(Last.Saw("親の参照を削除しました。" + Environment.NewLine + "   「B」"));
        }

        [Fact]
        public void DeletesColumnsAndHidesTheParentColumn()
        {
            ModelDoc2 model = Open(out SldWorks app, "DesignTableNone.SLDPRT");
            string before = null, after = null;
            Start(app, (f, d) =>
            {
                AddItem(f, model, "rdoColor");
                before = Headers(f);
                foreach (string item in new[] { "$色", "$親" })
                {
                    d.Form<DeleteItemSelect>(a =>
                    {
                        var list = Dialogs.Find<ListBox>(a, "lstItem");
                        list.SelectedItem = list.Items.Cast<ListItem>().Single(i => i.Text == item);
                        Click(a, "btnOK");
                    });
                    Click(f, "btnDeleteItem");
                }
                after = Headers(f);
                Click(f, "btnSave");
            });

            Assert.Equal("|$親|$色", before);
            Assert.Equal("", after);
            Assert.Equal(new[] { "デザインテーブル: DesignTableNone.SLDPRT", "", "Default", "Sub" }, TableRows(model));
        }

        [Fact]
        public void BulkEditsAColumnForAllConfigsAndARowCellByCell()
        {
            ModelDoc2 model = Open(out SldWorks app);
            string[] shown = null;
            Start(app, (f, d) =>
            {
                d.Form<BulkEditItemSelect>(a =>
                {
                    Dialogs.Find<ListBox>(a, "lstItem").SelectedIndex = 0;
                    Dialogs.Find<CheckBox>(a, "chkOption").Checked = true;
                    Click(a, "btnOK");
                });
                Input(d, "70");
                Click(f, "btnEditItem");
                d.Form<BulkEditConfigSelect>(a => { Dialogs.Find<ListBox>(a, "lstItem").SelectedIndex = 1; Click(a, "btnOK"); });
                Input(d, "85");
                Input(d, "U");
                Click(f, "btnEditConfig");
                shown = Rows(f);
            });

            Assert.Equal(new[] { "Default|70|U", "Long|85|U" }, shown);
        }

        [Fact]
        public void RefusesDuplicateColumnsAndRowAndColumnLimits()
        {
            ModelDoc2 model = Open(out SldWorks app);
            int columns = 0;
            Start(app, (f, d) =>
            {
                AddItem(f, model, "rdoDimension", "btnDimensionSelect", "D1@Sketch1", "DIMENSION");
                columns = Grid(f).ColumnCount;
                var table = (System.Data.DataTable)Grid(f).DataSource;
                for (int i = table.Rows.Count; i < 50; i++) table.Rows.Add("C" + i, table.Rows[0][1], table.Rows[0][2], table.Rows[0][3]);
                Click(f, "btnAddConfig");
                for (int i = table.Columns.Count; i < 256; i++) table.Columns.Add("X" + i, typeof(ItemComment));
                Click(f, "btnAddItem");
            });

            Assert.Equal(4, columns);
            Assert.True(Last.Saw("同じ名前のフィーチャ等が既にあります。"));
            Assert.True(Last.Saw("コンフィグは50行までです。"));
            Assert.True(Last.Saw("フィーチャ等は254列までです。"));
        }

        [Fact]
        public void RefusesAColumnTheTableHoldsInTheOtherLanguage()
        {
            ModelDoc2 model = Open(out SldWorks app, "DesignTableNone.SLDPRT");
            int columns = 0;
            Start(app, (f, d) =>
            {
                ((System.Data.DataTable)Grid(f).DataSource).Columns.Add("$VALUE@幅@Equations", typeof(ItemVariable));
                Grid(f).Columns[2].HeaderText = "$VALUE@幅@Equations";
                AddItem(f, model, "rdoVariable");
                columns = Grid(f).ColumnCount;
            });

            Assert.Equal(3, columns);
            Assert.True(Last.Saw("同じ名前のフィーチャ等が既にあります。"));
        }

        [Fact]
        public void AddItemAsksForTheDimensionFirst()
        {
            ModelDoc2 model = Open(out SldWorks app);
            bool stillOpen = false;
            Start(app, (f, d) =>
            {
                Click(f, "btnAddItem");
                var ais = Open<AddItemSelect>();
                Click(ais, "btnOK");
                stillOpen = ais.Visible;
                ais.Close();
            });

            Assert.True(stillOpen);
            Assert.True(Last.Saw("寸法を選択してください。"));
        }

        [Fact]
        public void RefusesOtherDocumentsAndUnknownTableColumns()
        {
            var app = new SldWorks();
            Assert.True(Start(app, (f, d) => { }));
            Assert.True(Last.Saw("部品ドキュメントを開いてから実行してください。"));

            ModelDoc2 model = Open(out app);
            ((XElement)typeof(ModelDoc2).GetProperty("Root", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(model))
                .Element("designtable").Elements("row").ElementAt(1).Add(new XElement("cell", "D9@Sketch1"));
            bool closed = false;
            Assert.True(Start(app, (f, d) => { f.Refresh(); Application.DoEvents(); closed = f.IsDisposed; }));
            Assert.True(closed);
            Assert.True(Last.Saw("モデルにありません。" + Environment.NewLine + "   「D9@Sketch1」"));
        }

        [Fact]
        public void ClosesWithoutWritingOnCancelOrWhenThePartCloses()
        {
            ModelDoc2 model = Open(out SldWorks app);
            Assert.True(Start(app, (f, d) => { Input(d, "90"); DoubleClick(f, 1, 2); Click(f, "btnCancel"); }));
            Assert.Equal("80", TableRows(model)[3].Split('|')[1]);

            bool closed = false;
            Assert.True(Start(app, (f, d) => { app.CloseDoc(model.GetPathName()); closed = f.IsDisposed || !f.Visible; }));
            Assert.True(closed);
        }
    }
}
