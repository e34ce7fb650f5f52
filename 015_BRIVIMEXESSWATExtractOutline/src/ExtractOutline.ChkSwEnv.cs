using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    public partial class ExtractOutline
    {
        /// <summary>
        /// Checks that the active document is a drawing and hands it back; otherwise shows an
        /// error and returns false.
        /// </summary>
        private bool ChkSwEnv(ModelDoc2 model, out DrawingDoc drawing)
        {
            drawing = null;
            if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
            {
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_001);
                return false;
            }
            drawing = (DrawingDoc)model;
            return true;
        }
    }
}
