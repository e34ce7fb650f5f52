using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.MaterialPropertyEdit.Properties;

namespace BRIVIMEX.ES.SWAT.MaterialPropertyEdit
{
    /// <summary>
    /// アセンブリ材料編集
    /// アクティブなアセンブリの部品を材料とともに一覧し、選択した部品の材料を変更して保存する。公開メソッドはRun()のみ
    /// </summary>
    public class MaterialPropertyEdit
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MaterialPropertyEdit(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 材料編集画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (FrmMaterialPropertyEdit frmMain = new FrmMaterialPropertyEdit((AssemblyDoc)swApp.ActiveDoc))
            {
                frmMain.ShowDialog();
            }
        }
    }
}
