/*
 * Entry point of the SuitableDXF command. Run checks that the active document is a drawing whose
 * current sheet has views, then shows the property page and returns true. Each failing check that
 * shows a message also raises CommandFinished at once. Otherwise CommandFinished fires later, when
 * the page closes and its ppClose reaches ppf_Finished.
 */
using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.SuitableDXF.Properties;

namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
	public class SuitableDXF
	{
		public static string APP_NAME = Resources.APP_NAME;

		public event CommandFinishedEventHandler CommandFinished;

		PropertyPageDialogCmd ppf;
		SldWorks swApp;

		public SuitableDXF(SldWorks _swApp)
		{
            swApp = _swApp;
		}
		
		public bool Run()
		{
            ModelDoc2 md = swApp.ActiveDoc;

            // md is tested for null first so that GetType is never called on null, and any
            // document that is not a drawing ends the command here.
            if (md == null || md.GetType() != (int)swDocumentTypes_e.swDocDRAWING) // Not Drawing!
            {
                Common.Message.ShowErrorMessage(APP_NAME, Common.Message.NOT_DRAW_DOCUMENT);
                CommandFinished(this, new EventArgs());
                return false;
            }

            DrawingDoc swDraw = md as DrawingDoc;

            if (swDraw == null) return false;
            
            Sheet swSheet = swDraw.GetCurrentSheet();
            
            // A null from GetViews means the sheet has no views, so there is nothing to work on.
            if (swSheet.GetViews() == null)
            {
                Common.Message.ShowWarningMessage(APP_NAME, Resources.MSG_003);
                CommandFinished(this, new EventArgs());
                return false;
            }
 
			ppf = new PropertyPageDialogCmd(swApp);
			ppf.ppClose += new System.Action(ppf_Finished);

			ppf.Show();
			return true;
        }

        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        void ppf_Finished()
        {
            OnCommandFinished(System.EventArgs.Empty);
        }
    }

    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
