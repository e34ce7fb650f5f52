using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.SubdivConf.Properties;

namespace BRIVIMEX.ES.SWAT.SubdivConf
{
    /// <summary>
    /// コンフィギュレーション分解
    /// アクティブな部品/アセンブリの選択した構成を、それぞれその構成だけを持つ別ファイルに保存する。公開メソッドはRun()のみ
    /// </summary>
    public class SubdivConf
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SubdivConf(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 構成の選択画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (FrmSubdivConf frmMain = new FrmSubdivConf(swApp, (ModelDoc2)swApp.ActiveDoc))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
