using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.ShowFileVersion;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>050 ファイルバージョンチェッカー</summary>
    public class ShowFileVersionTests
    {
        [Fact]
        public void 選んだファイルと参照するファイルを保存バージョンとともに一覧する()
        {
            string dir = Models.Copy("Sfv.SLDDRW", "SfvPart.SLDPRT");
            string[] rows = null;
            using (var d = new Dialogs())
            {
                d.Form<FrmShowFileVersion>(f =>
                {
                    Button add = Dialogs.Find<Button>(f, "btnAdd");
                    d.File(Path.Combine(dir, "Sfv.SLDDRW"));
                    add.PerformClick();
                    // 一覧にあるファイルは二度加えない
                    d.File(Path.Combine(dir, "SfvPart.SLDPRT"));
                    add.PerformClick();
                    rows = Dialogs.Find<DataGridView>(f, "dgvFiles").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + (r.Cells[2].Value.Equals(Models.W(dir)) ? "dir" : r.Cells[2].Value)).ToArray();
                    f.Close();
                });
                new ShowFileVersion(new SldWorks()).Run();
            }
            Assert.Equal(new[] { "Sfv.SLDDRW|SOLIDWORKS 2020|dir", "SfvPart.SLDPRT|SOLIDWORKS 2019|dir", "SfvMissing.SLDPRT|不明|dir" }, rows);
        }
    }
}
