using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.MaterialPropertyEdit;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>048 アセンブリ材料編集</summary>
    public class MaterialPropertyEditTests
    {
        /// <summary>アドインと同じく MaterialPropertyEdit を起動し、画面で act をしてから閉じる</summary>
        private static Dialogs Start(string dir, System.Action<FrmMaterialPropertyEdit, DataGridView> act)
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "MatAssy.SLDASM"), 2, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                d.Form<FrmMaterialPropertyEdit>(f =>
                {
                    act(f, Dialogs.Find<DataGridView>(f, "dgvParts"));
                    Dialogs.Find<Button>(f, "btnChange").PerformClick();
                    f.Close();
                });
                new MaterialPropertyEdit(app).Run();
                return d;
            }
        }

        private static string Material(string dir, string part, string conf)
        {
            XElement m = Models.Read(Path.Combine(dir, part)).Elements("configuration").Single(c => (string)c.Attribute("name") == conf).Element("material");
            return (string)m.Attribute("name") + "|" + (string)m.Attribute("database");
        }

        [Fact]
        public void 選んだ部品の構成の材料を変更して保存する()
        {
            string dir = Models.Copy("MatAssy.SLDASM", "MatPlate.SLDPRT", "MatPin.SLDPRT");
            Dialogs d = Start(dir, (f, g) =>
            {
                Assert.Equal(new[] { "MatPlate.SLDPRT|B|AISI 304", "MatPin.SLDPRT|既定|SS400" },
                    g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value));
                g.Rows[0].Cells[0].Value = true;
                Dialogs.Find<ComboBox>(f, "cmbMaterial").Text = "SS400";
            });
            Assert.True(d.Saw("処理が終了しました。"));
            // 材料は一覧で使われているデータベースのもの。ほかの構成と部品はそのまま
            Assert.Equal("SS400|社内材料", Material(dir, "MatPlate.SLDPRT", "B"));
            Assert.Equal("6061 合金|SOLIDWORKS Materials", Material(dir, "MatPlate.SLDPRT", "A"));
            Assert.Equal("SS400|社内材料", Material(dir, "MatPin.SLDPRT", "既定"));
        }

        [Fact]
        public void 部品を選ばなければ変更しない()
        {
            string dir = Models.Copy("MatAssy.SLDASM", "MatPlate.SLDPRT", "MatPin.SLDPRT");
            Dialogs d = Start(dir, (f, g) => Dialogs.Find<ComboBox>(f, "cmbMaterial").Text = "SS400");
            Assert.True(d.Saw("部品を選択してください。"));
            Assert.Equal("AISI 304|SOLIDWORKS Materials", Material(dir, "MatPlate.SLDPRT", "B"));
        }
    }
}
