// スタンドイン: PDM ボールト(EPDM.Interop.epdm)の検索 IEdmSearch5 と結果 IEdmSearchResult5。
// ボールトのルートから、名前の型(% は任意の文字列、_ は任意の1文字、大文字小文字を区別しない)に合う
// ファイル(チェックアウト中 / 以外)とフォルダーを探す。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace EPDM.Interop.epdm
{
    public class IEdmSearch5
    {
        private readonly EdmVault5 vault;
        private List<string> results;
        private int index;

        internal IEdmSearch5(EdmVault5 vault)
        {
            this.vault = vault;
        }

        public bool FindLockedFiles { get; set; }
        public bool FindUnlockedFiles { get; set; }
        public bool FindFiles { get; set; }
        public bool FindFolders { get; set; }
        public bool Recursive { get; set; }
        public string FileName { get; set; }

        public IEdmSearchResult5 GetFirstResult()
        {
            Regex name = new Regex("^" + Regex.Escape(FileName ?? "%").Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
            SearchOption option = Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            results = new List<string>();
            if (FindFolders)
            {
                results.AddRange(Directory.GetDirectories(vault.Folder, "*", option).Select(Rel).Where(r => name.IsMatch(Path.GetFileName(r))));
            }
            if (FindFiles)
            {
                results.AddRange(Directory.GetFiles(vault.Folder, "*", option).Select(Rel)
                    .Where(r => r != EdmVault5.StateFile && name.IsMatch(Path.GetFileName(r)))
                    .Where(r => vault.Lock(r) != null ? FindLockedFiles : FindUnlockedFiles));
            }
            results.Sort();
            index = 0;
            return GetNextResult();
        }

        public IEdmSearchResult5 GetNextResult()
        {
            return index < results.Count ? new IEdmSearchResult5(vault.Local(results[index++])) : null;
        }

        private string Rel(string stored)
        {
            return stored.Substring(vault.Folder.Length + 1);
        }
    }

    public class IEdmSearchResult5
    {
        internal IEdmSearchResult5(string path)
        {
            Path = path;
        }

        /// <summary>ビューでのパス</summary>
        public string Path { get; private set; }
    }
}
