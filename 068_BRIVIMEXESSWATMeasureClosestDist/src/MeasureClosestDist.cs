using System;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.MeasureClosestDist.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.MeasureClosestDist
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// ダイナミッククリアランス出力
    /// アクティブなアセンブリの、選択した構成部品の組ごとの最短距離を一覧し、CSVファイルに出力する。公開メソッドはRun()、CommandFinishedイベントのみ
    /// </summary>
    public class MeasureClosestDist
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private FrmMeasureClosestDist frmMain;

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasureClosestDist(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 測定画面を表示する(モードレス)。閉じるとCommandFinishedを通知する
        /// </summary>
        /// <returns>表示したとき true。構成部品が2つ未満のときは表示せず false</returns>
        public bool Run()
        {
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            object[] swComps = (object[])((AssemblyDoc)swModel).GetComponents(true);
            if (swComps == null || swComps.Length < 2)
            {
                Message.ShowErrorMessage(APP_NAME, Resources.MSG_001);
                return false;
            }
            frmMain = new FrmMeasureClosestDist(swModel, swComps.Cast<Component2>().ToArray());
            frmMain.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            frmMain.Show();
            return true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
            if (CommandFinished != null) CommandFinished(this, e);
        }
    }
}
