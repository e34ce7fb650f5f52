using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.RegistMaterial.Properties;

namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 材料ライブラリ一括登録
    /// 材料シート(CSV)の材料を、選択した材料ライブラリ(.sldmat)に登録する。公開メソッドはRun()、Dispose()、CommandFinishedイベントのみ
    /// </summary>
    public class RegistMaterial
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmRegistMaterial frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistMaterial(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 登録画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmRegistMaterial();
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
        }

        /// <summary>
        /// 登録画面を破棄する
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
