using System;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateSquareHoleCL.Properties;

namespace BRIVIMEX.ES.SWAT.CreateSquareHoleCL
{
    /// <summary>
    /// コマンドの終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 角穴中心線作成
    /// 図面のビューで選択した角穴(矩形のエッジ)ごとに、対辺の中点を結ぶ中心線を作成する(タスクペーン)
    /// </summary>
    public class CreateSquareHoleCL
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
        /// 角穴中心線作成コマンドのコンストラクタです。
        /// </summary>
        /// <param name="_swApp">SLDWORKSオブジェクト</param>
        /// <param name="_iconPath">タスクペーンのアイコンファイルのパス</param>
        public CreateSquareHoleCL(SldWorks _swApp, string _iconPath)
        {
            swApp = _swApp;
            iconPath = _iconPath ?? string.Empty;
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
