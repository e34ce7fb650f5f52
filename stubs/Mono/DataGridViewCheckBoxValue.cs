// スタンドイン環境: チェックボックスのセルの TrueValue / FalseValue(.NET Framework の動き)。
// .NET は値が TrueValue なら ON、FalseValue なら OFF と描く(004 は "1" / "0" の文字列を持つ)。
// Mono は bool と CheckState しか見ず、ほかの値は不確定として描く。値が TrueValue / FalseValue なら ON / OFF にする。
// また .NET はクリックした ON / OFF の確定(ParseFormattedValue)で TrueValue / FalseValue を値にするが、
// Mono は bool のまま値にする。ON / OFF に TrueValue / FalseValue があればそれを返す(prefix)。
// Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewCheckBoxValue
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.datagridviewcheckboxvalue");
            harmony.Patch(AccessTools.Method(typeof(DataGridViewCheckBoxCell), "GetCurrentValue"),
                postfix: new HarmonyMethod(typeof(DataGridViewCheckBoxValue).GetMethod(nameof(Postfix))));
            harmony.Patch(AccessTools.Method(typeof(DataGridViewCheckBoxCell), "ParseFormattedValue"),
                new HarmonyMethod(typeof(DataGridViewCheckBoxValue).GetMethod(nameof(ParsePrefix))));
        }

        public static void Postfix(DataGridViewCheckBoxCell __instance, ref CheckState __result)
        {
            object value = __instance.Value;
            if (__result != CheckState.Indeterminate || value == null) return;
            if (value.Equals(__instance.TrueValue)) __result = CheckState.Checked;
            else if (value.Equals(__instance.FalseValue)) __result = CheckState.Unchecked;
        }

        public static bool ParsePrefix(DataGridViewCheckBoxCell __instance, object formattedValue, ref object __result)
        {
            object value = formattedValue is bool check ? (check ? __instance.TrueValue : __instance.FalseValue) : null;
            if (value == null) return true;
            __result = value;
            return false;
        }
    }
}
