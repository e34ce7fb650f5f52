// スタンドイン環境: DataGridView のセルの ValueType(.NET Framework の動き)。
// .NET ではセル自身に型を設定していなければ列の ValueType を返す。Mono は列の型が決まる前に複製した
// 雛形セルの型(object)を持ち続けるので、データにバインドした列のセルも object になる。
// セルの型が object で列の型が決まっていれば列の型を返す。Harmony で一度だけ差し込む。
using System;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewCellValueType
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.datagridviewcellvaluetype").Patch(AccessTools.PropertyGetter(typeof(DataGridViewCell), "ValueType"),
                postfix: new HarmonyMethod(typeof(DataGridViewCellValueType).GetMethod(nameof(Postfix))));
        }

        public static void Postfix(DataGridViewCell __instance, ref Type __result)
        {
            if (__result == typeof(object) && __instance.OwningColumn != null && __instance.OwningColumn.ValueType != null)
            {
                __result = __instance.OwningColumn.ValueType;
            }
        }
    }
}
