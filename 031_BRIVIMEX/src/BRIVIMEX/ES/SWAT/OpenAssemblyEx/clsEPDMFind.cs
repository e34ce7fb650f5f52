/*
 * Answers whether local paths lie inside a PDM vault view, and asks that vault for folder
 * contents, file existence and latest copies. The constructor creates the vault object and caches
 * the local views. IsInVault matches a path against those views by prefix and records the result.
 * The folder and file lookups then log into the matched vault before asking it for objects.
 * Callers read IsInVaultLast right after a lookup to learn whether the last path checked was in a
 * vault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    public class clsEPDMFind
    {
        /// <summary>
        /// False when creating the vault object threw; every vault call below is skipped while it
        /// is false.
        /// </summary>
        bool bEPDMValid;

        IEdmVault8 Vault;
        /// <summary>
        /// Local vault views cached from the vault; IsInVault scans them in order and takes the
        /// first whose root prefixes the path.
        /// </summary>
        EdmViewInfo[] vInfos;

        /// <summary>
        /// Result and matched root of the most recent IsInVault call, read by callers after
        /// ExistFile to decide whether to fetch a latest copy.
        /// </summary>
        bool bInVaultLast;
        string vaultRootLast = "";

        /// <summary>
        /// Name of the vault currently logged into, so repeated lookups in the same vault skip the
        /// login.
        /// </summary>
        string LoginedVaultName;

        public clsEPDMFind()
        {
            try
            {
                IEdmVault8 vault = (IEdmVault8)(new EdmVault5());
                Vault = vault;

                bEPDMValid = true;
                ReGetVInfos();
            }
            catch (Exception ex)
            {
                bEPDMValid = false;
            }
        }

        /// <summary>
        /// Public so callers can refresh the view list after views are added or removed.
        /// </summary>
        public void ReGetVInfos()
        {
            if (bEPDMValid)
            {
                Vault.GetVaultViews(out vInfos, true);
            }
        }

        /// <summary>
        /// Upper-cases the path and forces exactly one trailing separator, so "c:\Work\A" and
        /// "c:\Work\A\" both become "C:\WORK\A\" before the prefix test.
        /// </summary>
        string ToForComp(string path)
        {
            string s = path.ToUpper().TrimEnd(Path.DirectorySeparatorChar);
            return s + Path.DirectorySeparatorChar;
        }

        void VaultLogin(string vaultName, Form frm)
        {
            // A null name means no login yet. A different name means the cached vault object
            // belongs to another vault.
            if (LoginedVaultName == null || vaultName != LoginedVaultName)
            {
                // An already logged-in object is replaced by a fresh one before logging into the
                // new vault.
                if (Vault.IsLoggedIn)
                {
                    IEdmVault5 vault = (IEdmVault5)(new EdmVault5());
                    Vault = (IEdmVault8)vault;
                }

                // A null form passes window handle 0 to the login.
                Vault.LoginAuto(vaultName, frm == null ? 0 : frm.Handle.ToInt32());
                LoginedVaultName = vaultName;
            }
        }

        /// <summary>
        /// The comparison ignores case. vaultRootLast changes only on a match, so after a miss it
        /// still holds the previous root.
        /// </summary>
        public bool IsInVault(string path, ref EdmViewInfo vInfo_out)
        {
            bool rc = false;

            if (bEPDMValid)
            {
                var s = ToForComp(path);
                foreach (var vInfo in vInfos)
                {
                    rc = s.StartsWith(vInfo.mbsPath.ToUpper());
                    if(rc)
                    {
                        vInfo_out = vInfo;
                        vaultRootLast = vInfo.mbsPath;
                        break;
                    }
                }
            }

            bInVaultLast = rc;
            return rc;
        }
        public bool IsInVault(string path)
        {
            bool rc = false;
            if (bEPDMValid)
            {
                EdmViewInfo vInfo = default(EdmViewInfo);
                rc = IsInVault(path, ref vInfo);
            }
            return rc;
        }

        /// <summary>
        /// Returns null when the path is outside every view; otherwise logs into the matching vault
        /// first.
        /// </summary>
        private IEdmFolder5 GetVaultFolder(string fld, Form frm)
        {
            IEdmFolder5 rc = null;

            EdmViewInfo vInfo = default(EdmViewInfo);
            if (IsInVault(fld, ref vInfo))
            {
                VaultLogin(vInfo.mbsVaultName, frm);
                rc = Vault.GetFolderFromPath(fld); 
            }

            return rc;
        }

        private IEdmFile5 GetVaultFile(string path, Form frm)
        {
            IEdmFile5 rc = null;

            EdmViewInfo vInfo = default(EdmViewInfo);
            if (IsInVault(path, ref vInfo))
            {
                VaultLogin(vInfo.mbsVaultName, frm);
                IEdmFolder5 ppoRetParentFolder;
                rc = Vault.GetFileFromPath(path, out ppoRetParentFolder);
            }

            return rc;
        }

        /// <summary>
        /// Lists subfolders when bFolder is true, else files, joining each name onto the caller's
        /// fld string. Returns an empty array outside a vault or when the folder is not found.
        /// </summary>
        public string[] GetFiles(string fld, Form frm, bool bFolder)
        {
            var ff = new List<string>();

            EdmViewInfo vInfo = default(EdmViewInfo);
            if (IsInVault(fld, ref vInfo))
            {
                var fld2 = GetVaultFolder(fld, frm);
                if(fld2 != null)
                {
                    IEdmPos5 pos; 
                    if (bFolder)
                    {
                        pos = fld2.GetFirstSubFolderPosition();
                        while (!pos.IsNull)
                        {
                            var f = fld2.GetNextSubFolder(pos);
                            ff.Add(Path.Combine(fld, f.Name));
                        }
                    }
                    else
                    {
                        pos = fld2.GetFirstFilePosition();
                        while (!pos.IsNull)
                        {
                            var f = fld2.GetNextFile(pos);
                            ff.Add(Path.Combine(fld, f.Name));
                        }
                    }
                }
            }

            return ff.ToArray();
        }

        public bool ExistFolder(string path, Form frm)
        {
            var rc = (GetVaultFolder(path, frm) != null);
            return rc;
        }

        /// <summary>
        /// Lists the parent folder from the vault and compares full paths case-insensitively, so
        /// existence means the file is listed in the vault folder.
        /// </summary>
        public bool ExistFile(string path, Form frm)
        {
            var fld = Path.GetDirectoryName(path);
            var ff = GetFiles(fld, frm, false);
            var idx = ff.ToList().FindIndex(x => x.ToUpper() == path.ToUpper());
            return (idx >= 0);
        }

        /// <summary>
        /// Works only when the global get-latest option is on. Any exception leaves the result
        /// false. A copy is skipped when the file is locked on this computer, and the result is
        /// true only after a copy was requested.
        /// </summary>
        public bool GetLastest(string path, Form frm)
        {
            var rc = false;
            var getLatest = OpenAssemblyEx.bGetLastest;
            if (getLatest == true)
            {
                try
                {
                    var file = GetVaultFile(path, frm);
                    if (file.LockedOnComputer != Environment.MachineName)
                    {
                        object p = 0;
                        object v = 0;

                        var id = frm == null ? 0 : frm.Handle.ToInt32();
                        file.GetFileCopy(id, ref p, ref v, 1, null);
                        rc = true;
                    }
                }
                catch { }
            }


            return rc;
        }

        public bool IsEPDM { get { return bEPDMValid; } }

        public bool IsInVaultLast { get { return bInVaultLast; } }
        public string VaultRootLast { get { return vaultRootLast; } }

    }
}
