using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.DimensionInsert.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DimensionInsert
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 隣接要素間寸法一括挿入
    /// 図面ビューで選択した点・エッジを位置の順に並べ、隣り合うものの間に水平または垂直の寸法を一度に挿入する。
    /// 公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class DimensionInsert
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmDimensionInsert frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DimensionInsert(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 寸法挿入の画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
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
            frmMain = new FrmDimensionInsert(swDraw);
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
