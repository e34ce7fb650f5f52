// スタンドイン環境: バインドした DataGridView の列の DataPropertyName の設定(.NET Framework の動き)。
// .NET はバインド済みのグリッドで列の DataPropertyName が変わると、その列をバインド先のその項目に結び直して値を出す。
// Mono は通知を上げるだけで、列は結ばれないまま空のセルになる(009 は DataSource の後で平面名の列を結ぶ)。
// DataGridView.OnColumnDataPropertyNameChanged に postfix を一度だけ差し込み、列の結び先を探し直して描き直す。
using System.Reflection;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewColumnDataPropertyName
    {
        private static readonly MethodInfo find = AccessTools.Method(typeof(DataGridView), "FindDataColumnIndex");
        private static readonly PropertyInfo index = AccessTools.Property(typeof(DataGridViewColumn), "DataColumnIndex");
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.datagridviewcolumndatapropertyname").Patch(AccessTools.Method(typeof(DataGridView), "OnColumnDataPropertyNameChanged"),
                postfix: new HarmonyMethod(typeof(DataGridViewColumnDataPropertyName).GetMethod(nameof(Postfix))));
        }

        public static void Postfix(DataGridView __instance, DataGridViewColumnEventArgs e)
        {
            index.SetValue(e.Column, find.Invoke(__instance, new object[] { e.Column }));
            __instance.Invalidate();
        }
    }
}
