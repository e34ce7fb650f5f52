using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.BulkEditLabel.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.BulkEditLabel
{
    /// <summary>
    /// ビューラベル一括編集
    /// アクティブな図面のすべてのビューのラベルを、設定の書式(ビュー名、尺度、シート名)で書き換える。公開メソッドはRun()のみ
    /// </summary>
    public class BulkEditLabel
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        // ラベルの設定
        private BulkEditLabelInfo labelInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BulkEditLabel(SldWorks _swApp, BulkEditLabelInfo _labelInfo)
        {
            swApp = _swApp;
            labelInfo = _labelInfo;
        }

        /// <summary>
        /// 一括編集画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            DrawingDoc swDraw = swApp.ActiveDoc as DrawingDoc;
            if (swDraw == null)
            {
                Message.ShowErrorMessage(APP_NAME, Message.NOT_DRAW_DOCUMENT);
                return;
            }
            using (FrmBulkEditLabel frmMain = new FrmBulkEditLabel(swDraw, labelInfo))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
