// スタンドイン環境: DataGridView のセルの ValueType(.NET Framework の動き)。
// .NET ではセル自身に型を設定していなければ列の ValueType を返す。Mono は列の型が決まる前に複製した
// 雛形セルの型(object)を持ち続けるので、データにバインドした列のセルも object になる。
// セルの型が object で列の型が決まっていれば列の型を返す。Harmony で一度だけ差し込む。
// また .NET は編集で打った文字列をセルの ValueType の TypeConverter で値にする(object のセルなら文字列のまま)が、
// Mono はセルの今の値の型の TypeConverter を使う(double の入ったセルに "5O" を打つと Double に変換できずに編集が終わらない)。
// ParseFormattedValue に変換器が渡されていなければ ValueType の TypeConverter を渡す(prefix)。
using System;
using System.ComponentModel;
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
            var harmony = new Harmony("stubs.datagridviewcellvaluetype");
            harmony.Patch(AccessTools.PropertyGetter(typeof(DataGridViewCell), "ValueType"),
                postfix: new HarmonyMethod(typeof(DataGridViewCellValueType).GetMethod(nameof(Postfix))));
            harmony.Patch(AccessTools.Method(typeof(DataGridViewCell), "ParseFormattedValue"),
                new HarmonyMethod(typeof(DataGridViewCellValueType).GetMethod(nameof(ParsePrefix))));
        }

        public static void Postfix(DataGridViewCell __instance, ref Type __result)
        {
            if (__result == typeof(object) && __instance.OwningColumn != null && __instance.OwningColumn.ValueType != null)
            {
                __result = __instance.OwningColumn.ValueType;
            }
        }

        public static void ParsePrefix(DataGridViewCell __instance, ref TypeConverter valueTypeConverter)
        {
            if (valueTypeConverter == null && __instance.ValueType != null)
            {
                valueTypeConverter = TypeDescriptor.GetConverter(__instance.ValueType);
            }
        }
    }
}
