/*
 * Supplies the callbacks that the property page base class calls during the page's lifetime, and
 * only closing has behavior. OnCloseAbst raises ppClose when something has subscribed, and this is
 * how PropertyPageDialogCmd learns the page has closed. The activation, group check, group expand
 * and help hooks have empty bodies, so those events change nothing here.
 */
using System;
using System.Collections.Generic;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    /// <summary>
    /// 一覧ページハンドラ
    /// </summary>
    public class PropertyPageDialogHandler : PropertyPageHandlerBase
    {
        #region     event

        // ページを閉じるときに呼び出すイベント
        public event Action ppClose;

        #endregion

        #region     method

        /// <summary>
        /// 処理後処理
        /// </summary>
        protected override void AfterActivationAbst()
        {

        }
        /// <summary>
        /// ウィンドウ終了時処理
        /// </summary>
        /// <param name="reason">ウィンドウ終了理由</param>
        protected override void OnCloseAbst(swPropertyManagerPageCloseReasons_e reason)
        {
            // With no subscribers the event field is null, and invoking it unchecked would throw a
            // NullReferenceException.
            if (ppClose != null)
            {
                ppClose();
            }
        }

        /// <summary>
        /// ウィンドウ終了後処理
        /// </summary>
        /// <param name="lstForms">PropertyPageのリスト</param>
        protected override void AfterCloseAbst(List<PropertyPageForm> lstForms)
        {
            Extensions.GetFormByFormType(lstForms, typeof(ToleranceSetForm));
        }


        /// <summary>
        /// GroupBoxのStatus()？
        /// </summary>
        /// <param name="resourceId">ResourceID</param>
        /// <param name="status">ステータス</param>
        protected override void OnGroupCheckAbst(int resourceId, bool status)
        {
        }
        /// <summary>
        /// GroupBoxのExpand()？
        /// </summary>
        /// <param name="resourceId">ResourceID</param>
        /// <param name="status">チェックステータス</param>
        protected override void OnGroupExpandAbst(int resourceId, bool status)
        {
        }
        /// <summary>
        /// Helpボタン押下時処理
        /// </summary>
        protected override void OnHelpAbst()
        {
        }
        #endregion
    }
}
