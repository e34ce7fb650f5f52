using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.HoleColoring;
using SolidWorks.Interop.sldworks;
using Xunit;
using HC = BRIVIMEX.ES.SWAT.HoleColoring.HoleColoring;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>027 穴フィーチャー色付け</summary>
    public class HoleColoringTests
    {
        // スタンドインの SldWorks が Windows パスの写しを入れるので、AppFolder より先に作る
        static HoleColoringTests() { new SldWorks(); }

        /// <summary>設定ファイル(ini、xml)を消し、xml のパスを返す</summary>
        private static string Reset()
        {
            string env = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.HoleColoring), "HoleColoring");
            File.Delete(env + ".ini");
            File.Delete(env + ".xml");
            return env + ".xml";
        }

        private static SldWorks Open(out ModelDoc2 doc)
        {
            var app = new SldWorks();
            int err = 0, warn = 0;
            doc = app.OpenDoc6(Path.Combine(Models.Copy("HoleColoring.SLDPRT"), "HoleColoring.SLDPRT"), 1, 0, "", ref err, ref warn);
            return app;
        }

        /// <summary>アドインと同じく起動し、メイン画面を act で操作して閉じる</summary>
        private static Dialogs Start(SldWorks app, Action<FrmHoleMain, Dialogs> act)
        {
            var hc = new HC(app);
            bool finished = false;
            hc.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.True(hc.Run());
                FrmHoleMain f = (FrmHoleMain)Dialogs.Field(hc, "frmMain");
                act(f, d);
                f.Close();
                Assert.True(finished);
                return d;
            }
        }

        /// <summary>ルール設定画面で、種類と穴径(null は制限なし)と色のルールを追加する</summary>
        private static void Add(FrmHoleColoring f, Dialogs d, int type, decimal? s, decimal? e, Color c)
        {
            Dialogs.Find<ComboBox>(f, "cmbType").SelectedValue = type;
            Dialogs.Find<CheckBox>(f, "cbDia").Checked = s == null;
            if (s != null)
            {
                Dialogs.Find<NumericUpDown>(f, "numDia_s").Value = s.Value;
                Dialogs.Find<NumericUpDown>(f, "numDia_e").Value = e.Value;
            }
            d.Color(c);
            Click(f, "btnColor");
            Click(f, "btnAdd");
        }

        private static string[] Rules(FrmHoleMain f)
        {
            return f.dsHole.TFILTER.Select("", "id").Cast<DsHole.TFILTERRow>().Select(r => r.Type_Name + " " + (r.IsDia_sNull() ? "-" : r.Dia_s + "~" + r.Dia_e) + " " + r.Color).ToArray();
        }

        [Fact]
        public void RulesAreDefinedOrderedSavedAndReloaded()
        {
            Reset();
            SldWorks app = Open(out _);
            var d = Start(app, (f, dlg) =>
            {
                dlg.Form<FrmHoleColoring>(e =>
                {
                    Add(e, dlg, 2, 6, 5, Color.Red);
                    Add(e, dlg, 2, null, null, Color.Lime);
                    Add(e, dlg, 2, null, null, Color.Blue);   // 同じ種類・範囲: 受け付けない
                    Dialogs.Find<DataGridView>(e, "dgvFilter").Rows[1].Selected = true;
                    Click(e, "btnUp");
                    e.Close();
                });
                Click(f, "btnSetting");
                f.cbRebuild.Checked = true;
            });
            Assert.Single(d.Messages, m => m == "穴フィーチャー色付け|同じ種類・寸法範囲のルールが既に登録されています。");

            Start(app, (f, dlg) =>
            {
                Assert.Equal(new[] { "穴 - #00FF00", "穴 5~6 #FF0000" }, Rules(f));
                Assert.True(f.cbRebuild.Checked);
                Assert.False(f.cbAuto.Checked);
            });
        }

        [Fact]
        public void HolesTakeTheColourOfTheFirstMatchingRule()
        {
            string xml = Reset();
            SldWorks app = Open(out ModelDoc2 doc);
            Start(app, (f, dlg) =>
            {
                f.cbAuto.Checked = true;
                dlg.Form<FrmHoleColoring>(e =>
                {
                    // 先頭に足して消したルールは色を付けず、保存もされない
                    Add(e, dlg, 2, 4, 7, Color.Magenta);
                    Add(e, dlg, 2, 5, 6, Color.Red);
                    var grid = Dialogs.Find<DataGridView>(e, "dgvFilter");
                    grid.CurrentCell = grid[1, 0];
                    Click(e, "btnDel");
                    Add(e, dlg, 2, null, null, Color.Lime);
                    Add(e, dlg, 1, 5, 6, Color.Blue);
                    e.Close();
                });
                Click(f, "btnSetting");
            });
            int err = 0, warn = 0;
            doc.Save3(1, ref err, ref warn);
            var features = Models.Read(doc.GetPathName()).Elements("feature").ToDictionary(x => (string)x.Attribute("name"), x => (string)x.Attribute("material"));
            Assert.Equal("0 0 1 1 1 0.5 0.4 0 0", features["CBORE1"]);
            Assert.Equal("1 0 0 1 1 0.5 0.4 0 0", features["Hole1"]);
            Assert.Equal("0 1 0 1 1 0.5 0.4 0 0", features["Hole2"]);
            Assert.Null(features["Tap1"]);
            Assert.Equal("1 1 0 1 1 0.5 0.4 0 0", features["Hole3"]);
            Assert.DoesNotContain("#FF00FF", File.ReadAllText(xml));
        }

        [Fact]
        public void UnreadableRuleFileLeavesTheDefaultTypes()
        {
            File.WriteAllText(Reset(), "<DsHole><TFILTER>");
            Start(Open(out _), (f, dlg) =>
            {
                Assert.Equal(new[] { "座ぐり穴", "穴", "皿穴", "ねじ穴", "管用ねじ穴" }, f.dsHole.TTYPE.Select("", "id").Select(r => (string)r["Name"]));
                Assert.Empty(f.dsHole.TFILTER.Rows);
            });
        }

        [Fact]
        public void NoPartIsRefused()
        {
            using (var d = new Dialogs())
            {
                Assert.False(new HC(new SldWorks()).Run());
                Assert.True(d.Saw("部品ドキュメントを開いてから実行してください。"));
            }
        }
    }
}
