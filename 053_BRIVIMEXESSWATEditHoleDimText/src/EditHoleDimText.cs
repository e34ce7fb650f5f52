using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.EditHoleDimText.Properties;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 穴寸法フォーマットエディター
    /// 書式(寸法値の前後の文字。設定ファイルに保存)を、選択した穴寸法(穴寸法注記・直径寸法)か図面のすべての穴寸法に適用する。
    /// 公開メソッドはRun()、Dispose()、CommandFinishedイベントのみ
    /// </summary>
    public class EditHoleDimText
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmEditHoleDimText frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditHoleDimText(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 書式の編集画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmEditHoleDimText(swApp);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
        }

        /// <summary>
        /// 編集画面を破棄する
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
