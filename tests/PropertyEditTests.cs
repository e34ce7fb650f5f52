using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.PropertyEdit;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>047 プロパティ編集</summary>
    public class PropertyEditTests
    {
        private readonly SldWorks app = new SldWorks();

        /// <summary>アドインと同じく PropertyEdit を起動し、画面で act をして保存してから閉じる</summary>
        private Dialogs Start(System.Action<FrmPropertyEdit, DataTable> act, string file = null)
        {
            using (var d = new Dialogs())
            {
                if (file != null) d.File(file);
                d.Form<FrmPropertyEdit>(f =>
                {
                    act(f, (DataTable)Dialogs.Find<DataGridView>(f, "dgvProperty").DataSource);
                    Dialogs.Find<Button>(f, "btnSave").PerformClick();
                    f.Close();
                });
                new PropertyEdit(app).Run();
                return d;
            }
        }

        private static string[] Props(XElement owner)
        {
            return owner.Elements("property").Select(p => (string)p.Attribute("name") + "=" + (string)p.Attribute("value")).ToArray();
        }

        [Fact]
        public void アクティブな部品のファイルと構成のプロパティを編集追加削除して保存する()
        {
            string path = Path.Combine(Models.Copy("PropEdit.SLDPRT"), "PropEdit.SLDPRT");
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            Dialogs d = Start((f, t) =>
            {
                t.Rows[0]["値"] = "SUS304";
                t.Rows[1].Delete();
                t.Rows.Add("担当", "山田");
                var cmb = Dialogs.Find<ComboBox>(f, "cmbTarget");
                Assert.Equal(new[] { "PropEdit.SLDPRT / ファイル", "PropEdit.SLDPRT / 既定" }, cmb.Items.Cast<object>().Select(o => o.ToString()));
                cmb.SelectedIndex = 1;
                ((DataTable)Dialogs.Find<DataGridView>(f, "dgvProperty").DataSource).Rows[0]["値"] = "P-2";
            });
            Assert.True(d.Saw("処理が終了しました。"));
            XElement model = Models.Read(path);
            Assert.Equal(new[] { "材質=SUS304", "担当=山田" }, Props(model));
            Assert.Equal(new[] { "品番=P-2" }, Props(model.Element("configuration")));
        }

        /// <summary>一覧の新しい行に名前と値を打ち、対象を target に替える</summary>
        private static void AddRow(FrmPropertyEdit f, string name, string value, int target)
        {
            DataGridView g = Dialogs.Find<DataGridView>(f, "dgvProperty");
            int row = g.NewRowIndex;
            foreach (var cell in new[] { g[0, row], g[1, row] })
            {
                g.CurrentCell = cell;
                g.BeginEdit(true);
                g.EditingControl.Text = cell.ColumnIndex == 0 ? name : value;
            }
            Dialogs.Find<ComboBox>(f, "cmbTarget").SelectedIndex = target;
        }

        [Fact]
        public void 一覧の新しい行に打ったプロパティを追加する()
        {
            string path = Path.Combine(Models.Copy("PropEdit.SLDPRT"), "PropEdit.SLDPRT");
            Start((f, t) =>
            {
                AddRow(f, "担当", "山田", 1);
                // 構成の最後の行を Delete で消してから打つ
                DataGridView g = Dialogs.Find<DataGridView>(f, "dgvProperty");
                g.CurrentCell = g[0, 0];
                g.Rows[0].Selected = true;
                typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(g, new object[] { Keys.Delete });
                AddRow(f, "図番", "D-1", 0);
                Assert.Equal(new[] { "材質=SS400", "重量=1.0", "担当=山田", "=" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
            }, path);
            XElement model = Models.Read(path);
            Assert.Equal(new[] { "材質=SS400", "重量=1.0", "担当=山田" }, Props(model));
            Assert.Equal(new[] { "図番=D-1" }, Props(model.Element("configuration")));
        }

        [Fact]
        public void 開いていなければ選んだファイルを編集して閉じる()
        {
            string path = Path.Combine(Models.Copy("PropEdit.SLDPRT"), "PropEdit.SLDPRT");
            Start((f, t) => t.Rows[1]["値"] = "2.5", path);
            Assert.Equal(new[] { "材質=SS400", "重量=2.5" }, Props(Models.Read(path)));
            Assert.Empty((object[])app.GetDocuments());
        }

        [Fact]
        public void 名前の重複は保存しない()
        {
            string path = Path.Combine(Models.Copy("PropEdit.SLDPRT"), "PropEdit.SLDPRT");
            Dialogs d = Start((f, t) => t.Rows.Add("材質", "SS330"), path);
            Assert.True(d.Saw("プロパティ名が空か重複しています。"));
            Assert.Equal(new[] { "材質=SS400", "重量=1.0" }, Props(Models.Read(path)));
        }
    }
}
