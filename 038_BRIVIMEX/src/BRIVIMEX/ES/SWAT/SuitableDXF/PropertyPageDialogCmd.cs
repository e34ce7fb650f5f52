/*
 * Opens the SuitableDXF property page. The base class asks for a title, a handler and the form
 * list. This class routes the handler's close event back out through its own ppClose, so the owner
 * learns when the page is gone.
 */
using System.Collections.Generic;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    class PropertyPageDialogCmd : PropertyPageCmdBase
    {
        SldWorks swApp;
        PropertyPageDialogHandler ppHandler;
        public PropertyPageDialogCmd(SldWorks _swApp)
        {
            swApp = _swApp;
            UiInstanceKey = AppFolder.enmMenuItems.SuitableDXF;
        }

        protected override string GetTitle()
        {
            return SuitableDXF.APP_NAME;
        }

        protected override PropertyPageHandlerBase CreateHandler()
        {
            ppHandler = new PropertyPageDialogHandler();
            ppHandler.ppClose += new System.Action(pp_Close);
            return ppHandler;
        }

        protected override void CreateForms(ref List<PropertyPageForm> lstForms)
        {
            lstForms.Add(new SuitableDXFDialog(swApp) { ResourceId = (int)GIF.SuitableDxf });
        }

        void pp_Close()
        {
            // The handler is unsubscribed before the close is passed on, so this command stops
            // reacting to that handler.
            ppHandler.ppClose -= this.pp_Close;

            ppClose();
        }

        public event System.Action ppClose; 
    }
}
