/*
 * Builds the tolerance-setting property page by supplying a title, a handler and a form through
 * overrides that PropertyPageCmdBase calls. CreateHandler keeps the handler in ppHandler and
 * subscribes pp_Close to that handler's close event. When the page closes, pp_Close detaches
 * itself from the handler and forwards the notification through this class's own ppClose event.
 * The SldWorks instance given to the constructor is handed on to the ToleranceSetForm.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    internal class PropertyPageDialogCmd : PropertyPageCmdBase
    {
        #region     event

        // ページを閉じるときに呼び出すイベント
        public event Action ppClose;

        #endregion

        #region     field

        // swAppのシンセリング
        private SldWorks swApp;
        // ページプロパティのハンドラー
        private PropertyPageDialogHandler ppHandler;

        #endregion

        #region     method

        /// <summary>
        /// ページプロパティのコンストラクタ
        /// </summary>
        /// <param name="_swApp">SldWorks</param>
        public PropertyPageDialogCmd(SldWorks _swApp)
        {
            // The instance is kept so CreateForms can give the same SldWorks object to the form.
            this.swApp = _swApp;
            this.UiInstanceKey = AppFolder.enmMenuItems.ToleranceSet;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        /// <returns>タイトル</returns>
        protected override string GetTitle()
        {
            return ToleranceSet.APP_NAME;
        }

        /// <summary>
        /// ハンドラクラスを作成するための処理
        /// </summary>
        /// <returns>ハンドラクラス</returns>
        protected override PropertyPageHandlerBase CreateHandler()
        {
            // A new handler is created on each call and stored, so pp_Close can later unsubscribe
            // from exactly this instance.
            ppHandler = new PropertyPageDialogHandler();
            ppHandler.ppClose += new Action(pp_Close);
            return ppHandler;
        }

        /// <summary>
        /// フォーム作成
        /// </summary>
        /// <param name="lstForms">帰す</param>
        protected override void CreateForms(ref List<PropertyPageForm> lstForms)
        {
            lstForms.Add(new ToleranceSetForm(swApp) { ResourceId = 1 });
        }

        /// <summary>
        /// 閉じるとき
        /// </summary>
        private void pp_Close()
        {
            // Removing a freshly built Action works because delegate equality compares target and
            // method. This detaches the subscription added in CreateHandler before the close is
            // forwarded.
            ppHandler.ppClose -= new Action(pp_Close);
            ppClose();
        }


        #endregion
    }
}
