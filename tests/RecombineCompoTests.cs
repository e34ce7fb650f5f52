using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdvancedDataGridView;
using SolidWorks.Interop.sldworks;
using TemplateDesign.RecombineCompo;
using Xunit;

namespace Tests
{
    /// <summary>034 構成部品組み換え</summary>
    public class RecombineCompoTests
    {
        /// <summary>テンプレートのアセンブリ(TdDesign)とその部品を写して開く</summary>
        internal static SldWorks Open(out string dir)
        {
            dir = Models.Copy("TdDesign.SLDASM", "TdSub.SLDASM", "TdBase.SLDPRT", "TdBolt.SLDPRT", "TdPin.SLDPRT", "TdPlain.SLDPRT", "TdExtra.SLDPRT", "SizeDefinitionFile.xml");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "TdDesign.SLDASM"), 2, 0, "", ref err, ref warn);
            return app;
        }

        /// <summary>行のコンボ(処理・参照後コンフィギュレーション)で項目を選ぶ</summary>
        internal static void Choose(TreeGridView grid, int row, int col, string item)
        {
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = item;
        }

        /// <summary>画面の非公開のイベント処理を呼ぶ</summary>
        internal static void Handler(Form f, string name, params object[] args)
        {
            f.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
        }

        /// <summary>
        /// TdBolt を参照切替(M8)、TdPlain-1 を TdExtra(Long)に置換、TdPlain-2 を削除、TdExtra を追加して設定完了する
        /// </summary>
        internal static void Plan(FrmRecombineCompo f, string dir)
        {
            var grid = Dialogs.Find<TreeGridView>(f, "tgv_CompTree");
            // Mono は BindingContext を初めて作るとき(最初のコンボの編集)にグリッドの現在のセルを先頭に戻すので、先に作っておく
            _ = f.BindingContext;
            Choose(grid, 2, 2, "参照切替");
            Choose(grid, 2, 5, "M8");
            Choose(grid, 3, 2, "置換");
            grid.CurrentCell = grid[4, 3];
            Handler(f, "tgv_CompTree_CellContentClick", grid, new DataGridViewCellEventArgs(4, 3));
            Choose(grid, 3, 5, "Long");
            Choose(grid, 4, 2, "削除");
            Dialogs.Find<Button>(f, "btn_AddRow").PerformClick();
            grid.CurrentCell = grid[4, 7];
            Handler(f, "tgv_CompTree_CellContentClick", grid, new DataGridViewCellEventArgs(4, 7));
            Dialogs.Find<Button>(f, "btn_Set").PerformClick();
        }

        [Fact]
        public void 参照切替置換削除追加の結果を構成部品ツリーと組み換え情報で返す()
        {
            SldWorks app = Open(out string dir);
            using (var d = new Dialogs())
            {
                d.File(Path.Combine(dir, "TdExtra.SLDPRT")).File(Path.Combine(dir, "TdExtra.SLDPRT"));
                var f = new FrmRecombineCompo(app, new List<RecombineCompoInfo>());
                f.Shown += (o, e) => Plan(f, dir);
                f.ShowDialog();
                Assert.True(d.Saw("構成部品の組み換え情報を設定しました。"));
                Assert.Equal(new[] { "0 TdDesign Default", "1 TdBase Default", "1 TdBolt M8", "1 TdExtra Long", "1 TdSub Default", "2 TdPin Default", "1 TdExtra Default" },
                    f.returnCompTree.Select(c => c.level + " " + c.compName + " " + c.configration));
                Assert.Equal(new[] { null, null, "参照切替", "置換", "削除", null, null, "追加" }, f.returnRecombineCompoList.Select(r => r.process));
            }
        }
    }
}
