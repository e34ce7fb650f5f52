using System;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.MeasureDistance.Properties;

namespace BRIVIMEX.ES.SWAT.MeasureDistance
{
    /// <summary>
    /// コマンドの終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 二点間距離測定
    /// 選択した2点(頂点、スケッチ点)の距離と、そのX・Y・Z成分を表示する(タスクペーン)
    /// </summary>
    public class MeasureDistance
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
        /// 二点間距離測定コマンドのコンストラクタです。
        /// </summary>
        /// <param name="_swApp">SLDWORKSオブジェクト</param>
        /// <param name="_iconPath">タスクペーンのアイコンファイルのパス</param>
        public MeasureDistance(SldWorks _swApp, string _iconPath)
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
