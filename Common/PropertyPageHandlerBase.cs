using System.Collections.Generic;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// プロパティページのハンドラ(ページからの通知を各機能の処理に渡す)
    /// </summary>
    public abstract class PropertyPageHandlerBase : IPropertyManagerPage2Handler9
    {
        /// <summary>ページに載せたフォーム</summary>
        internal List<PropertyPageForm> Forms;

        #region 各機能で実装する処理
        protected abstract void AfterActivationAbst();
        protected abstract void OnCloseAbst(swPropertyManagerPageCloseReasons_e reason);
        protected abstract void AfterCloseAbst(List<PropertyPageForm> lstForms);
        protected abstract void OnGroupCheckAbst(int resourceId, bool status);
        protected abstract void OnGroupExpandAbst(int resourceId, bool status);
        protected abstract void OnHelpAbst();
        #endregion

        #region ページからの通知
        public void AfterActivation()
        {
            AfterActivationAbst();
        }

        public void OnClose(int Reason)
        {
            OnCloseAbst((swPropertyManagerPageCloseReasons_e)Reason);
        }

        public void AfterClose()
        {
            AfterCloseAbst(Forms);
        }

        public void OnGroupCheck(int Id, bool Checked)
        {
            OnGroupCheckAbst(Id, Checked);
        }

        public void OnGroupExpand(int Id, bool Expanded)
        {
            OnGroupExpandAbst(Id, Expanded);
        }

        public bool OnHelp()
        {
            OnHelpAbst();
            return true;
        }
        #endregion
    }
}
