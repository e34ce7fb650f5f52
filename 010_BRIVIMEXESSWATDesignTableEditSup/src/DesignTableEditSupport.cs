/*
 * Runs the design table editor for the active SolidWorks part and passes its completion on to
 * callers through CommandFinished. Run checks the active document, then either reports an error
 * and finishes at once or creates a DesignTableEdit, subscribes to its finish event and shows it.
 * The editor's finish flows through edit_CommandFinished into OnCommandFinished, and Dispose
 * detaches that subscription. A private helper reads the registry and Excel.exe version data.
 */
using System;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using BRIVIMEX.ES.SWAT.Common;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    public class DesignTableEditSupport : IDisposable
    {
        /// <summary>
        /// Title passed to every error message box shown by this class.
        /// </summary>
        public static string APP_NAME = Resources.APP_NAME;

        private SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>
        /// Set by Run and cleared by Dispose; its CommandFinished is forwarded to this class's
        /// subscribers.
        /// </summary>
        private DesignTableEdit edit;

        /// <summary>
        /// Raised either straight from Run when the document is rejected or when the editor
        /// finishes, so callers get a finish signal on both paths.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        public DesignTableEditSupport(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// Opens the design table editor on the active part. Without a part document it shows
        /// NOT_PART_DOCUMENT and finishes at once.
        /// </summary>
        public void Run()
        {
            var swModel = (SolidWorks.Interop.sldworks.ModelDoc2)swApp.ActiveDoc;
            // This GetType is the ModelDoc2 method returning the document type as an int, not
            // object.GetType; a null ActiveDoc means no document is open.
            if (swModel == null || swModel.GetType() != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART)
            {
                Message.ShowErrorMessage(APP_NAME, Message.NOT_PART_DOCUMENT);
                OnCommandFinished(EventArgs.Empty);
                return;
            }

            edit = new DesignTableEdit(swApp);
            // Subscribing before Show means a finish raised while or after the editor is shown
            // still reaches this class's subscribers.
            edit.CommandFinished += this.edit_CommandFinished;
            edit.Show();
        }

        public void Dispose()
        {
            if (edit != null)
            {
                // Unsubscribing stops the editor from calling back into this object after
                // disposal.
                edit.CommandFinished -= this.edit_CommandFinished;
                edit = null;
            }
        }


        #region Private

        /// <summary>
        /// Returns true when Excel.exe under either InstallRoot key has a build part of at least
        /// 8169: for example 8169 gives true and 8168 gives false.
        /// </summary>
        private bool IsInstalledExcel2003SP3()
        {
            bool ret = false;

            string registerKey = "Software\\Microsoft\\Office\\11.0\\Excel\\InstallRoot";
            string registerKeyForWow6432Node = "Software\\Wow6432Node\\Microsoft\\Office\\11.0\\Excel\\InstallRoot";
            string registerValue = "Path";
            string fileName = "Excel.exe";
            int buildPart = 8169;

            // Office2003 32bit
            RegistryKey register32Key = Registry.LocalMachine.OpenSubKey(registerKey, false);
            if (register32Key != null)
            {
                string path = (string)register32Key.GetValue(registerValue);
                // The Path value is joined to the file name with no separator added, so the stored
                // path must end with one.
                if (System.IO.File.Exists(path + fileName))
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path + fileName);
                    if (versionInfo != null && versionInfo.FileBuildPart >= buildPart)
                    {
                        ret = true; // Excel2003 SP3
                    }
                }
                register32Key.Close();
            }

            // Office2003 64bit
            if (!ret)
            {
                RegistryKey register64Key = Registry.LocalMachine.OpenSubKey(registerKeyForWow6432Node, false);
                if (register64Key != null)
                {
                    string path = (string)register64Key.GetValue(registerValue);
                    if (System.IO.File.Exists(path + fileName))
                    {
                        System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path + fileName);
                        if (versionInfo != null && versionInfo.FileBuildPart >= buildPart)
                        {
                            ret = true; // Excel2003 SP3
                        }
                    }
                    register64Key.Close();
                }
            }

            return ret;
        }

        private void edit_CommandFinished(object sender, EventArgs e)
        {
            // The sender becomes this object; the event arguments pass through unchanged.
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(EventArgs e)
        {
            // With no subscribers nothing is raised.
            if (CommandFinished != null) CommandFinished(this, e);
        }

        #endregion
    }

}
