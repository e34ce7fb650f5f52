using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.PropertyCheck
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// プロパティチェックの機能を実行するクラス
    /// </summary>
    public class PropertyCheck
    {
        #region 変数

        /// <summary>
        /// SolidWorksアプリケーション
        /// </summary>
        private SldWorks swApp = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        private frmMain objForm = null;

        #endregion

        #region イベント

        public event CommandFinishedEventHandler CommandFinished = null;

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="_swApp">SolidWorksアプリケーション</param>
        public PropertyCheck(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// プロパティチェックを実行する(メインフォームを表示する)
        /// </summary>
        /// <returns>true:フォームを表示した</returns>
        public bool Run()
        {
            // メインフォーム表示(モードレス。終了は CommandFinished で通知する)
            objForm = new frmMain(swApp);
            objForm.FormClosed += new FormClosedEventHandler(objForm_FormClosed);
            objForm.Show();

            return true;
        }

        /// <summary>
        /// メインフォームクローズ
        /// </summary>
        private void objForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            objForm.FormClosed -= new FormClosedEventHandler(objForm_FormClosed);
            objForm = null;

            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
    }
}
