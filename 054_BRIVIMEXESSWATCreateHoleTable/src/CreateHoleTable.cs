using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// ネジ/穴位置寸法一覧図作成
    /// 選択した頂点を原点に、そのビューのモデルの穴(タグ、X、Y、サイズ)の一覧表をシートに挿入する。
    /// 公開メソッドはRun()、Dispose()、CommandFinishedイベントのみ
    /// </summary>
    public class CreateHoleTable
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmCreateHoleTable frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateHoleTable(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 作成画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmCreateHoleTable((DrawingDoc)swApp.ActiveDoc);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
        }

        /// <summary>
        /// 作成画面を破棄する
        /// </summary>
        public void Dispose()
        {
            if (frmMain != null)
            {
                frmMain.Dispose();
                frmMain = null;
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
