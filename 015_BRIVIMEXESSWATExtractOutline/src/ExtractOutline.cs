/*
 * Starts the outline-extraction command on the SolidWorks drawing that is currently active and
 * forwards the dialog's completion event to this class's own subscribers. Run reads
 * swApp.ActiveDoc and passes it to ChkSwEnv. If the check fails, Run raises CommandFinished with
 * null and returns false. Otherwise it creates ExtractOutlineDialog, subscribes
 * eod_CommandFinished to it and shows it. Dispose undoes that subscription.
 */
using System;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    public partial class ExtractOutline
    {
        public const int CINT_MAXIMUM_SEGMENT_COUNT_ONE = 180;
        public const int CINT_MAXIMUM_SEGMENT_COUNT_TWO = 250;
        public const int CINT_MAXIMUM_RETRY_COUNT_ONE = 8;
        public const int CINT_MAXIMUM_RETRY_COUNT_TWO = 12;

        public static string APP_NAME = Properties.Resources.APP_NAME;

        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces the value for
        /// all of them.
        /// </summary>
        internal static SolidWorks.Interop.sldworks.SldWorks swApp;

        public event CommandFinishedEventHandler CommandFinished;

        private ExtractOutlineDialog eod = null;

        public ExtractOutline(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public void Dispose()
        {
            if (eod != null)
            {
                // Removing a new delegate for the same instance and method detaches the handler
                // added in Run.
                eod.CommandFinished -= new CommandFinishedEventHandler(eod_CommandFinished);
                eod = null;
            }
        }

        void eod_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        public bool Run()
        {

            SolidWorks.Interop.sldworks.ModelDoc2 swModel = (SolidWorks.Interop.sldworks.ModelDoc2)swApp.ActiveDoc;
            SolidWorks.Interop.sldworks.DrawingDoc swDrawing = null;
            // Subscribers still get CommandFinished on this path, although no dialog was opened.
            if (!ChkSwEnv(swModel, out swDrawing))
            {
                OnCommandFinished(null);
                return false;
            }

            eod = new ExtractOutlineDialog(swApp, swDrawing);
            eod.CommandFinished += new CommandFinishedEventHandler(eod_CommandFinished);
            eod.Show();

            return true;
        }
    }
}
