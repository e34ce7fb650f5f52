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

        private static void Click(Form f, string name)
        {
            Dialogs.Find<Button>(f, name).PerformClick();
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
    }
}
