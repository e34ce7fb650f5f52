/*
 * Decides file and folder existence and lists folder contents, choosing the vault through
 * clsEPDMFind when a path lies in a vault view and the local file system otherwise. Each method
 * makes that choice on its own, and every vault-side check also updates the vault finder's
 * last-lookup state.
 */
using System.IO;
using BRIVIMEX.ES.SWAT.Common;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    class clsFileCtl
    {
        public clsEPDMFind cEf;
        Form Frm;

        public clsFileCtl(clsEPDMFind cef, Form frm)
        {
            cEf = cef;
            Frm = frm;
        }

        /// <summary>
        /// Without a vault finder, every path is treated as outside a vault.
        /// </summary>
        private bool IsInVault(string path)
        {
            bool rc = false;
            if(cEf != null)
            {
                rc = cEf.IsInVault(path);
            }
            return rc;
        }

        public bool ExistFile(string path)
        {
            var rc = false;

            if (IsInVault(path))
            {
                rc = cEf.ExistFile(path, Frm);
            }
            else
            {
                // For a local path, true requires both that the item is on disk and that
                // Utility.IsInVault reports false.
                rc = File.Exists(path);
                if (rc)
                {
                    rc = !Utility.IsInVault(path);
                }
            }
            return rc;
        }

        public bool ExistFolder(string path)
        {
            var rc = false;

            if (IsInVault(path))
            {
                rc = cEf.ExistFolder(path, Frm);
            }
            else
            {
                rc = Directory.Exists(path);
                if (rc)
                {
                    rc = !Utility.IsInVault(path);
                }
            }
            return rc;
        }

        public string[] GetFiles(string path)
        {
            string[] ff;
            if (IsInVault(path))
            {
                ff = cEf.GetFiles(path, Frm, false);
            }
            else
            {
                ff = Directory.GetFiles(path);
            }
            return ff;
        }

        /// <summary>
        /// Folder listing reuses the vault GetFiles with bFolder true.
        /// </summary>
        public string[] GetFolders(string path)
        {
            string[] ff;
            if (IsInVault(path))
            {
                ff = cEf.GetFiles(path, Frm, true);
            }
            else
            {
                ff = Directory.GetDirectories(path);
            }
            return ff;
        }


    }
}
