// スタンドイン環境: DataGridView のセルの値の変更通知を .NET Framework と同じにする。
// .NET はセルの値が変わったときだけ CellValueChanged を上げるが、Mono は同じ値でも別に箱詰めした値(bool など)なら上げる。
// 変更通知の中で他の行の値を同じ値に設定し直すコード(036 の参照ファイルへのチェック)が Mono では止まらなくなるので、
// DataGridViewCell.SetValue に prefix を一度だけ差し込み、今の値と等しい値の設定を飛ばす。
// また .NET は編集中の現在のセルに値を設定すると編集コントロールにも映す(003 は値を入れてから EndEdit する)が、
// Mono は編集コントロールの古い値で確定するので、postfix でテキストの編集コントロールを読み直す(RefreshEdit。確定で値を書くときは同じ文字列なので読み直さない)。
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
                new HarmonyMethod(typeof(GridCellValue).GetMethod(nameof(Prefix))), new HarmonyMethod(typeof(GridCellValue).GetMethod(nameof(Postfix))));
        }

        public static bool Prefix(DataGridViewCell __instance, int rowIndex, object value, ref bool __result)
        {
            if (__instance.DataGridView == null || rowIndex < 0 || value == null || !value.Equals(getValue.Invoke(__instance, new object[] { rowIndex }))) return true;
            __result = true;
            return false;
        }

        /// <summary>編集中の現在のセルで、テキストの編集コントロールが別の値を持っていれば新しい値を映す</summary>
        public static void Postfix(DataGridViewCell __instance)
        {
            DataGridView grid = __instance.DataGridView;
            TextBox box = grid == null ? null : grid.EditingControl as TextBox;
            if (box != null && grid.CurrentCell == __instance && box.Text != System.Convert.ToString(__instance.Value)) grid.RefreshEdit();
        }
    }
}
