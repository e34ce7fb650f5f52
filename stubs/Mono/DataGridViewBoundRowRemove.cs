// スタンドイン環境: データにバインドした DataGridView の行の削除(.NET Framework の動き)。
// .NET はバインドしたグリッドの Rows.Remove / RemoveAt でバインド先のリストから項目を消し(DataRowView なら行を削除)、
// その変更通知でグリッドの行が消える。Mono はグリッドの行だけを消し、データは残る(027 のルール、031 の検索フォルダー)。
// DataGridViewRowCollection.Remove(RemoveAt もここを通る)に prefix を一度だけ差し込み、
// 削除できるバインド先のリストなら項目を消す(行は Mono 自身の ItemDeleted の処理で消える)。
using System.ComponentModel;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewBoundRowRemove
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.datagridviewboundrowremove").Patch(AccessTools.Method(typeof(DataGridViewRowCollection), "Remove"),
                new HarmonyMethod(typeof(DataGridViewBoundRowRemove).GetMethod(nameof(Prefix))));
        }

        public static bool Prefix(DataGridViewRow dataGridViewRow)
        {
            DataGridView grid = dataGridViewRow.DataGridView;
            if (grid == null || grid.DataSource == null || dataGridViewRow.IsNewRow) return true;
            var list = ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember ?? ""]).List as IBindingList;
            if (list == null || !list.AllowRemove) return true;
            list.RemoveAt(dataGridViewRow.Index);
            return false;
        }
    }
}
