using System;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreatePlaneCenterline.Properties;

namespace BRIVIMEX.ES.SWAT.CreatePlaneCenterline
{
    /// <summary>
    /// コマンドの終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// スケッチ基準線作成
    /// 編集中のスケッチに、スケッチ原点を通りスケッチ平面の軸に沿う中心線を作成する(タスクペーン)
    /// </summary>
    public class CreatePlaneCenterline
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
        /// スケッチ基準線作成コマンドのコンストラクタです。
        /// </summary>
        /// <param name="_swApp">SLDWORKSオブジェクト</param>
        /// <param name="_iconPath">タスクペーンのアイコンファイルのパス</param>
        public CreatePlaneCenterline(SldWorks _swApp, string _iconPath)
        {
            swApp = _swApp;
            iconPath = _iconPath ?? string.Empty;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アクティブな部品・アセンブリでメインメニューをタスクペーンに表示します。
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
