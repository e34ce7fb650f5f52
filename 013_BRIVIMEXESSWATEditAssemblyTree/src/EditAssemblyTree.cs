using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.EditAssemblyTree
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// アセンブリ構成部品並べ替え
    /// 公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class EditAssemblyTree
    {
        private SldWorks swApp;
        private frmEditAssemblyTree frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditAssemblyTree(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 並べ替え画面を表示する。閉じるとCommandFinishedを通知する
        /// </summary>
        public bool Run()
        {
            frmMain = new frmEditAssemblyTree(swApp);
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.ShowDialog();

            return true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);

            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
