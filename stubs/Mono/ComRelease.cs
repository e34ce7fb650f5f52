// スタンドイン: Marshal.ReleaseComObject / FinalReleaseComObject の受け入れ。
// Mono には COM がなく、管理オブジェクトを渡すと例外になる。スタンドインの
// オブジェクトを渡されたときだけ 0 を返すよう、Harmony の prefix を一度だけ差し込む。
// FinalReleaseComObject したオブジェクトは覚えておき、COM と同じく以後の使用を拒めるようにする(PDM ボールト)。
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace Stubs
{
    public static class ComRelease
    {
        private static bool installed;

        /// <summary>ルートオブジェクトの生成時に呼ぶ</summary>
        public static void Install()
        {
            if (installed) return;
            installed = true;
            var harmony = new Harmony("stubs.comrelease");
            var prefix = new HarmonyMethod(typeof(ComRelease).GetMethod(nameof(Prefix)));
            harmony.Patch(typeof(Marshal).GetMethod("ReleaseComObject"), prefix);
            harmony.Patch(typeof(Marshal).GetMethod("FinalReleaseComObject"), new HarmonyMethod(typeof(ComRelease).GetMethod(nameof(FinalPrefix))));
        }

        public static bool Prefix(object o, ref int __result)
        {
            if (o != null && o.GetType().Assembly == typeof(ComRelease).Assembly)
            {
                __result = 0;
                return false;
            }
            return true;
        }

        /// <summary>FinalReleaseComObject で解放したスタンドインのオブジェクト(COM と同じく以後は使えない)</summary>
        private static readonly ConditionalWeakTable<object, object> released = new ConditionalWeakTable<object, object>();

        public static bool FinalPrefix(object o, ref int __result)
        {
            bool run = Prefix(o, ref __result);
            if (!run && !IsReleased(o)) released.Add(o, null);
            return run;
        }

        public static bool IsReleased(object o)
        {
            return released.TryGetValue(o, out object _);
        }
    }
}
