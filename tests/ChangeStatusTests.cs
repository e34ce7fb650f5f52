using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using SolidWorks.Interop.sldworks;
using TemplateDesign.ChangeStatus;
using Xunit;
using Tree = ComponentTree.ComponentTree;

namespace Tests
{
    /// <summary>004 ステータス変更</summary>
    public class ChangeStatusTests
    {
        /// <summary>Assy の下に同じ Sub(Pin を持つ)が二つと Bolt</summary>
        private static Tree Comps()
        {
            var tree = new Tree();
            foreach (string c in new[] { "0 Assy", "1 Sub", "2 Pin", "1 Sub", "2 Pin", "1 Bolt" })
            {
                tree.Add(new Tree.CompInfo { level = int.Parse(c.Split(' ')[0]), compName = c.Split(' ')[1], configration = "Default" });
            }
            return tree;
        }

        /// <summary>画面を開き、(行, 列)のチェックボックスを順にクリックして設定完了する</summary>
        private static Dialogs Click(Tree tree, params int[] rowCols)
        {
            new SldWorks();
            using (var d = new Dialogs())
            {
                d.Form<Frm_changeStatus>(f =>
                {
                    var grid = Dialogs.Find<TreeGridView>(f, "tgv_CompTree");
                    for (int i = 0; i < rowCols.Length; i += 2)
                    {
                        RecombineCompoTests.Handler(f, "tgv_CompTree_CellContentClick", grid, new DataGridViewCellEventArgs(rowCols[i + 1], rowCols[i]));
                    }
                    Dialogs.Find<Button>(f, "btn_Enter").PerformClick();
                });
                var frm = new Frm_changeStatus(tree);
                frm.ShowDialog();
                Assert.True(frm.isSetting);
                return d;
            }
        }

        private static string[] Status(Tree tree)
        {
            return tree.Select(c => c.compName + (c.statusInfo.isSuppres ? " 抑制" : "") + (c.statusInfo.isHidden ? " 非表示" : "")).ToArray();
        }

        [Fact]
        public void 抑制と非表示を構成部品ツリーに書き同じサブアセンブリの写しにも映す()
        {
            Tree tree = Comps();
            Dialogs d = Click(tree, 5, 1, 2, 2);
            Assert.True(d.Saw("ステータス情報の設定を完了しました。"));
            Assert.Equal(new[] { "Assy", "Sub", "Pin 非表示", "Sub", "Pin 非表示", "Bolt 抑制" }, Status(tree));
        }

        [Fact]
        public void 親を隠すと子も隠れ子を表示すると親も表示に戻る()
        {
            Tree tree = Comps();
            Click(tree, 1, 2, 2, 2);
            Assert.Equal(new[] { "Assy", "Sub", "Pin", "Sub", "Pin", "Bolt" }, Status(tree));
            tree = Comps();
            Click(tree, 1, 2);
            Assert.Equal(new[] { "Assy", "Sub 非表示", "Pin 非表示", "Sub", "Pin", "Bolt" }, Status(tree));
        }
    }
}
