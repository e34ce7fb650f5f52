// スタンドイン環境: データにバインドした DataGridView の行の削除(.NET Framework の動き)。
// .NET はバインドしたグリッドの Rows.Remove / RemoveAt でバインド先のリストから項目を消し(DataRowView なら行を削除)、
// その変更通知でグリッドの行が消える。Mono はグリッドの行だけを消し、データは残る(027 のルール、031 の検索フォルダー)。
// DataGridViewRowCollection.Remove(RemoveAt もここを通る)に prefix を一度だけ差し込み、削除できるバインド先のリストなら
// グリッドの行を消してから項目を消す(その ItemDeleted ではもう一行は消さない)。Mono はリストが先に縮んだまま
// 次の行を選ぶので、先に行を消して、選んだ行が次の項目を読むようにする(031 の SelectionChanged)。
using System.ComponentModel;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewBoundRowRemove
    {
        private static bool installed;
        private static bool removing;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.datagridviewboundrowremove");
            harmony.Patch(AccessTools.Method(typeof(DataGridViewRowCollection), "Remove"),
                new HarmonyMethod(typeof(DataGridViewBoundRowRemove).GetMethod(nameof(Prefix))));
            harmony.Patch(AccessTools.Method(typeof(DataGridView), "OnListChanged"),
                new HarmonyMethod(typeof(DataGridViewBoundRowRemove).GetMethod(nameof(ListPrefix))));
        }

        public static bool Prefix(DataGridViewRowCollection __instance, DataGridViewRow dataGridViewRow)
        {
            DataGridView grid = dataGridViewRow.DataGridView;
            if (removing || grid == null || grid.DataSource == null || dataGridViewRow.IsNewRow) return true;
            var list = ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember ?? ""]).List as IBindingList;
            if (list == null || !list.AllowRemove) return true;
            int index = dataGridViewRow.Index;
            removing = true;
            try
            {
                __instance.Remove(dataGridViewRow);
                list.RemoveAt(index);
            }
            finally
            {
                removing = false;
            }
            return false;
        }

        /// <summary>消した行の項目の ItemDeleted では、グリッドの行をもう消さない</summary>
        public static bool ListPrefix(ListChangedEventArgs args)
        {
            return !(removing && args.ListChangedType == ListChangedType.ItemDeleted);
        }
    }
}
