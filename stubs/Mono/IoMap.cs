// スタンドイン環境: MONO_IOMAP=all の代わり。Mono 6 系はこの環境変数を廃止しており、
// コードの Windows 形式のパス(ドライブ文字、\ 区切り)がそのままファイル名になる。
// MONO_IOMAP が all / drive / case を含むとき、Path.GetFullPath と FileStream に prefix を一度だけ差し込み、
// \ を / に、先頭の "C:" などのドライブ文字を取り除いて(旧 MONO_IOMAP と同じ)解決する。
// Windows 形式のフォルダーで探した Directory.GetFiles の結果は \ 区切りにする。
// Mono では空になる Environment.GetFolderPath(ProgramFiles) は Windows の "C:\Program Files" (を同じく変換したもの)を返す。
// \ を含むパスは Windows と同じに扱う: Path.GetFileName / GetDirectoryName は \ でも区切り、Path.Combine は \ でつなぎ、
// Windows 形式のフォルダーを渡した Directory.GetDirectories も \ 区切りで返し、DriveInfo("C:") はルート "/" のドライブになる。
// Windows はファイル名のパターン("*.sldprt" など)の大文字小文字を区別しないが、Mono は区別する: パターン付きの
// Directory.GetFiles / GetDirectories / Enumerate… が使う既定の設定を区別しないものにする。
// ファイルとフォルダーのダイアログは Windows では "C:\…" を返すが、Mono は "/…" を返す: 一覧と同じく Windows 形式
// ("C:" と \ 区切り。Map で元に戻る)にして返す(FileDialog.FileName / FileNames、FolderBrowserDialog.SelectedPath)。
// 選んだ画像を開く Bitmap(パス)と、画像をファイルへ書く Image.Save(パス, …) も Windows 形式のパスを読み替える。
// Windows のプロファイルにいつもあるデスクトップ、ドキュメント、ピクチャのフォルダーは、無ければ作って返す。
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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
            harmony.Patch(typeof(Path).GetMethod("Combine", new[] { typeof(string), typeof(string) }), new HarmonyMethod(typeof(IoMap).GetMethod(nameof(CombinePrefix))));
            harmony.Patch(typeof(Directory).GetMethod("GetFiles", new[] { typeof(string), typeof(string) }), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FilesPostfix))));
            harmony.Patch(typeof(Directory).GetMethod("GetDirectories", new[] { typeof(string) }), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(FilesPostfix))));
            Type options = typeof(Directory).Assembly.GetType("System.IO.EnumerationOptions");
            PropertyInfo casing = options.GetProperty("MatchCasing");
            foreach (string name in new[] { "Compatible", "CompatibleRecursive" })
            {
                casing.SetValue(options.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), Enum.ToObject(casing.PropertyType, 2)); // CaseInsensitive
            }
            harmony.Patch(typeof(FileDialog).GetProperty("FileName").GetGetMethod(), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(PickedPostfix))));
            harmony.Patch(typeof(FolderBrowserDialog).GetProperty("SelectedPath").GetGetMethod(), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(PickedPostfix))));
            harmony.Patch(typeof(FileDialog).GetProperty("FileNames").GetGetMethod(), postfix: new HarmonyMethod(typeof(IoMap).GetMethod(nameof(PickedsPostfix))));
            // 画像ファイルの Bitmap は GetFullPath を通らずにネイティブの GDI+ へパスを渡す
            harmony.Patch(typeof(System.Drawing.Bitmap).GetConstructor(new[] { typeof(string), typeof(bool) }), new HarmonyMethod(typeof(IoMap).GetMethod(nameof(BitmapPrefix))));
            foreach (MethodInfo save in typeof(System.Drawing.Image).GetMethods())
            {
                if (save.Name == "Save" && save.GetParameters()[0].ParameterType == typeof(string)) harmony.Patch(save, new HarmonyMethod(typeof(IoMap).GetMethod(nameof(BitmapPrefix))));
            }
        }

        public static void BitmapPrefix(ref string filename)
        {
            filename = Map(filename);
        }

        /// <summary>ダイアログで選んだ Unix 形式のパスを Windows 形式へ</summary>
        public static void PickedPostfix(ref string __result)
        {
            if (__result != null && __result.StartsWith("/")) __result = "C:" + __result.Replace('/', '\\');
        }

        public static void PickedsPostfix(string[] __result)
        {
            for (int i = 0; i < __result.Length; i++) PickedPostfix(ref __result[i]);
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

        public static bool CombinePrefix(string path1, string path2, ref string __result)
        {
            if (path1 == null || path2 == null || path1.IndexOf('\\') < 0) return true;
            // 後ろがルートからのパスならそのもの、でなければ \ でつなぐ(Windows と同じ)
            if (path2.StartsWith("\\") || path2.StartsWith("/") || (path2.Length > 1 && path2[1] == ':')) __result = path2;
            else __result = path1 + ("\\/:".IndexOf(path1[path1.Length - 1]) < 0 ? "\\" : "") + path2;
            return false;
        }

        public static void FolderPostfix(Environment.SpecialFolder folder, ref string __result)
        {
            if (folder == Environment.SpecialFolder.ProgramFiles && string.IsNullOrEmpty(__result)) __result = Map(@"C:\Program Files");
            if ((folder == Environment.SpecialFolder.Desktop || folder == Environment.SpecialFolder.MyDocuments || folder == Environment.SpecialFolder.MyPictures)
                && !string.IsNullOrEmpty(__result)) Directory.CreateDirectory(__result);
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
