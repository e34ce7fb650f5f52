// スタンドイン環境: DataGridView のセルごとの ReadOnly(.NET Framework の動き)。
// .NET では列が ReadOnly でも、セルの ReadOnly を false にすればそのセルは編集できる。
// Mono はセルの状態(InheritedState)に列・行の ReadOnly をそのまま重ねるので編集が始まらない。
// セル自身に false が設定されていれば ReadOnly を外す。Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewCellReadOnly
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.datagridviewcellreadonly");
            harmony.Patch(AccessTools.Method(typeof(DataGridViewCell), "GetInheritedState"), postfix: new HarmonyMethod(typeof(DataGridViewCellReadOnly).GetMethod(nameof(Postfix))));
        }

        /// <summary>セル自身に ReadOnly=false が設定されていれば(表全体が ReadOnly でない限り)編集できる</summary>
        public static void Postfix(DataGridViewCell __instance, DataGridViewTriState ___readOnly, ref DataGridViewElementStates __result)
        {
            if (___readOnly == DataGridViewTriState.False && !(__instance.DataGridView != null && __instance.DataGridView.ReadOnly))
            {
                __result &= ~DataGridViewElementStates.ReadOnly;
            }
        }
    }
}
