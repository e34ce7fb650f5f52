// スタンドイン: PDM ボールト(EPDM.Interop.epdm)のフォルダー IEdmFolder5 と、その列挙の位置 IEdmPos5。
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EPDM.Interop.epdm
{
    public class IEdmFolder5
    {
        private readonly EdmVault5 vault;
        private readonly string rel;

        internal IEdmFolder5(EdmVault5 vault, string rel)
        {
            this.vault = vault;
            this.rel = rel;
        }

        public string Name
        {
            get { return Path.GetFileName(vault.Local(rel)); }
        }

        private IEdmPos5 Items(IEnumerable<string> paths)
        {
            return new IEdmPos5(paths.Where(p => rel.Length > 0 || Path.GetFileName(p) != EdmVault5.StateFile).OrderBy(p => p)
                .Select(p => (rel.Length == 0 ? "" : rel + "/") + Path.GetFileName(p)).ToList());
        }

        public IEdmPos5 GetFirstSubFolderPosition()
        {
            return Items(Directory.GetDirectories(vault.Stored(rel)));
        }

        public IEdmFolder5 GetNextSubFolder(IEdmPos5 poPos)
        {
            return new IEdmFolder5(vault, poPos.Next());
        }

        public IEdmPos5 GetFirstFilePosition()
        {
            return Items(Directory.GetFiles(vault.Stored(rel)));
        }

        public IEdmFile5 GetNextFile(IEdmPos5 poPos)
        {
            return new IEdmFile5(vault, poPos.Next());
        }
    }

    public class IEdmPos5
    {
        private readonly List<string> items;
        private int index;

        internal IEdmPos5(List<string> items)
        {
            this.items = items;
        }

        /// <summary>列挙の終わり</summary>
        public bool IsNull
        {
            get { return index >= items.Count; }
        }

        internal string Next()
        {
            return items[index++];
        }
    }
}
