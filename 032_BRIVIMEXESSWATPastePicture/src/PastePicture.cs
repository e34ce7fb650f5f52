/*
 * Checks that the active SolidWorks document is a drawing, then opens a FrmMain window and passes
 * that window's CommandFinished event on to this object's own subscribers. Call Run first; Dispose
 * only detaches the relay and does not close the form.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.PastePicture
{
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);

    public class PastePicture: IDisposable
    {
        private SldWorks swApp;
        private FrmMain frmMain;

        /// <summary>
        /// Read from resources once, when the class is first used; it is passed with the error
        /// message.
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;
        // 終了ハンドラを定義
        public event CommandFinishedEventHandler CommandFinished;

        // コンストラクタ
        public PastePicture(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        // DISPOSE
        public void Dispose()
        {
            if (frmMain != null)
            {
                // Detaching removes the form's reference back to this object before it is dropped.
                frmMain.CommandFinished -= rm_CommandFinished;
                frmMain = null;
            }
        }

        // コマンド終了
        private void rm_CommandFinished(object sender, System.EventArgs e)
        {
            OnCommandFinished(e);
        }

        /// <summary>
        /// コマンド終了の通知
        /// </summary>
        protected void OnCommandFinished(System.EventArgs e)
        {
            // Finishedイベントの通知
            if (CommandFinished != null)
            {
                // Subscribers receive this object as sender, not the form.
                this.CommandFinished(this, e);
            }
        }

        /// <summary>
        /// 実行
        /// </summary>
        public bool Run()
        {
            if (!this.ChkSwEnv())
            {
                // CommandFinished is raised with null args even when the check fails, so
                // subscribers hear of the end on both paths.
                OnCommandFinished(null);
                return false;
            }

            frmMain = new FrmMain(swApp);
            frmMain.CommandFinished += new CommandFinishedEventHandler(this.rm_CommandFinished);
            // Show is non-modal, so Run returns true while the form is still open; the end arrives
            // later through CommandFinished.
            frmMain.Show();

            return true;
        }

        /// <summary>
        /// 環境チェック
        /// </summary>
        private bool ChkSwEnv()
        {
            // 作図以外はエラー
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            // With no open document, ActiveDoc is null and is rejected the same way. GetType here
            // is the SolidWorks document type, compared as an int with the drawing value.
            if (swModel == null || !swModel.GetType().Equals((int)swDocumentTypes_e.swDocDRAWING))
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(DLL_NAME, BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT);
                return false;
            }

            return true;
        }
    }
}
