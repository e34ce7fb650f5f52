using System;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.InsertCheinDim.Properties;

namespace BRIVIMEX.ES.SWAT.InsertCheinDim
{
    /// <summary>
    /// コマンドの終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// チェーン寸法作成
    /// 図面のビューで順に選択した点・エッジの間に、指定した方向の寸法を続けて作成する(タスクペーン)
    /// </summary>
    public class InsertCheinDim : IDisposable
    {
        #region メンバー
        //アプリケーション名
        public static string APP_NAME = Resources.APP_NAME;

        //SLDWORKSオブジェクト
        internal static SldWorks swApp;

        //アイコンファイルのパス
        internal static string iconPath;

        //メインメニュー
        private FrmMain menu;
        #endregion

        #region イベント
        //処理終了通知イベント
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// チェーン寸法作成コマンドのコンストラクタです。
        /// </summary>
        /// <param name="_swApp">SLDWORKSオブジェクト</param>
        /// <param name="_iconPath">タスクペーンのアイコンファイルのパス</param>
        public InsertCheinDim(SldWorks _swApp, string _iconPath)
        {
            swApp = _swApp;
            iconPath = _iconPath ?? string.Empty;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// CommandFinishedイベント購読解除
        /// </summary>
        public void Dispose()
        {
            if (menu != null)
            {
                menu.CommandFinished -= menu_CommandFinished;
                menu = null;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アクティブな図面でメインメニューをタスクペーンに表示します。
        /// </summary>
        public bool Run()
        {
            menu = new FrmMain((DrawingDoc)swApp.ActiveDoc);
            menu.CommandFinished += menu_CommandFinished;
            menu.Show(swApp, iconPath);
            return true;
        }

        /// <summary>
        ///　メニューイベント処理
        /// </summary>
        private void menu_CommandFinished(object sender, EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
        #endregion
    }
}
