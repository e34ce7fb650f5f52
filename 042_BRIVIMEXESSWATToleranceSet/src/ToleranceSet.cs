using System;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.ToleranceSet.Properties;

namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    /// <summary>
    /// 公差反映(コマンドの入口)。部品ならプロパティページを開き、ページが閉じたら CommandFinished を起こす
    /// </summary>
    public class ToleranceSet : IDisposable
    {
        public static string APP_NAME = Resources.APP_NAME;

        public event CommandFinishedEventHandler CommandFinished;

        PropertyPageDialogCmd ppf;
        SldWorks swApp;

        public ToleranceSet(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public bool Run()
        {
            ModelDoc2 md = swApp.ActiveDoc;

            if (md.GetType() != (int)swDocumentTypes_e.swDocPART)
            {
                Common.Message.ShowErrorMessage(APP_NAME, Common.Message.NOT_PART_DOCUMENT);
                OnCommandFinished(EventArgs.Empty);
                return false;
            }

            ppf = new PropertyPageDialogCmd(swApp);
            ppf.ppClose += new Action(ppf_Finished);

            ppf.Show();
            return true;
        }

        /// <summary>
        /// ページのコマンドを手放す
        /// </summary>
        public void Dispose()
        {
            if (ppf != null)
            {
                ppf.ppClose -= ppf_Finished;
                ppf = null;
            }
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
            OnCommandFinished(EventArgs.Empty);
        }
    }

    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
