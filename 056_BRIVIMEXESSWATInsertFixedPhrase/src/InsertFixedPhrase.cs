using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.InsertFixedPhrase.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.InsertFixedPhrase
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 定型文入力
    /// ファイルに保存した定型文(追加・変更・削除できる)から選んだものを、指定した位置に注記として挿入する。
    /// 公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class InsertFixedPhrase
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmInsertFixedPhrase frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InsertFixedPhrase(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 定型文の画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        /// <returns>true:画面を表示した(終了はCommandFinishedで通知) false:図面でないので終了した</returns>
        public bool Run()
        {
            DrawingDoc swDraw = swApp.ActiveDoc as DrawingDoc;
            if (swDraw == null)
            {
                Message.ShowErrorMessage(APP_NAME, Message.NOT_DRAW_DOCUMENT);
                return false;
            }
            frmMain = new FrmInsertFixedPhrase(swDraw);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
            return true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            frmMain = null;
            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
