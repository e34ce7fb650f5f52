using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PropertyCheck;
using ClosedXML.Excel;
using SolidWorks.Interop.sldworks;
using Xunit;
using Check = BRIVIMEX.ES.SWAT.PropertyCheck.PropertyCheck;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>022 プロパティチェック</summary>
    public class PropertyCheckTests
    {
        private static readonly string[] Header = { "プロパティ種別", "構成名", "プロパティ名", "チェックルール", "禁止文字", "最大バイト数" };

        /// <summary>ルールのブック(1行目は見出し)を dir に作る</summary>
        private static string Rules(string dir, params string[][] rows)
        {
            string path = Path.Combine(dir, "rule.xlsx");
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("rule");
                foreach (var row in new[] { Header }.Concat(rows).Select((r, i) => new { r, i }))
                {
                    for (int c = 0; c < row.r.Length; c++)
                    {
                        int n;
                        ws.Cell(row.i + 1, c + 1).Value = int.TryParse(row.r[c], out n) ? (XLCellValue)n : row.r[c];
                    }
                }
                wb.SaveAs(path);
            }
            return path;
        }

        /// <summary>アドインと同じく PropertyCheck を起動し、frmMain に act を行って閉じる</summary>
        private static Dialogs Start(Action<frmMain, Dialogs> act)
        {
            var ppc = new Check(new SldWorks());
            bool finished = false;
            ppc.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.True(ppc.Run());
                frmMain f = Application.OpenForms.OfType<frmMain>().Single();
                act(f, d);
                f.Close();
                Assert.True(finished);
                return d;
            }
        }

        [Fact]
        public void 違反だけが結果のブックに出て設定が次回に残る()
        {
            new SldWorks();
            File.Delete(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.PropertyCheck) + @"\PropertyCheck.ini");
            string dir = Models.Copy("PropertyCheck.SLDPRT", "PropertyCheckOK.SLDASM");
            string ng = Path.Combine(dir, "PropertyCheck.SLDPRT");
            string outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            string rule = Rules(dir,
                new[] { "ユーザー定義", "", "品番", "未入力" },
                new[] { "ユーザー定義", "", "品名", "未入力,禁止文字", "/\\" },
                new[] { "構成固有", "Default", "材質", "バイト数", "", "10" },
                new[] { "ユーザー定義", "", "備考", "未入力" });
            Dialogs shown = Start((f, d) =>
            {
                string ok = Path.Combine(dir, "PropertyCheckOK.SLDASM");
                d.File(rule).File(ng).File(ok).File(ok).Folder(outDir);
                Click(f, "btn_Reference");
                Click(f, "btn_Add");
                Click(f, "btn_Add");
                // 一覧で選んだファイルは削除で外れる
                ListBox list = Dialogs.Find<ListBox>(f, "lst_FilePath");
                list.SelectedIndex = 1;
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Click(f, "btn_Delete");
                Assert.Equal(new object[] { Models.W(ng) }, list.Items.Cast<object>());
                Click(f, "btn_Add");
                Click(f, "btn_Execute");
            });
            string result = Directory.GetFiles(outDir).Single();
            Assert.True(shown.Saw(Path.GetFileName(result)));
            using (var wb = new XLWorkbook(result))
            {
                string[] rows = wb.Worksheet("result").RowsUsed().Select(r => string.Join("|", Enumerable.Range(1, 7).Select(c => r.Cell(c).GetString()))).ToArray();
                Assert.Equal(new[]
                {
                    "ファイル名|プロパティ種別|構成名|プロパティ名|値|チェックルール|チェック結果",
                    ng + "|ユーザー定義||品番||未入力|値が入力されていません。",
                    ng + "|ユーザー定義||品名|ブラケット/L|禁止文字|禁止文字が含まれています : /",
                    ng + "|構成固有|Default|材質|ステンレス鋼|バイト数|値が 10 バイトを超えています。",
                }, rows);
            }
            Start((f, d) => Assert.Equal(rule, Dialogs.Find<TextBox>(f, "txt_RuleFilePath").Text));
        }

        [Fact]
        public void 誤りのあるルールは黄色の印を付けて保存しチェックしない()
        {
            new SldWorks();
            string dir = Models.Copy("PropertyCheck.SLDPRT");
            string rule = Rules(dir, new[] { "ユーザー定義", "", "品番", "長さ" }, new[] { "構成固有", "", "材質", "バイト数", "", "0" });
            Dialogs shown = Start((f, d) =>
            {
                Dialogs.Find<TextBox>(f, "txt_RuleFilePath").Text = rule;
                Dialogs.Find<ListBox>(f, "lst_FilePath").Items.Add(Path.Combine(dir, "PropertyCheck.SLDPRT"));
                Click(f, "btn_Execute");
            });
            Assert.True(shown.Saw("ルールファイルを読み込めないか"));
            using (var wb = new XLWorkbook(rule))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                Func<int, int, bool> yellow = (r, c) => ws.Cell(r, c).Style.Fill.BackgroundColor.Color.ToArgb() == Color.Yellow.ToArgb();
                Assert.True(yellow(2, 4));
                Assert.True(yellow(3, 2));
                Assert.True(yellow(3, 6));
                Assert.False(yellow(2, 3));
            }
        }

        [Fact]
        public void ファイルがなければ実行しない()
        {
            Dialogs shown = Start((f, d) => Click(f, "btn_Execute"));
            Assert.Equal(new[] { "プロパティチェック|チェックするファイルを追加してください。" }, shown.Messages);
        }
    }
}
