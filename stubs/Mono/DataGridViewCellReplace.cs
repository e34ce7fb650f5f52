// スタンドイン環境: 行のセルの置き換え(row.Cells[i] = セル。.NET Framework の動き)。
// .NET ではその位置のセルが新しいセルに替わる。Mono の DataGridViewCellCollection の indexer は Insert を呼ぶので、
// セルが一つ増えて後ろの列がずれる(034 は行ごとにコンボやテキストのセルを入れ替える)。
// 既存の位置なら取り除いてから入れる。Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewCellReplace
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.datagridviewcellreplace");
            harmony.Patch(AccessTools.Method(typeof(DataGridViewCellCollection), "set_Item", new[] { typeof(int), typeof(DataGridViewCell) }),
                new HarmonyMethod(typeof(DataGridViewCellReplace).GetMethod(nameof(Prefix))));
        }

        /// <summary>その位置にセルがあれば置き換える</summary>
        public static bool Prefix(DataGridViewCellCollection __instance, int index, DataGridViewCell value)
        {
            if (value == null || index >= __instance.Count) return true;
            __instance.RemoveAt(index);
            __instance.Insert(index, value);
            return false;
        }
    }
}
