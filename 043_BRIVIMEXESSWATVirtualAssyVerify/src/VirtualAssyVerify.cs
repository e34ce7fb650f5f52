using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 仮想組立検証
    /// 公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class VirtualAssyVerify {
        private SldWorks swApp;
        private FrmAssyVerify frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        public VirtualAssyVerify(SldWorks _swApp) {
            swApp = _swApp;
        }

        /// <summary>
        /// 工程設定画面を表示する(再生画面を開く間は隠れるのでモードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public bool Run() {
            frmMain = new FrmAssyVerify(swApp);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
            return true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e) {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
