/*
 * Checks that the active SolidWorks document is a part, then shows the condition-setting form on
 * its own message loop and passes that form's completion event on to CommandFinished subscribers.
 * Run creates the form and hooks the relay handler, and Dispose unhooks it.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ConditionalSuppress
{
    public delegate void CommandFinishedEventHandler(System.Object sender, System.EventArgs e);

    public class ConditionalSuppress : IDisposable
    {
        SldWorks swApp;
        frmSetCondition fSetCondition;
        public event CommandFinishedEventHandler CommandFinished;
        public string DLL_NAME = Properties.Resources.DLL_NAME;
        public string APP_NAME = Properties.Resources.APP_NAME;

        public ConditionalSuppress(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public void Dispose()
        {
            if (fSetCondition != null)
            {
                // A new delegate for the same target and method equals the one added in Run, so
                // this removes that handler.
                fSetCondition.CommandFinished -= new CommandFinishedEventHandler(fSetCondition_CommandFinished);
                fSetCondition = null;
            }
        }

        public bool Run()
        {
            ModelDoc2 swModel = null;

            swModel = (ModelDoc2)swApp.ActiveDoc;
            // GetType here is the document's own method, which returns a document type code; it is
            // compared with the part constant. With no document or a non-part, subscribers still
            // get CommandFinished, with null arguments.
            if (swModel == null || swModel.GetType() != (int)swDocumentTypes_e.swDocPART)
            {
                Common.Message.ShowErrorMessage(DLL_NAME, Common.Message.NOT_PART_DOCUMENT);
                OnCommandFinished(null);
                return false;
            }

            fSetCondition = new frmSetCondition(swApp);
            fSetCondition.CommandFinished += new CommandFinishedEventHandler(fSetCondition_CommandFinished);
            // Application.Run blocks until the form closes, so Run returns true only after the
            // dialog ends.
            System.Windows.Forms.Application.Run(fSetCondition);
            return true;
        }

        private void fSetCondition_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(EventArgs e)
        {
            // The event is null when nothing subscribed, so raising it without this check would
            // throw.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
    }
}
