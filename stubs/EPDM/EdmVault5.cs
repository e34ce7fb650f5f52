// スタンドイン: PDM ボールト(EPDM.Interop.epdm)のボールトオブジェクト EdmVault5。
// ボールトはこのマシン上のフォルダー: 設定 HKLM\Software\SolidWorks\Applications\PDMWorks Enterprise
// (なければ ...\SolidWorks PDM Enterprise)の値 Location のフォルダーの下で、vault.xml を持つサブフォルダーが
// 1つのボールト(名前はフォルダー名)。ボールトのフォルダーがファイルの最新版を持ち、vault.xml の view が
// ローカルのビュー(作業フォルダー)、<lock> がチェックアウト(誰が、どのコンピューターで)を持つ。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Win32;

namespace EPDM.Interop.epdm
{
    public class EdmVault5 : IEdmVault8, IEdmUserMgr5
    {
        /// <summary>ボールトを置くフォルダーを指す設定(アドインの PDM メニューと同じキーを同じ順に読む)</summary>
        public static readonly string[] SettingKeys =
        {
            @"Software\SolidWorks\Applications\PDMWorks Enterprise",
            @"Software\SolidWorks\Applications\SolidWorks PDM Enterprise",
        };
        public const string SettingValue = "Location";
        public const string StateFile = "vault.xml";

        /// <summary>ログインしたボールトのフォルダー(最新版の置き場)</summary>
        internal string Folder;
        /// <summary>ログインしたボールトのビュー(ローカルの作業フォルダー)</summary>
        internal string View;

        /// <summary>PDM のクライアントがなければ(設定がなければ)作れない</summary>
        public EdmVault5()
        {
            Stubs.Windows.Install();
            if (Location() == null) throw new COMException("PDM のクライアントがインストールされていません。");
        }

        /// <summary>設定のフォルダー(最初にあるキーの値 Location、なければ null)</summary>
        private static string Location()
        {
            foreach (string name in SettingKeys)
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(name))
                {
                    if (key != null) return key.GetValue(SettingValue) as string;
                }
            }
            return null;
        }

        /// <summary>設定のフォルダーの下のボールト(vault.xml を持つフォルダー)</summary>
        private static IEnumerable<string> Vaults()
        {
            string folder = Stubs.IoMap.Map(Location());
            if (folder == null || !Directory.Exists(folder)) return new string[0];
            return Directory.GetDirectories(folder).Where(d => File.Exists(Path.Combine(d, StateFile))).OrderBy(d => d).ToList();
        }

        private static string ViewOf(string vault)
        {
            return (string)XDocument.Load(Path.Combine(vault, StateFile)).Root.Attribute("view");
        }

        /// <summary>パスのビュー内の相対パス("/" 区切り、ビューそのものは "")。ビューの外なら null</summary>
        internal static string Relative(string view, string path)
        {
            string v = Stubs.IoMap.Map(view).TrimEnd('/');
            string p = Stubs.IoMap.Map(path).TrimEnd('/');
            if (string.Equals(p, v, StringComparison.OrdinalIgnoreCase)) return "";
            return p.StartsWith(v + "/", StringComparison.OrdinalIgnoreCase) ? p.Substring(v.Length + 1) : null;
        }

        /// <summary>解放済み(Marshal.FinalReleaseComObject)のオブジェクトは COM と同じく使えない</summary>
        private void Live()
        {
            if (Stubs.ComRelease.IsReleased(this)) throw new InvalidComObjectException("基になる RCW から切断された COM オブジェクトは使用できません。");
        }

        private void LoggedIn()
        {
            Live();
            if (Folder == null) throw new COMException("ボールトにログインしていません。");
        }

        public bool IsLoggedIn
        {
            get { Live(); return Folder != null; }
        }

        /// <summary>ボールトへこのマシンのログインユーザーでログインする。名前のボールトがなければ失敗する</summary>
        public void LoginAuto(string bsVaultName, int lParentWnd)
        {
            Live();
            string dir = Vaults().FirstOrDefault(d => string.Equals(Path.GetFileName(d), bsVaultName, StringComparison.OrdinalIgnoreCase));
            if (dir == null) throw new COMException("ボールトがありません: " + bsVaultName);
            Folder = dir;
            View = ViewOf(dir);
        }

        /// <summary>パスを含むビューのボールト名。どのビューにもなければ失敗する</summary>
        public string GetVaultNameFromPath(string bsPath)
        {
            Live();
            string dir = Vaults().FirstOrDefault(d => Relative(ViewOf(d), bsPath) != null);
            if (dir == null) throw new COMException("ボールトのビューではありません: " + bsPath);
            return Path.GetFileName(dir);
        }

        /// <summary>このマシンのボールトのビュー(ボールト名とビューのフォルダー)</summary>
        public void GetVaultViews(out EdmViewInfo[] ppoViews, bool bOnlyLoggedIn)
        {
            Live();
            ppoViews = Vaults().Select(d => new EdmViewInfo { mbsVaultName = Path.GetFileName(d), mbsPath = ViewOf(d) }).ToArray();
        }

        public IEdmUser5 GetLoggedInUser()
        {
            LoggedIn();
            return new IEdmUser5(Environment.UserName);
        }

        public IEdmSearch5 CreateSearch()
        {
            LoggedIn();
            return new IEdmSearch5(this);
        }

        /// <summary>ビュー内のパスのボールトのフォルダー(なければ null)</summary>
        public IEdmFolder5 GetFolderFromPath(string bsFolderPath)
        {
            LoggedIn();
            string rel = Relative(View, bsFolderPath);
            return rel != null && Directory.Exists(Stored(rel)) ? new IEdmFolder5(this, rel) : null;
        }

        /// <summary>ビュー内のパスのボールトのファイル(なければ null)とその親フォルダー</summary>
        public IEdmFile5 GetFileFromPath(string bsFilePath, out IEdmFolder5 ppoRetParentFolder)
        {
            LoggedIn();
            ppoRetParentFolder = null;
            string rel = Relative(View, bsFilePath);
            if (rel == null || rel.Length == 0 || !File.Exists(Stored(rel))) return null;
            ppoRetParentFolder = new IEdmFolder5(this, rel.Contains("/") ? rel.Substring(0, rel.LastIndexOf('/')) : "");
            return new IEdmFile5(this, rel);
        }

        /// <summary>ボールトが持つ最新版のパス</summary>
        internal string Stored(string rel)
        {
            return rel.Length == 0 ? Folder : Path.Combine(Folder, rel);
        }

        /// <summary>ビューでのパス(ビューの書き方の区切りで)</summary>
        internal string Local(string rel)
        {
            char sep = View.Contains("\\") ? '\\' : '/';
            return rel.Length == 0 ? View : View.TrimEnd('\\', '/') + sep + rel.Replace('/', sep);
        }

        /// <summary>ファイルのチェックアウト(なければ null)。状態はその都度 vault.xml から読む</summary>
        internal XElement Lock(string rel)
        {
            return XDocument.Load(Path.Combine(Folder, StateFile)).Root.Elements("lock").FirstOrDefault(l => string.Equals((string)l.Attribute("path"), rel, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>状態を vault.xml へ書き戻す</summary>
        internal void Save(XDocument state)
        {
            state.Save(Path.Combine(Folder, StateFile));
        }
    }
}
