using System;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateBisector.Properties;

namespace BRIVIMEX.ES.SWAT.CreateBisector
{
    /// <summary>
    /// コマンドの終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 二等分線作成
    /// 編集中のスケッチで選択した2本の直線のなす角を二等分する、指定長さの直線を作成する(タスクペーン)
    /// </summary>
    public class CreateBisector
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
        /// 二等分線作成コマンドのコンストラクタです。
        /// </summary>
        /// <param name="_swApp">SLDWORKSオブジェクト</param>
        /// <param name="_iconPath">タスクペーンのアイコンファイルのパス</param>
        public CreateBisector(SldWorks _swApp, string _iconPath)
        {
            swApp = _swApp;
            iconPath = _iconPath ?? string.Empty;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アクティブな部品でメインメニューをタスクペーンに表示します。
        /// </summary>
        public bool Run()
        {
            menu = new FrmMain((ModelDoc2)swApp.ActiveDoc);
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
