using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CheckInSearch
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 未チェックインファイル検索の機能を実行するクラス
    /// </summary>
    public class CheckInSearch
    {
        #region 変数

        /// <summary>
        /// SolidWorksアプリケーション(SolidWorks終了時の起動では null)
        /// </summary>
        private SldWorks swApp = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        private FrmMain objForm = null;

        #endregion

        #region イベント

        public event CommandFinishedEventHandler CommandFinished = null;

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="_swApp">SolidWorksアプリケーション(SolidWorks終了時は null)</param>
        public CheckInSearch(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        #region 公開メソッド

        /// <summary>
        /// メインフォームを表示する
        /// </summary>
        /// <param name="dispType">"MENU":メニューから起動(モードレス) "AUTO":SolidWorks終了時に起動(閉じるまで待つ)</param>
        public void Run(string dispType)
        {
            FrmMain frm = new FrmMain(swApp, dispType);
            objForm = frm;
            frm.CommandFinished += new CommandFinishedEventHandler(objForm_CommandFinished);
            if (dispType == "AUTO")
            {
                // 切断処理はこのあと SolidWorks を解放するので、閉じるまで待つ
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                frm.Show();
            }
        }

        /// <summary>
        /// 後始末
        /// </summary>
        public void Dispose()
        {
            objForm = null;
            swApp = null;
        }

        #endregion

        /// <summary>
        /// メインフォーム終了(設定を保存したあと)
        /// </summary>
        private void objForm_CommandFinished(object sender, EventArgs e)
        {
            ((FrmMain)sender).CommandFinished -= new CommandFinishedEventHandler(objForm_CommandFinished);

            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
    }
}
