// スタンドイン環境: BindingSource.Sort の初期化中の設定(.NET Framework の動き)。
// .NET は BeginInit～EndInit の間に設定された Sort を覚えておき、EndInit でデータソースに当てる。
// Mono は初期化中のまだ空のリスト(並べ替え不可)に当てようとして ArgumentException になるので、
// 初期化中は値を覚えるだけにし、リストが作り直されたとき(ResetList)に当てる。Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class BindingSourceSort
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.bindingsourcesort");
            harmony.Patch(AccessTools.PropertySetter(typeof(BindingSource), "Sort"), new HarmonyMethod(typeof(BindingSourceSort).GetMethod(nameof(Prefix))));
            harmony.Patch(AccessTools.Method(typeof(BindingSource), "ResetList"), postfix: new HarmonyMethod(typeof(BindingSourceSort).GetMethod(nameof(Postfix))));
        }

        /// <summary>初期化中は値を覚えるだけ</summary>
        public static bool Prefix(string value, bool ___is_initialized, ref string ___sort)
        {
            if (___is_initialized) return true;
            ___sort = value;
            return false;
        }

        /// <summary>作り直したリストに覚えた並べ替えを当てる</summary>
        public static void Postfix(BindingSource __instance, bool ___is_initialized, string ___sort)
        {
            if (___is_initialized && !string.IsNullOrEmpty(___sort) && __instance.SupportsSorting)
            {
                __instance.Sort = ___sort;
            }
        }
    }
}
