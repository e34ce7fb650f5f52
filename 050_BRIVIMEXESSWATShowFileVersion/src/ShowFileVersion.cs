using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.ShowFileVersion.Properties;

namespace BRIVIMEX.ES.SWAT.ShowFileVersion
{
    /// <summary>
    /// ファイルバージョンチェッカー
    /// 選択したファイルと、それが参照するファイルを、最後に保存したSOLIDWORKSのバージョンとともに一覧する。公開メソッドはRun()のみ
    /// </summary>
    public class ShowFileVersion
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShowFileVersion(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 一覧画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (FrmShowFileVersion frmMain = new FrmShowFileVersion(swApp))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
