using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.SetLanguage
{
    /// <summary>
    /// 表示言語の設定: 言語を選ばせ、設定ファイル(CultureSet)に保存する。次回起動時に反映される
    /// </summary>
    public class SetLanguage
    {
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>アドインのタイトル(画面のタイトルに使う)</summary>
        private string title;

        public SetLanguage(SolidWorks.Interop.sldworks.SldWorks _swApp, string _title)
        {
            swApp = _swApp;
            title = _title;
        }

        /// <summary>
        /// 言語の選択画面を表示する(閉じるまで戻らない)
        /// </summary>
        public void Run()
        {
            using (frmLanguage frm = new frmLanguage())
            {
                frm.Text = title + " - " + frm.Text;
                frm.ShowDialog();
            }
        }
    }
}
