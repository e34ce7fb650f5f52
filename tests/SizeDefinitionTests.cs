using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using TemplateDesign.SizeDefinition;
using Xunit;

namespace Tests
{
    /// <summary>041 寸法定義作成・編集</summary>
    public class SizeDefinitionTests
    {
        /// <summary>フォームを開き、行(寸法名→表示寸法名)に出力のチェックと表示寸法名を入れて保存する。表示された行は rows に</summary>
        private static Dialogs Save(string[] names, string[] dispNames, out string dir, out string[][] rows)
        {
            Cls_IniInfo ini = PropertyDefinitionTests.Open("TemplateModel.SLDPRT", out SldWorks app, out dir);
            string[][] shown = null;
            using (var d = new Dialogs())
            {
                // 定義ファイルがないメッセージは画面の読み込み中に出るので、表示されてから操作する
                d.Form<FrmCreateSizeDefinition>(f => f.Shown += (o, e) =>
                {
                    var grid = Dialogs.Find<DataGridView>(f, "dgv_SizeDefinitionList");
                    shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => (string)c.Value).ToArray()).ToArray();
                    for (int i = 0; i < names.Length; i++)
                    {
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == names[i]);
                        row.Cells[0].Value = true;
                        row.Cells[2].Value = dispNames[i];
                    }
                    Dialogs.Find<Button>(f, "btn_Save").PerformClick();
                    f.Close();
                });
                d.Button(DialogResult.OK).Button(DialogResult.OK);
                new FrmCreateSizeDefinition(app, ini).ShowDialog();
                rows = shown;
                return d;
            }
        }

        [Fact]
        public void 式と寸法の表示寸法名を定義ファイルに保存する()
        {
            Dialogs d = Save(new[] { "幅", "D2@Sketch1" }, new[] { "全幅", "高さ" }, out string dir, out string[][] rows);
            // 式が先(式の寸法は重ねない)、寸法はフィーチャーとその下のフィーチャーの順(寸法のないフィーチャーの下も)。列は寸法名・表示寸法名・設定値・評価値
            Assert.Equal(new[] { "幅|幅|60|60", "D1@Sketch1|D1@Sketch1|\"幅\"|60", "D1@Boss-Extrude1|D1@Boss-Extrude1|20|20", "D2@Sketch1|D2@Sketch1|30|30", "D1@Sketch2|D1@Sketch2|8|8" },
                rows.Select(r => string.Join("|", r)));
            Assert.True(d.Saw("寸法定義情報を保存しました。"));
            var model = XmlDefinitionFileInfo.Load(Path.Combine(dir, "SizeDefinitionFile.xml")).GetDefByModelId("M-001");
            Assert.Equal(new[] { "幅=全幅", "D2@Sketch1=高さ" }, model.Sizes.Select(s => s.SizeName + "=" + s.SizeDispName));
        }

        [Fact]
        public void 表示寸法名が重なると保存しない()
        {
            Dialogs d = Save(new[] { "幅", "D2@Sketch1" }, new[] { "幅", "幅" }, out string dir, out _);
            Assert.True(d.Saw("表示寸法名が重複しています。：幅"));
            Assert.False(File.Exists(Path.Combine(dir, "SizeDefinitionFile.xml")));
        }
    }
}
