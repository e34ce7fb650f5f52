/*
 * Checks the active SolidWorks document, shows a modeless dialog bound to the SolidWorks
 * application, and passes the dialog's command-finished event on to this class's own subscribers.
 * Run must be called first: it rejects an open document that is neither a part nor an assembly,
 * then creates the form and hooks its event. Dispose unhooks that handler and drops the form
 * reference.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.DispDirection
{
    /// <summary>
    ///  ST-TIPS-13_形状関連
    ///  主要Class   公開メソッドはRun()、CommandFinishedイベント、Dispose()のみ
    /// </summary>
    public class DispDirection
    {
        /// <summary> SW Object </summary>
        private SldWorks swApp;

        /// <summary> メインダイアログ </summary>
        private FrmDispDirection frmMain;
        /// <summary>　アドインアプリケーション名のリソース</summary>
        public string DLL_NAME = BRIVIMEX.ES.SWAT.DispDirection.Properties.Resources.DispName;

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DispDirection(SldWorks _swApp)
        {
            swApp = _swApp;
        }
        #endregion

        #region Public Method

        /// <summary> 初期処理 </summary>
        public bool Run()
        {
            //　環境チェック
            if (!ChkSwEnv())
            {
                // The form is never created on this path, so frmMain stays null and Dispose does
                // nothing.
                return false;
            }

            //　ダイアログ表示
            frmMain = new FrmDispDirection(this.swApp);
            frmMain.CommandFinished += new CommandFinishedEventHandler(ddt_CommandFinished);
            // Show is modeless, so Run returns while the dialog stays open.
            frmMain.Show();

            // True only means the dialog is open; the end of the command is reported later through
            // CommandFinished.
            return true;
        }

        /// <summary> アドインから抜ける場合に呼び出してください。 </summary>
        public void Dispose()
        {
            //　メインダイアログが存在する場合は削除させる。
            if (frmMain != null)
            {
                // A new delegate for the same instance and method compares equal, so this removes
                // the handler added in Run.
                frmMain.CommandFinished -= new CommandFinishedEventHandler(ddt_CommandFinished);
                frmMain = null;
            }
        }
        #endregion

        #region イベント関係

        /// <summary> Event OnCommandFinished </summary>
        private void ddt_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        /// <summary> コマンド終了イベント </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary> OnCommandFinished </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                // The sender is this object, not the form, so subscribers see DispDirection.
                CommandFinished(this, e);
            }
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// Solidworks環境確認
        /// </summary>
        private bool ChkSwEnv()
        {
            //　アクティブドキュメントを取得
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;

            // アクティブドキュメントがアセンブリかパーツ場合のみ有効。
            if (swModel != null
                && swModel.GetType() != (int)swDocumentTypes_e.swDocPART
                && swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                //　メッセージボックス表示
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(DLL_NAME,
                    BRIVIMEX.ES.SWAT.DispDirection.Properties.Resources.MSG_01);

                // This path is taken for any other document type, such as a drawing, after the
                // error message is shown.
                return false;
            }
            // This is also reached when no document is open, since a null model passes the check.
            return true;
        }

        #endregion

    }
}
