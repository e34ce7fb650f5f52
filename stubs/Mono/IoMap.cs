// スタンドイン環境: MONO_IOMAP=all の代わり。Mono 6 系はこの環境変数を廃止しており、
// コードの Windows 形式のパス(ドライブ文字、\ 区切り)がそのままファイル名になる。
// MONO_IOMAP が all / drive / case を含むとき、Path.GetFullPath と FileStream に prefix を一度だけ差し込み、
// \ を / に、先頭の "C:" などのドライブ文字を取り除いて(旧 MONO_IOMAP と同じ)解決する。
// Windows 形式のフォルダーで探した Directory.GetFiles の結果は \ 区切りにする。
// Mono では空になる Environment.GetFolderPath(ProgramFiles) は Windows の "C:\Program Files" (を同じく変換したもの)を返す。
// \ を含むパスは Windows と同じに扱う: Path.GetFileName / GetDirectoryName は \ でも区切り、Windows 形式のフォルダーを
// 渡した Directory.GetDirectories も \ 区切りで返し、DriveInfo("C:") はルート "/" のドライブになる。
using System;
using System.IO;
using HarmonyLib;

namespace Stubs
{
    public static class IoMap
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            string v = Environment.GetEnvironmentVariable("MONO_IOMAP");
            if (string.IsNullOrEmpty(v) || Path.DirectorySeparatorChar == '\\') return;
            var harmony = new Harmony("stubs.iomap");
            harmony.Patch(typeof(Path).GetMethod("GetFullPath", new[] { typeof(string) }),
                new HarmonyMethod(typeof(IoMap).GetMethod(nameof(Prefix))));
            // FileStream は GetFullPath を通らないので、パスを受け取る内部コンストラクターにも差し込む
            foreach (var ctor in typeof(FileStream).GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                var ps = ctor.GetParameters();
                if (ps.Length == 7 && ps[0].ParameterType == typeof(string))
                {
                    harmony.Patch(ctor, new HarmonyMethod(typeof(IoMap).GetMethod(nameof(Prefix))));
                }
            }
            // Windows 形式で渡したフォルダーから探したファイルは、Windows と同じく \ 区切りで返す
            harmony.Patch(typeof(Directory).GetMethod("GetFiles", new[] { typeof(string), typeof(string), typeof(SearchOption) }),
                postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FilesPostfix))));
            harmony.Patch(typeof(Environment).GetMethod("GetFolderPath", new[] { typeof(Environment.SpecialFolder), typeof(Environment.SpecialFolderOption) }),
                postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FolderPostfix))));
            harmony.Patch(typeof(DriveInfo).GetConstructor(new[] { typeof(string) }), new HarmonyMethod(typeof(IoMap).GetMethod(nameof(DrivePrefix))));
            harmony.Patch(typeof(Path).GetMethod("GetFileName", new[] { typeof(string) }), new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FileNamePrefix))));
            harmony.Patch(typeof(Path).GetMethod("GetDirectoryName", new[] { typeof(string) }), new HarmonyMethod(typeof(IoMap).GetMethod(nameof(DirectoryNamePrefix))));
            harmony.Patch(typeof(Directory).GetMethod("GetFiles", new[] { typeof(string), typeof(string) }), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FilesPostfix))));
            harmony.Patch(typeof(Directory).GetMethod("GetDirectories", new[] { typeof(string) }), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FilesPostfix))));
        }

        public static void DrivePrefix(ref string driveName)
        {
            driveName = Map(driveName);
        }

        public static bool FileNamePrefix(string path, ref string __result)
        {
            if (path == null || path.IndexOf('\\') < 0) return true;
            __result = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            return false;
        }

        public static bool DirectoryNamePrefix(string path, ref string __result)
        {
            if (path == null || path.IndexOf('\\') < 0) return true;
            int i = path.LastIndexOfAny(new[] { '\\', '/' });
            __result = i < 0 ? "" : path.Substring(0, i);
            // "C:\a" のフォルダーは "C:\"、"C:\" にはフォルダーが無い(Windows と同じ)
            if (i == 2 && path[1] == ':') __result = path.Length == 3 ? null : path.Substring(0, 3);
            return false;
        }

        public static void FolderPostfix(Environment.SpecialFolder folder, ref string __result)
        {
            if (folder == Environment.SpecialFolder.ProgramFiles && string.IsNullOrEmpty(__result)) __result = Map(@"C:\Program Files");
        }

        public static void FilesPostfix(string path, ref string[] __result)
        {
            if (path.Contains("\\") || (path.Length >= 2 && path[1] == ':'))
            {
                for (int i = 0; i < __result.Length; i++) __result[i] = __result[i].Replace('/', '\\');
            }
        }

        public static void Prefix(ref string path)
        {
            path = Map(path);
        }

        /// <summary>Windows 形式のパスを Unix 形式へ</summary>
        public static string Map(string path)
        {
            if (string.IsNullOrEmpty(path)) return path;
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                path = path.Substring(2);
                if (path.Length == 0) path = "/";
            }
            return path;
        }
    }
}
