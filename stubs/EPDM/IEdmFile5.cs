// スタンドイン: PDM ボールト(EPDM.Interop.epdm)のファイル IEdmFile5(ボールトのフォルダーにある最新版と vault.xml の <lock>)。
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EPDM.Interop.epdm
{
    public class IEdmFile5
    {
        private readonly EdmVault5 vault;
        private readonly string rel;

        internal IEdmFile5(EdmVault5 vault, string rel)
        {
            this.vault = vault;
            this.rel = rel;
        }

        public string Name
        {
            get { return Path.GetFileName(rel); }
        }

        /// <summary>チェックアウトしているユーザー(していなければ null)</summary>
        public IEdmUser5 LockedByUser
        {
            get
            {
                XElement l = vault.Lock(rel);
                return l == null ? null : new IEdmUser5((string)l.Attribute("user"));
            }
        }

        /// <summary>チェックアウトしたビューでのパス(していなければ "")</summary>
        public string LockPath
        {
            get { return vault.Lock(rel) == null ? "" : vault.Local(rel); }
        }

        /// <summary>チェックアウトしたコンピューター(していなければ "")</summary>
        public string LockedOnComputer
        {
            get
            {
                XElement l = vault.Lock(rel);
                return l == null ? "" : (string)l.Attribute("computer");
            }
        }

        /// <summary>
        /// チェックイン: ビューのファイルを最新版としてボールトへ写し、チェックアウトを解く。
        /// ログインユーザーがこのコンピューターでチェックアウトしたファイルでなければ失敗する
        /// </summary>
        public void UnlockFile(int lParentWnd, string bsComment, int lEdmUnlockFlags, object poIEdmRefCallback)
        {
            XElement l = vault.Lock(rel);
            if (l == null || (string)l.Attribute("user") != Environment.UserName || (string)l.Attribute("computer") != Environment.MachineName)
            {
                throw new COMException("このコンピューターでチェックアウトしたファイルではありません: " + Name);
            }
            string local = Stubs.IoMap.Map(vault.Local(rel));
            if (File.Exists(local)) File.Copy(local, vault.Stored(rel), true);
            XDocument state = l.Document;
            l.Remove();
            vault.Save(state);
        }

        /// <summary>最新版をビューへ取得する(版とパスの引数は読まない)</summary>
        public void GetFileCopy(int lParentWnd, ref object poVersionNoOrRevisionName, ref object poPathOrFolderID, int lEdmGetFlags, string bsNewName)
        {
            string local = Stubs.IoMap.Map(vault.Local(rel));
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            File.Copy(vault.Stored(rel), local, true);
        }
    }
}
