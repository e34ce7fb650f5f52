using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.PrintOut.Properties;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 一括印刷/データ変換
    /// 選択した図面をまとめて印刷、またはPDF/DXFに保存する。公開メソッドはRun()のみ
    /// </summary>
    public class PrintOut
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintOut(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 一括印刷画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (FrmPrintOut frmMain = new FrmPrintOut(swApp))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
