using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition;
using Xunit;

namespace Tests
{
    /// <summary>040 プロパティ定義作成・編集/削除</summary>
    public class PropertyDefinitionTests
    {
        /// <summary>モデルを開き、定義ファイルのフォルダーをモデルと同じフォルダーにした ini 情報を返す</summary>
        internal static Cls_IniInfo Open(string model, out SldWorks app, out string dir)
        {
            dir = Models.Copy(model);
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, model), 1, 0, "", ref err, ref warn);
            string ini = Path.Combine(dir, "TemplateDesign.ini");
            File.WriteAllText(ini, "[PATH]\nSizeDefFilePath=" + dir + "\nPropertyDefFilePath=" + dir + "\n");
            return new Cls_IniInfo(ini);
        }

        private static void Tick(DataGridView grid, string name)
        {
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name).Cells[0].Value = true;
        }

        [Fact]
        public void コンフィギュレーション特有とユーザ定義のプロパティを定義ファイルに保存する()
        {
            Cls_IniInfo ini = Open("TemplateModel.SLDPRT", out SldWorks app, out string dir);
            string[] listed = null;
            using (var d = new Dialogs())
            {
                // 定義ファイルがないメッセージは画面の読み込み中に出るので、表示されてから操作する
                d.Form<FrmCreatePropertyDefinition>(f => f.Shown += (o, e) =>
                {
                    var grid = Dialogs.Find<DataGridView>(f, "dgv_PropertyDefList");
                    Tick(grid, "重量");
                    Dialogs.Find<Button>(f, "btn_Save").PerformClick();
                    Dialogs.Find<ComboBox>(f, "cmb_Config").SelectedItem = "ユーザ定義";
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
                    Tick(grid, "材質");
                    Dialogs.Find<Button>(f, "btn_Save").PerformClick();
                    f.Close();
                });
                new FrmCreatePropertyDefinition(app, ini).ShowDialog();
                Assert.True(d.Saw("新規作成してもよろしいでしょうか"));
                Assert.Equal(2, d.Messages.Count(m => m.Contains("プロパティ定義情報を保存しました。")));
            }
            // ID のプロパティは選べない
            Assert.Equal(new[] { "材質", "品名" }, listed);
            var model = XmlDefinitionFileInfo.Load(Path.Combine(dir, "PropertyDefinitionFile.xml")).GetDefByModelId("M-001");
            Assert.Equal(new[] { "コンフィギュレーション特有:重量", "ユーザ定義:材質" },
                model.Types.SelectMany(t => t.Properties.Select(p => t.PropertyType + ":" + p.PropertyName)));
        }

        [Fact]
        public void モデルIDのないモデルは断る()
        {
            Cls_IniInfo ini = Open("RegistFeatureName.SLDPRT", out SldWorks app, out string dir);
            using (var d = new Dialogs())
            {
                new FrmCreatePropertyDefinition(app, ini).ShowDialog();
                Assert.True(d.Saw("PropertyDefModelId】を取得できません。"));
            }
            Assert.False(File.Exists(Path.Combine(dir, "PropertyDefinitionFile.xml")));
        }

        [Fact]
        public void モデル定義とプロパティ定義を削除する()
        {
            Cls_IniInfo ini = Open("TemplateModel.SLDPRT", out SldWorks app, out string dir);
            var def = new XmlDefinitionFileInfo { FilePath = Path.Combine(dir, "PropertyDefinitionFile.xml") };
            def.SetPropertyDef(new[] { "材質", "品名" }.Select(n => new XmlDefinitionFileInfo.Property(n)).ToList(), "M-001", "ユーザ定義");
            def.SetPropertyDef(new[] { "重量" }.Select(n => new XmlDefinitionFileInfo.Property(n)).ToList(), "M-002", "ユーザ定義");
            XmlDefinitionFileInfo.Save(def);
            using (var d = new Dialogs())
            {
                d.Form<FrmDeletePropertyDefinition>(f =>
                {
                    var models = Dialogs.Find<DataGridView>(f, "dgv_ModelDef");
                    var props = Dialogs.Find<DataGridView>(f, "dgv_PropertyDef");
                    models.CurrentCell = models[1, 0];
                    props.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[2].Value == "品名").Cells[0].Value = true;
                    Dialogs.Find<Button>(f, "btn_DeletePropertyDef").PerformClick();
                    models[0, 1].Value = true;
                    Dialogs.Find<Button>(f, "btn_DeleteModelDef").PerformClick();
                    Dialogs.Find<Button>(f, "btn_Save").PerformClick();
                    f.Close();
                });
                new FrmDeletePropertyDefinition(ini).ShowDialog();
                Assert.True(d.Saw("プロパティ定義情報を保存しました。"));
            }
            var saved = XmlDefinitionFileInfo.Load(def.FilePath);
            Assert.Equal(new[] { "M-001" }, saved.Models.Select(m => m.ModelId));
            Assert.Equal(new[] { "材質" }, saved.GetPropertyDefByPropertyType(saved.Models[0], "ユーザ定義"));
        }

        [Fact]
        public void 参照で別の定義ファイルを選ぶと削除の印を捨てる()
        {
            Cls_IniInfo ini = Open("TemplateModel.SLDPRT", out SldWorks app, out string dir);
            string other = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
            foreach (string folder in new[] { dir, other })
            {
                var def = new XmlDefinitionFileInfo { FilePath = Path.Combine(folder, "PropertyDefinitionFile.xml") };
                def.SetPropertyDef(new[] { new XmlDefinitionFileInfo.Property("材質") }.ToList(), "M-001", "ユーザ定義");
                def.SetPropertyDef(new[] { new XmlDefinitionFileInfo.Property("重量") }.ToList(), "M-002", "ユーザ定義");
                XmlDefinitionFileInfo.Save(def);
            }
            bool[] visible = null;
            string chosen = null;
            using (var d = new Dialogs())
            {
                // 変更を捨てる確認に OK で答え、別のフォルダーの定義ファイルを選ぶ
                d.Button(DialogResult.OK).File(Path.Combine(other, "PropertyDefinitionFile.xml"));
                d.Form<FrmDeletePropertyDefinition>(f =>
                {
                    var models = Dialogs.Find<DataGridView>(f, "dgv_ModelDef");
                    models.CurrentCell = models[1, 0];
                    models[0, 1].Value = true;
                    Dialogs.Click(f, "btn_DeleteModelDef");
                    Dialogs.Click(f, "btn_Reference");
                    chosen = Dialogs.Find<TextBox>(f, "txt_FilePath").Text;
                    visible = models.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray();
                    Dialogs.Click(f, "btn_Save");
                    f.Close();
                });
                new FrmDeletePropertyDefinition(ini).ShowDialog();
                Assert.True(d.Saw("保存せずに移行してもよろしいでしょうか"));
            }
            // 選んだのは別のフォルダーの定義ファイル
            Assert.Contains("other", chosen);
            var saved = XmlDefinitionFileInfo.Load(Path.Combine(other, "PropertyDefinitionFile.xml"));
            Assert.Equal(new[] { "M-001", "M-002" }, saved.Models.Select(m => m.ModelId));
            Assert.Equal(new[] { true, true }, visible);
        }
    }
}
