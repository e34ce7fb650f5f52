using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CreateTechnicalDocument.Properties;

namespace BRIVIMEX.ES.SWAT.CreateTechnicalDocument
{
    /// <summary>
    /// ビューキャプチャー
    /// アクティブな部品/アセンブリ/図面の選択したビューを画像にキャプチャーし、Word文書にまとめて保存する。公開メソッドはRun()のみ
    /// </summary>
    public class CreateTechnicalDocument
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateTechnicalDocument(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// ビューの選択画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (FrmCreateTechnicalDocument frmMain = new FrmCreateTechnicalDocument((ModelDoc2)swApp.ActiveDoc))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
