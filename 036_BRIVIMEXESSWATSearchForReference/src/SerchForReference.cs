using System;

using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    /// <summary>
    /// 非参照ファイル移動
    /// </summary>
    public class SerchForReference
    {
        /// <summary>
        /// ソリッドワークスアプリケーション
        /// </summary>
        private SldWorks swApp;

        public SerchForReference(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 残すファイルの選択画面を表示する(デスクトップのファイルから始める)
        /// </summary>
        public void Run()
        {
            SelectLeaveDoc objForm = new SelectLeaveDoc(swApp, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            objForm.Show();
        }
    }
}
