// スタンドイン環境: データにバインドした DataGridView の新しい行への入力(.NET Framework の動き)。
// .NET は新しい行に打った値をバインド先に新しく足した項目に入れ、その行はそのまま今の行で、下に次の新しい行ができる。
// Mono は新しい行に入ると今の行を消してから項目を足し(今のセルを動かす途中で範囲外を読んで例外)、
// セルの確定のたびに今のセルを次の新しい行へ移し(打った名前と値が二行に分かれる)、足した項目を確定しない。
// Harmony で一度だけ差し込む: 新しい行に入ったら、その行を足した項目(行の位置で結ばれる)の行にして項目を足し、
// EndEdit で新しい行のセルを確定したら、今のセルは動かさずに項目を確定する(リストの DataTable に入る)。
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewBoundNewRow
    {
        private static readonly PropertyInfo dataManager = AccessTools.Property(typeof(DataGridView), "DataManager");
        private static readonly FieldInfo editingRow = AccessTools.Field(typeof(DataGridView), "editing_row");
        private static readonly FieldInfo newRowEditing = AccessTools.Field(typeof(DataGridView), "new_row_editing");
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.datagridviewboundnewrow");
            harmony.Patch(AccessTools.Method(typeof(DataGridView), "OnUserAddedRow"), new HarmonyMethod(typeof(DataGridViewBoundNewRow).GetMethod(nameof(AddedPrefix))));
            harmony.Patch(AccessTools.Method(typeof(DataGridView), "OnListChanged"), new HarmonyMethod(typeof(DataGridViewBoundNewRow).GetMethod(nameof(ListPrefix))));
            harmony.Patch(AccessTools.Method(typeof(DataGridView), "EndEdit", new[] { typeof(DataGridViewDataErrorContexts) }),
                transpiler: new HarmonyMethod(typeof(DataGridViewBoundNewRow).GetMethod(nameof(EndEditTranspiler))));
        }

        /// <summary>新しい行に入った: 行はそのままで、足した項目の行にする</summary>
        public static bool AddedPrefix(DataGridView __instance)
        {
            var cm = (CurrencyManager)dataManager.GetValue(__instance);
            if (cm == null) return true;
            newRowEditing.SetValue(__instance, true);
            editingRow.SetValue(__instance, null);
            cm.AddNew();
            return false;
        }

        /// <summary>足した項目(確定した項目)にもう行があれば、もう一行は作らない</summary>
        public static bool ListPrefix(DataGridView __instance, ListChangedEventArgs args)
        {
            if (args.ListChangedType != ListChangedType.ItemAdded) return true;
            return __instance.Rows.Count - (editingRow.GetValue(__instance) == null ? 0 : 1) < ((CurrencyManager)dataManager.GetValue(__instance)).Count;
        }

        /// <summary>EndEdit の終わりの、次の新しい行への今のセルの移動を項目の確定に替える</summary>
        public static IEnumerable<CodeInstruction> EndEditTranspiler(IEnumerable<CodeInstruction> instructions)
        {
            MethodInfo move = AccessTools.Method(typeof(DataGridView), "MoveCurrentCell");
            foreach (CodeInstruction ins in instructions)
            {
                yield return ins.Calls(move) ? new CodeInstruction(OpCodes.Call, typeof(DataGridViewBoundNewRow).GetMethod(nameof(EndNewRow))) : ins;
            }
        }

        public static void EndNewRow(DataGridView grid, int x, int y, bool select, bool isControl, bool isShift, bool scroll)
        {
            var cm = (CurrencyManager)dataManager.GetValue(grid);
            if (cm != null) cm.EndCurrentEdit();
        }
    }
}
