using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using SolidWorks.Interop.sldworks;
using TemplateDesign.ChangeSize;
using TemplateDesign.Common;
using Xunit;
using Tree = ComponentTree.ComponentTree;

namespace Tests
{
    /// <summary>003 形状変更</summary>
    public class ChangeSizeTests
    {
        /// <summary>寸法定義ファイルのフォルダーを指す ini(写しのフォルダー)</summary>
        internal static Cls_IniInfo Ini(string dir)
        {
            string ini = Path.Combine(dir, "TemplateDesign.ini");
            File.WriteAllText(ini, "[PATH]\nSizeDefFilePath=" + dir + "\nPropertyDefFilePath=" + dir + "\n");
            return new Cls_IniInfo(ini);
        }

        /// <summary>寸法の行(表示名)の変更後の値を入力する</summary>
        internal static void Input(DataGridView grid, string dispName, string value)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == dispName).Cells[2];
            grid.BeginEdit(false);
            grid.CurrentCell.Value = value;
            grid.EndEdit();
        }

        /// <summary>部品名・コンフィギュレーション・種類・表示名・寸法値の表(1行目は見出し)</summary>
        internal static string Book(string dir, params string[] rows)
        {
            string path = Path.Combine(dir, "寸法.xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                string[] all = new[] { "部品名|コンフィギュレーション|種類|表示名|寸法値" }.Concat(rows).ToArray();
                for (int r = 0; r < all.Length; r++)
                {
                    string[] cells = all[r].Split('|');
                    for (int c = 0; c < cells.Length; c++) ws.Cell(r + 1, c + 1).Value = cells[c];
                }
                wb.SaveAs(path);
            }
            return path;
        }

        /// <summary>TdDesign(TdBase、TdSub の下に TdPin)の構成部品ツリーで画面を開き、act の後に設定完了する</summary>
        private static Dialogs Run(Action<Dialogs, string> prepare, Action<Frm_changeSize, TreeView, DataGridView> act, out Tree tree, out string dir)
        {
            RecombineCompoTests.Open(out dir);
            tree = new Tree();
            foreach (string c in new[] { "0 TdDesign SLDASM", "1 TdBase SLDPRT", "1 TdSub SLDASM", "2 TdPin SLDPRT" })
            {
                string[] s = c.Split(' ');
                tree.Add(new Tree.CompInfo { level = int.Parse(s[0]), compName = s[1], configration = "Default", pathName = Path.Combine(dir, s[1] + "." + s[2]) });
            }
            var d = new Dialogs();
            prepare(d, dir);
            d.Form<Frm_changeSize>(f =>
            {
                _ = f.BindingContext;
                act(f, Dialogs.Find<TreeView>(f, "trv_CompTree"), Dialogs.Find<DataGridView>(f, "dgv_DimensionList"));
                Dialogs.Find<Button>(f, "btn_Enter").PerformClick();
            });
            new Frm_changeSize(tree, Ini(dir)).ShowDialog();
            d.Dispose();
            return d;
        }

        [Fact]
        public void 選んだ部品の式と寸法を定義の表示名で並べ入力した値を構成部品ツリーに書く()
        {
            string[] rows = null;
            Dialogs d = Run((dd, dir) => { }, (f, tree, grid) =>
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
                Input(grid, "長さ", "-5");
                Input(grid, "長さ", "95.5");
                Input(grid, "全幅", "70");
            }, out Tree comps, out _);
            // 寸法のないフィーチャー(Cut-Extrude1)の下のスケッチの寸法も並ぶ
            Assert.Equal(new[] { "全幅|60", "長さ|80", "穴径|10" }, rows);
            Assert.True(d.Saw("数値以外は入力できません。"));
            Assert.True(d.Saw("寸法変更情報の設定を完了しました。"));
            Assert.Equal(new[] { "D1@Sketch1=95.5", "幅=70" }, comps[1].sizeList.Select(s => s.sizeName + "=" + s.dimVal));
        }

        [Fact]
        public void Excelの行を部品とコンフィギュレーションで取り込み不備な行は黄色にする()
        {
            string book = null;
            Dialogs d = Run((dd, dir) => dd.File(book = Book(dir, "TdPin|Default|SLDPRT|ピン長さ|25", "TdBase|Default|SLDPRT|長さ|abc")),
                (f, tree, grid) => Dialogs.Find<Button>(f, "button_Import").PerformClick(), out Tree comps, out _);
            Assert.True(d.Saw("インポートされていない寸法値が存在します。Excelファイルを確認してください。"));
            Assert.Equal(new[] { "D1@Boss-Extrude1=25" }, comps[3].sizeList.Select(s => s.sizeName + "=" + s.dimVal));
            Assert.Empty(comps[1].sizeList);
            using (var wb = new XLWorkbook(book))
            {
                Assert.Equal(XLColor.Yellow.Color.ToArgb(), wb.Worksheet(1).Cell(3, 4).Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.NotEqual(XLColor.Yellow.Color.ToArgb(), wb.Worksheet(1).Cell(2, 4).Style.Fill.BackgroundColor.Color.ToArgb());
            }
        }

        [Fact]
        public void 同じ部品の続く行も選択済みのノードに取り込む()
        {
            Dialogs d = Run((dd, dir) => dd.File(Book(dir, "TdBase|Default|SLDPRT|長さ|95", "TdBase|Default|SLDPRT|全幅|70")),
                (f, tree, grid) => Dialogs.Find<Button>(f, "button_Import").PerformClick(), out Tree comps, out _);
            Assert.False(d.Saw("インポートされていない寸法値が存在します。"));
            Assert.Equal(new[] { "D1@Sketch1=95", "幅=70" }, comps[1].sizeList.Select(s => s.sizeName + "=" + s.dimVal));
        }
    }
}
