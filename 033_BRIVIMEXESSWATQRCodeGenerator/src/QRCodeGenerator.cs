/*
 * Starts the QR code tool on the active SolidWorks drawing and passes the tool's completion back
 * to the caller. Run builds the form, then checks that the active document is a drawing. If it
 * isn't, Run shows an error, raises CommandFinished at once and returns false. Otherwise it
 * subscribes to the form's close and finish events, shows the form without waiting, and returns
 * true. The SolidWorks handle is static, so all instances share it, and closing the form or
 * calling Dispose clears it.
 */
using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

using DotNetBarcode;
using System.Drawing.Imaging;

namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);

    public class QRCodeGenerator
    {
        #region Public Field

        public static string DLL_NAME = Properties.Resources.DLL_NAME;

        #endregion

        #region Private Member
        /// <summary>
        /// Static: each constructor call overwrites the handle that every instance uses.
        /// </summary>
        internal static SldWorks swApp;
        private FrmQRCodeGenerator frmQRCG;
        #endregion

        #region Public Event

        public event CommandFinishedEventHandler CommandFinished;

        #endregion

        #region Constructor

        /// <summary >
        /// 建構式</summary>
        /// <param name="_swApp">
        /// SolidWorks應用程式物件</param>
        public QRCodeGenerator(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        #endregion

        #region Public Method

        public bool Run()
        {
            // The form is created before the check, so a false result leaves an unshown form in
            // frmQRCG.
            frmQRCG = new FrmQRCodeGenerator(swApp);

            if (!ChkSwEnv())
            {
                // Even on failure the caller gets CommandFinished, with null event args.
                OnCommandFinished(null);
                return false;
            }            

            frmQRCG.FormClosed += new FormClosedEventHandler(frm_QRCGClosed);
            frmQRCG.CommandFinished += new CommandFinishedEventHandler(rm_CommandFinished);

            // Show does not block, so the command's end is reported later through events.
            frmQRCG.Show();
            return true;
        }

        private void frm_QRCGClosed(object sender, FormClosedEventArgs e)
        {
            ((FrmQRCodeGenerator)sender).FormClosed -= new FormClosedEventHandler(frm_QRCGClosed);
            if (CommandFinished != null)
            {
                // Closing also raises CommandFinished, this time with FormClosedEventArgs,
                // separately from any relayed by rm_CommandFinished.
                CommandFinished(this, e);
            }
            swApp = null;
        }

        public void Dispose()
        {
            if (frmQRCG != null)
            {
                frmQRCG.CommandFinished -= new CommandFinishedEventHandler(rm_CommandFinished);
                frmQRCG = null;
            }
            swApp = null;
        }

        private void rm_CommandFinished(object sender, System.EventArgs e)
        {
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(System.EventArgs e)
        {
            if (CommandFinished != null) CommandFinished(this, e);
        }

        #endregion

        #region Private Method

        /// <remarks>
        /// 檢查SolidWorks執行資料看是不是有在圖檔文件上面
        /// 如果沒有的話，提示訊息
        /// </remarks>
        /// <returns>
        /// true  : 繼續執行此程式
        /// false : 關閉程式</returns>
        private bool ChkSwEnv()
        {
            // ModelDoc2.GetType returns the document-type number, not the .NET type.
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;

            if (swDoc == null
                || swDoc.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
            {
                Message.ShowErrorMessage(DLL_NAME, Message.NOT_DRAW_DOCUMENT);
                return false;
            }
            return true;
        }
        #endregion

        
    }
}
