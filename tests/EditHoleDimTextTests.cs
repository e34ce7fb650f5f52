using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.EditHoleDimText;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>053 穴寸法フォーマットエディター</summary>
    public class EditHoleDimTextTests
    {
        private string path;
        private SldWorks app;

        /// <summary>書式の設定ファイルを消し、図面を開いてアドインと同じく起動する</summary>
        private FrmEditHoleDimText Start()
        {
            path = Path.Combine(Models.Copy("HoleDim.SLDDRW"), "HoleDim.SLDDRW");
            app = new SldWorks();
            File.Delete(Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.EditHoleDimText), "EditHoleDimText.txt"));
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            var ehdt = new EditHoleDimText(app);
            ehdt.Run();
            return Application.OpenForms.OfType<FrmEditHoleDimText>().Single();
        }

        /// <summary>書式 "4-" / " 通し" を入れて、適用を押す</summary>
        private static Dialogs Apply(FrmEditHoleDimText f)
        {
            DataGridView g = Dialogs.Find<DataGridView>(f, "dgvFormats");
            g.Rows.Add("4-", " 通し");
            g.CurrentCell = g.Rows[0].Cells[0];
            using (var d = new Dialogs())
            {
                Dialogs.Find<Button>(f, "btnApply").PerformClick();
                return d;
            }
        }

        /// <summary>保存した図面の寸法(名前:前:後)</summary>
        private string[] Dims()
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("dimension")
                .Select(d => (string)d.Attribute("name") + ":" + (string)d.Attribute("prefix") + ":" + (string)d.Attribute("suffix")).ToArray();
        }

        [Fact]
        public void 書式を図面のすべての穴寸法に適用し書式を保存する()
        {
            FrmEditHoleDimText f = Start();
            Dialogs.Find<RadioButton>(f, "rdoAll").Checked = true;
            Assert.True(Apply(f).Saw("処理が終了しました。"));
            f.Close();
            Assert.Equal(new[] { "RD1::", "RD2:4-: 通し", "RD3:4-: 通し" }, Dims());
            Assert.Equal(new[] { "4-\t 通し" }, File.ReadAllLines(Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.EditHoleDimText), "EditHoleDimText.txt")));
        }

        [Fact]
        public void 選択した寸法のうち穴寸法だけに適用し穴寸法がなければ知らせる()
        {
            FrmEditHoleDimText f = Start();
            ModelDocExtension ext = ((ModelDoc2)app.ActiveDoc).Extension;
            ext.SelectByID2("RD1@Drawing View1", "DIMENSION", 0, 0, 0, false, 0, null, 0);
            Assert.True(Apply(f).Saw("対象の穴寸法がありません。"));
            ext.SelectByID2("RD2@Drawing View1", "DIMENSION", 0, 0, 0, true, 0, null, 0);
            Assert.True(Apply(f).Saw("処理が終了しました。"));
            f.Close();
            Assert.Equal(new[] { "RD1::", "RD2:4-: 通し", "RD3::" }, Dims());
        }
    }
}
