using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.SketchInvoluteCurve.Properties;

namespace BRIVIMEX.ES.SWAT.SketchInvoluteCurve
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// インボリュート曲線作成
    /// 編集中のスケッチに、基礎円のインボリュート曲線をスプラインで作成する。公開メソッドはRun()、Dispose()、CommandFinishedイベントのみ
    /// </summary>
    public class SketchInvoluteCurve
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmSketchInvoluteCurve frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SketchInvoluteCurve(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 入力画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            frmMain = new FrmSketchInvoluteCurve((ModelDoc2)swApp.ActiveDoc);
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
