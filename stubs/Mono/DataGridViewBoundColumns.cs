// スタンドイン環境: データにバインドした DataGridView の列の増減(.NET Framework の動き)。
// .NET はバインド先に列(プロパティ)が加わる・消えると、グリッドの列を足す・外す(ほかの列の設定はそのまま)。
// Mono はその通知で行を作り直すだけなので、DataTable に足した列がグリッドに出ない。
// DataGridView.OnListChanged に prefix を一度だけ差し込み、列を足す・外してから元の処理(行の作り直し)に渡す。
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class DataGridViewBoundColumns
    {
        private static readonly MethodInfo createColumn = AccessTools.Method(typeof(DataGridView), "CreateColumnByType");
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.datagridviewboundcolumns").Patch(AccessTools.Method(typeof(DataGridView), "OnListChanged"),
                new HarmonyMethod(typeof(DataGridViewBoundColumns).GetMethod(nameof(Prefix))));
        }

        public static void Prefix(DataGridView __instance, ListChangedEventArgs args)
        {
            PropertyDescriptor property = args.PropertyDescriptor;
            if (property == null || !__instance.AutoGenerateColumns) return;
            if (args.ListChangedType == ListChangedType.PropertyDescriptorAdded)
            {
                var column = (DataGridViewColumn)createColumn.Invoke(__instance, new object[] { property.PropertyType });
                column.Name = property.DisplayName;
                column.DataPropertyName = property.Name;
                column.ValueType = property.PropertyType;
                __instance.Columns.Add(column);
            }
            else if (args.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
            {
                foreach (DataGridViewColumn column in __instance.Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName == property.Name).ToArray())
                {
                    __instance.Columns.Remove(column);
                }
            }
        }
    }
}
