using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    /// <summary>
    /// アセンブリ(図面)の参照ファイルの取得と、参照先の変更
    /// </summary>
    internal class clsRefFilesMgr
    {
        SldWorks swApp;
        string AsmPath;
        ModelDoc2 swDoc;
        //このクラスで開いたか(もとから開いていた文書は閉じない)
        bool bOpened;
        //参照先の変更(変更前のパス、変更後のパス)
        List<string[]> Renames;

        public clsRefFilesMgr(SldWorks _swApp, string asmPath)
        {
            swApp = _swApp;
            AsmPath = asmPath;
            Renames = new List<string[]>();
        }

        /// <summary>
        /// 文書を開く(メッセージは出さない)。開けなければ false
        /// </summary>
        public bool OpenDoc()
        {
            int err = 0;
            int warn = 0;
            bOpened = !InApp(AsmPath);
            try
            {
                int typ = clsListCtrl.IsAsm(Path.GetExtension(AsmPath)) ? (int)swDocumentTypes_e.swDocASSEMBLY : (int)swDocumentTypes_e.swDocDRAWING;
                swDoc = swApp.OpenDoc6(AsmPath, typ, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref err, ref warn);
            }
            catch
            {
                swDoc = null;
            }
            return (swDoc != null);
        }

        /// <summary>
        /// 文書が直接参照するファイル。同じ名前の文書がメモリ上にあれば、そのフォルダーを fld_mem に入れる
        /// </summary>
        public List<clsRefFile> GetRefFiles()
        {
            List<clsRefFile> files = new List<clsRefFile>();
            //名前とパスの組が並ぶ
            object[] deps = (object[])swApp.GetDocumentDependencies2(AsmPath, false, false, false);
            if (deps != null)
            {
                for (int i = 1; i < deps.Length; i += 2)
                {
                    clsRefFile rf = new clsRefFile((string)deps[i]);
                    ModelDoc2 mem = Docs().FirstOrDefault(d => Path.GetFileName(d.GetPathName()).ToUpper() == rf.fname.ToUpper());
                    if (mem != null)
                    {
                        rf.fld_mem = Path.GetDirectoryName(mem.GetPathName());
                    }
                    files.Add(rf);
                }
            }
            return files;
        }

        /// <summary>
        /// このクラスで開いた文書を閉じる
        /// </summary>
        public void CloseDoc()
        {
            if (swDoc != null && bOpened)
            {
                swApp.CloseDoc(AsmPath);
            }
            swDoc = null;
        }

        /// <summary>
        /// 参照先の変更を登録する(Save で書き込む)。文書の参照でなければ false
        /// </summary>
        public bool RenameRefFile(string pathOrg, string pathNew)
        {
            bool rc = GetRefFiles().Exists(x => x.fpath.ToUpper() == pathOrg.ToUpper());
            if (rc)
            {
                Renames.Add(new string[] { pathOrg, pathNew });
            }
            return rc;
        }

        /// <summary>
        /// 登録した参照先の変更をファイルに書き込む(参照の置き換えは閉じた文書に行う)
        /// </summary>
        public bool Save()
        {
            bool rc = true;
            CloseDoc();
            foreach (string[] r in Renames)
            {
                rc &= swApp.ReplaceReferencedDocument(AsmPath, r[0], r[1]);
            }
            return rc;
        }

        private IEnumerable<ModelDoc2> Docs()
        {
            object[] docs = (object[])swApp.GetDocuments();
            return (docs == null) ? new ModelDoc2[0] : docs.Cast<ModelDoc2>();
        }

        private bool InApp(string path)
        {
            return Docs().Any(d => string.Equals(d.GetPathName(), path, StringComparison.OrdinalIgnoreCase));
        }
    }
}
