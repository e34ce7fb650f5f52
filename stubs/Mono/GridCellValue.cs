// スタンドイン環境: DataGridView のセルの値の変更通知を .NET Framework と同じにする。
// .NET はセルの値が変わったときだけ CellValueChanged を上げるが、Mono は同じ値でも別に箱詰めした値(bool など)なら上げる。
// 変更通知の中で他の行の値を同じ値に設定し直すコード(036 の参照ファイルへのチェック)が Mono では止まらなくなるので、
// DataGridViewCell.SetValue に prefix を一度だけ差し込み、今の値と等しい値の設定を飛ばす。
using System.Reflection;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class GridCellValue
    {
        private static readonly MethodInfo getValue = AccessTools.Method(typeof(DataGridViewCell), "GetValue", new[] { typeof(int) });
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.gridcellvalue").Patch(AccessTools.Method(typeof(DataGridViewCell), "SetValue", new[] { typeof(int), typeof(object) }),
                new HarmonyMethod(typeof(GridCellValue).GetMethod(nameof(Prefix))));
        }

        public static bool Prefix(DataGridViewCell __instance, int rowIndex, object value, ref bool __result)
        {
            if (__instance.DataGridView == null || rowIndex < 0 || value == null || !value.Equals(getValue.Invoke(__instance, new object[] { rowIndex }))) return true;
            __result = true;
            return false;
        }
    }
}
