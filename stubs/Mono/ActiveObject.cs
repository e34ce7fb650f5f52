// スタンドイン: Marshal.GetActiveObject(起動中のプログラムのオブジェクトを ProgID で得る)。
// Mono には COM がない。スタンドインのルートオブジェクトが生成時に自分を登録し、その ProgID を
// 渡されたときは登録したオブジェクトを返すよう、Harmony の prefix を一度だけ差し込む。
using System.Collections.Generic;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace Stubs
{
    public static class ActiveObject
    {
        private static readonly Dictionary<string, object> running = new Dictionary<string, object>();

        /// <summary>起動中のオブジェクトとして登録する(同じ ProgID は後のもので置き換える)</summary>
        public static void Register(string progID, object o)
        {
            if (running.Count == 0)
            {
                new Harmony("stubs.activeobject").Patch(typeof(Marshal).GetMethod("GetActiveObject"),
                    new HarmonyMethod(typeof(ActiveObject).GetMethod(nameof(Prefix))));
            }
            running[progID.ToLowerInvariant()] = o;
        }

        public static bool Prefix(string progID, ref object __result)
        {
            return !running.TryGetValue(progID.ToLowerInvariant(), out __result);
        }
    }
}
