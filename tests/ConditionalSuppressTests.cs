using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.ConditionalSuppress;
using SolidWorks.Interop.sldworks;
using Xunit;
using CS = BRIVIMEX.ES.SWAT.ConditionalSuppress.ConditionalSuppress;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>008 条件付き抑制/抑制解除</summary>
    public class ConditionalSuppressTests
    {
        private static string Open(out SldWorks app, string name = "ConditionalSuppress.SLDPRT")
        {
            string path = Path.Combine(Models.Copy(name), name);
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 1, 0, "", ref err, ref warn);
            return path;
        }

        /// <summary>アドインと同じく ConditionalSuppress を起動し、ルール設定画面を act で操作して閉じる</summary>
        private static (bool run, bool finished, Dialogs d) Start(SldWorks app, Action<frmSetCondition> act, Action<Dialogs> more = null)
        {
            var cs = new CS(app);
            bool finished = false;
            cs.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                d.Form<frmSetCondition>(f => { act(f); f.Close(); });
                more?.Invoke(d);
                bool run = cs.Run();
                cs.Dispose();
                return (run, finished, d);
            }
        }

        /// <summary>ルール設定ファイル(テストごとに別の名前)</summary>
        private static string RuleFile(string name)
        {
            return Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.ConditionalSuppress), name + ".xml").Replace('\\', '/');
        }

        /// <summary>ルールを入力して「ルール設定」を押す(sign は条件コンボの番号)</summary>
        private static void SetRule(Form f, string rule, string feature, string dim, int sign1, string value1, int sign2 = 0, string value2 = "", int way = 0)
        {
            Dialogs.Find<TextBox>(f, "txtRuleName").Text = rule;
            Dialogs.Find<TextBox>(f, "txtFeatureName").Text = feature;
            Dialogs.Find<TextBox>(f, "txtDimName").Text = dim;
            Dialogs.Find<ComboBox>(f, "cboSign1").SelectedIndex = sign1;
            Dialogs.Find<TextBox>(f, "txtValue1").Text = value1;
            Dialogs.Find<ComboBox>(f, "cboSign2").SelectedIndex = sign2;
            Dialogs.Find<TextBox>(f, "txtValue2").Text = value2;
            Dialogs.Find<ComboBox>(f, "cboWay").SelectedIndex = way;
            Click(f, "btnSetRule");
        }

        private static string[] Rows(Form f)
        {
            return Dialogs.Find<DataGridView>(f, "dgvRule").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        private static XmlSizeRule.ChangeDim Rule(string name, string feature, string dim, int sign1, double value1, int sign2, double value2, int way)
        {
            return new XmlSizeRule.ChangeDim
            {
                RuleName = name,
                RuleType = way,
                SizeRules = new[] { new XmlSizeRule.SizeRule { ConditionDimName = dim, SignOfInequalityFrom = sign1, CompareValueFrom = value1, SignOfInequalityTo = sign2, CompareValueTo = value2 } },
                SizeChanges = new[] { new XmlSizeRule.SizeChange { ChangeDimName = feature } },
            };
        }

        [Fact]
        public void ルールを設定して保存する()
        {
            Open(out SldWorks app);
            string name = "t" + Guid.NewGuid().ToString("N");
            string[] shown = null;
            var r = Start(app, f =>
            {
                Dialogs.Find<ComboBox>(f, "cboFileName").Text = name;
                SetRule(f, "R1", "Cut-Extrude1", "D1@Sketch1", 1, "10");
                // 同じルール名は置き換わる
                SetRule(f, "R1", "Fillet1", "D1@Sketch1", 3, "40", 6, "60");
                SetRule(f, "R2", "Cut-Extrude1", "D1@Sketch1", 2, "50", 0, "", 1);
                shown = Rows(f);
                Click(f, "btnSave");
            });
            Assert.True(r.run);
            Assert.True(r.finished);
            Assert.Equal(new[]
            {
                "R1|Fillet1|D1@Sketch1|より大きい (>) , 以下 (<=)|40 , 60|抑制",
                "R2|Cut-Extrude1|D1@Sketch1|等しくない (≠)|50|抑制解除",
            }, shown);
            Assert.True(r.d.Saw("保存が完了しました。"));
            XmlSizeRule saved = XmlSizeRule.Load(RuleFile(name));
            File.Delete(RuleFile(name));
            Assert.Equal(new[] { "R1", "R2" }, saved.ChangeDims.Select(c => c.RuleName).ToArray());
            XmlSizeRule.SizeRule c1 = saved.ChangeDims[0].SizeRules[0];
            Assert.Equal(new object[] { "D1@Sketch1", 3, 40.0, 6, 60.0, "Fillet1", 0 },
                new object[] { c1.ConditionDimName, c1.SignOfInequalityFrom, c1.CompareValueFrom, c1.SignOfInequalityTo, c1.CompareValueTo, saved.ChangeDims[0].SizeChanges[0].ChangeDimName, saved.ChangeDims[0].RuleType });
            Assert.Equal(1, saved.ChangeDims[1].RuleType);
        }

        [Fact]
        public void 保存したルールを読み込み行の削除を保存する()
        {
            Open(out SldWorks app);
            string name = "t" + Guid.NewGuid().ToString("N");
            XmlSizeRule.Save(new XmlSizeRule { FilePath = RuleFile(name), ChangeDims = new[] { Rule("R1", "Fillet1", "D1@Sketch1", 5, 10, 0, 0, 0), Rule("R2", "Cut-Extrude1", "D1@Sketch1", 1, 50, 0, 0, 1) } });
            string[] shown = null;
            var r = Start(app, f =>
            {
                Dialogs.Find<ComboBox>(f, "cboFileName").Text = name;
                Click(f, "btnGetRule");
                shown = Rows(f);
                var grid = Dialogs.Find<DataGridView>(f, "dgvRule");
                grid.Rows.RemoveAt(0);
                // 利用者が行を削除したときと同じ通知
                typeof(DataGridView).GetMethod("OnUserDeletedRow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewRowEventArgs(new DataGridViewRow()) });
                Click(f, "btnSave");
            });
            Assert.Equal(new[]
            {
                "R1|Fillet1|D1@Sketch1|より小さい (<)|10|抑制",
                "R2|Cut-Extrude1|D1@Sketch1|等しい (=)|50|抑制解除",
            }, shown);
            // 読み込んだファイルへの保存は上書きの確認をしない
            Assert.False(r.d.Saw("上書きしますか"));
            XmlSizeRule saved = XmlSizeRule.Load(RuleFile(name));
            File.Delete(RuleFile(name));
            Assert.Equal(new[] { "R2" }, saved.ChangeDims.Select(c => c.RuleName).ToArray());
        }

        [Fact]
        public void 実行で条件を満たすルールのフィーチャーが抑制と抑制解除され保存したモデルに残る()
        {
            string path = Open(out SldWorks app);
            string name = "t" + Guid.NewGuid().ToString("N");
            XmlSizeRule.Save(new XmlSizeRule
            {
                FilePath = RuleFile(name),
                ChangeDims = new[]
                {
                    Rule("R1", "Fillet1", "D1@Sketch1", 3, 40, 6, 50, 0),        // 40 < 50 <= 50: 抑制
                    Rule("R2", "Cut-Extrude1", "D1@Sketch1", 1, 50, 0, 0, 1),    // = 50: 抑制解除
                    Rule("R3", "Boss-Extrude1", "D1@Sketch1", 4, 40, 5, 50, 0),  // 50 < 50 は満たさない
                    Rule("R4", "Sketch2", "D9@Sketch1", 2, 0, 0, 0, 0),          // 寸法がない
                },
            });
            var r = Start(app, f =>
            {
                Dialogs.Find<ComboBox>(f, "cboFileName").Text = name;
                Click(f, "btnExecute");
            });
            File.Delete(RuleFile(name));
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            Assert.Empty(r.d.Messages);
            Assert.Equal(new[] { "Fillet1" }, Models.Read(path).Descendants("feature")
                .Where(e => (string)e.Attribute("suppressed") == "true").Select(e => (string)e.Attribute("name")).ToArray());
        }

        [Fact]
        public void 入力の誤りはルール設定の前に拒まれる()
        {
            Open(out SldWorks app);
            string[] shown = null;
            var r = Start(app, f =>
            {
                SetRule(f, "", "F", "D", 1, "1");
                SetRule(f, "R", "", "D", 1, "1");
                SetRule(f, "R", "F", "", 1, "1");
                SetRule(f, "R", "F", "D", 0, "1");
                SetRule(f, "R", "F", "D", 1, "x");
                SetRule(f, "R", "F", "D", 3, "1", 4, "");
                SetRule(f, "R", "F", "D", 4, "1", 3, "2");
                SetRule(f, "R", "F", "D", 6, "1", 5, "2");
                shown = Rows(f);
            });
            Assert.Empty(shown);
            Assert.Equal(new[]
            {
                "ルール名を入力してください。",
                "フィーチャー名を入力してください。",
                "寸法名を入力してください。",
                "条件を選択してください。",
                "比較値(左)の入力に誤りがあります。確認してください。",
                "比較値(右)の入力に誤りがあります。確認してください。",
                "「より大きい」と「以上」は同時に選択できません。",
                "「より小さい」と「以下」は同時に選択できません。",
            }, r.d.Messages.Select(m => m.Split('|')[1]).ToArray());
        }

        [Fact]
        public void ファイルの確認と削除()
        {
            Open(out SldWorks app);
            string name = "t" + Guid.NewGuid().ToString("N");
            XmlSizeRule.Save(new XmlSizeRule { FilePath = RuleFile(name), ChangeDims = new[] { Rule("R1", "Fillet1", "D1@Sketch1", 1, 50, 0, 0, 0) } });
            bool listed = false;
            var r = Start(app, f =>
            {
                var file = Dialogs.Find<ComboBox>(f, "cboFileName");
                listed = file.Items.Contains(name);
                file.Text = "";
                Click(f, "btnGetRule");            // 名前がない
                file.Text = "a/b";
                Click(f, "btnSave");               // 使えない文字
                file.Text = name + "x";
                Click(f, "btnExecute");            // 保存したルールがない
                file.Text = name;
                Click(f, "btnSave");               // 読み込んでいない既存ファイル: 上書きしない
                Click(f, "btnDelete");
                Click(f, "btnDelete");             // もうない
            }, d => d.Button(DialogResult.OK).Button(DialogResult.OK).Button(DialogResult.OK).Button(DialogResult.No));
            Assert.True(listed);
            Assert.Equal(new[]
            {
                "ファイル名を入力してください。",
                "保存先のパスが正しくありません。",
                "先にルールを設定して保存してください。",
                "このファイルは既に存在します。\n上書きしますか？",
                "ルール設定ファイルを削除します。よろしいですか？",
                "保存先のパスが正しくありません。",
            }, r.d.Messages.Select(m => m.Split('|')[1]).ToArray());
            Assert.False(File.Exists(RuleFile(name)));
        }

        [Fact]
        public void 部品以外では起動しない()
        {
            string dir = Models.Copy("Drawing.SLDDRW");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Drawing.SLDDRW"), 3, 0, "", ref err, ref warn);
            var r = Start(app, f => { });
            Assert.False(r.run);
            Assert.True(r.finished);
            Assert.True(r.d.Saw(BRIVIMEX.ES.SWAT.Common.Message.NOT_PART_DOCUMENT));
        }
    }
}
