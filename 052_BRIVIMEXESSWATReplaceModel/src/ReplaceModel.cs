using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.ReplaceModel.Properties;

namespace BRIVIMEX.ES.SWAT.ReplaceModel
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// モデル・図面一括置換え
    /// アクティブな図面の選択したビューが表すモデルを、選択したファイルに置き換えて図面を保存する。公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class ReplaceModel
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmReplaceModel frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReplaceModel(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 置換え画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmReplaceModel((DrawingDoc)swApp.ActiveDoc);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            frmMain = null;
            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
