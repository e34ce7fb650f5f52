/*
 * Opens the body-info dialog for the active SolidWorks part, and raises CommandFinished once that
 * modal dialog closes so the caller learns the command ended.
 */
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;


namespace BRIVIMEX.ES.SWAT.GetBodyInfo
{
    public class GetBodyInfo
    {
        private SldWorks swApp;
        private frmGetBodyInfo frmMain;

        public const string APP_INI_NAME = "GetBodyInfo.ini";

        new public static string APP_NAME = BRIVIMEX.ES.SWAT.GetBodyInfo.Properties.Resource.APP_NAME;

        public event CommandFinishedEventHandler CommandFinished;

        public GetBodyInfo(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public bool Run()
        {
            // Only part documents go on; with no active document or any other document type, the
            // method reports an error and returns false without creating the form.
            if (swApp.ActiveDoc == null || ((ModelDoc2)swApp.ActiveDoc).GetType() != (int)swDocumentTypes_e.swDocPART)
            {
                Message.ShowErrorMessage(APP_NAME, Message.NOT_PART_DOCUMENT);
                return false;
            }

            frmMain = new frmGetBodyInfo(swApp);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            // ShowDialog blocks until the form closes, so CommandFinished fires from the close
            // handler before Run returns true.
            frmMain.ShowDialog();            

            return true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal by target and method.
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            
            if (CommandFinished != null) CommandFinished(this, e);
        }

    }
}
