// スタンドイン環境: CLSID による COM クラスの生成(Type.GetTypeFromCLSID / Marshal.GetTypeFromCLSID)。
// Mono には COM がなく、__ComObject を作ろうとするとプロセスごと落ちる。
// 同じ Guid 属性を持つスタンドインのクラスがあれば、その型を返すよう Harmony の prefix を差し込む。
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace Stubs
{
    public static class ComActivation
    {
        public static void Install()
        {
            var harmony = new Harmony("stubs.comactivation");
            var prefix = new HarmonyMethod(typeof(ComActivation).GetMethod(nameof(Prefix)));
            foreach (MethodInfo m in typeof(Type).GetMethods().Concat(typeof(Marshal).GetMethods())
                .Where(m => m.Name == "GetTypeFromCLSID" && m.GetParameters()[0].ParameterType == typeof(Guid)))
            {
                harmony.Patch(m, prefix);
            }
        }

        public static bool Prefix(object[] __args, ref Type __result)
        {
            var clsid = (Guid)__args[0];
            __result = typeof(ComActivation).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == clsid);
            return __result == null;
        }
    }
}
