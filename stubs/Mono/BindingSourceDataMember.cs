// スタンドイン環境: BindingSource.DataMember の初期化中の検査(.NET Framework の動き)。
// .NET は BeginInit～EndInit の間は DataSource を変えても DataMember を検査せず、EndInit で解決する。
// Mono は初期化中にも検査し、まだデータソースのない BindingSource を指す DataMember("TRFList" など)を消すので、
// 初期化中は検査しない。Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class BindingSourceDataMember
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.bindingsourcedatamember");
            harmony.Patch(AccessTools.Method(typeof(BindingSource), "ResetDataMemberIfInvalid"), new HarmonyMethod(typeof(BindingSourceDataMember).GetMethod(nameof(Prefix))));
        }

        /// <summary>初期化中は検査しない</summary>
        public static bool Prefix(bool ___is_initialized)
        {
            return ___is_initialized;
        }
    }
}
