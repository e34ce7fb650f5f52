using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateConquheel.Properties;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 平歯車作成
    /// アクティブな部品に、インボリュート歯形の平歯車を作成する。公開メソッドはRun()、Dispose()、CommandFinishedイベントのみ
    /// </summary>
    public class CreateConquheel
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmCreateConquheel frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateConquheel(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 入力画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmCreateConquheel((ModelDoc2)swApp.ActiveDoc);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
        }

        /// <summary>
        /// 入力画面を破棄する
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
