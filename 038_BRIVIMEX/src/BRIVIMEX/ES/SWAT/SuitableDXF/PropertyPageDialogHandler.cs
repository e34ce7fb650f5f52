/*
 * Handles the SuitableDXF property page's lifecycle, and only closing does anything: it raises
 * ppClose, which PropertyPageDialogCmd forwards to its own ppClose. The activation, group check,
 * group expand and help hooks are empty.
 */
using System;
using System.Collections.Generic;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.SuitableDXF;

namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    public class PropertyPageDialogHandler : PropertyPageHandlerBase
    {
        public event Action ppClose;

        #region implement PropertyPageHandlerBase abstract

        protected override void AfterActivationAbst()
        {
        }

        protected override void OnCloseAbst(swPropertyManagerPageCloseReasons_e reason)
        {
            // This fires for every close reason, whether OK, Cancel or the parent closing, because
            // the reason is never inspected.
            if (ppClose != null)
            {
                ppClose();
            }
        }

        protected override void AfterCloseAbst(System.Collections.Generic.List<PropertyPageForm> lstForms)
        {
            var pf = lstForms.GetFormByFormType(typeof(SuitableDXFDialog));
        }

        protected override void OnGroupCheckAbst(int resourceId, bool status)
        {
        }
        protected override void OnGroupExpandAbst(int resourceId, bool status)
        {
        }
        protected override void OnHelpAbst()
        {
        }

        #endregion
    }
}
