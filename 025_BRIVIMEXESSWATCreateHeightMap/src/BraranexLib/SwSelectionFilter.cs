using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib
{
    /// <summary>
    /// 選択フィルター(画面で選べる種類)の切り替え
    /// </summary>
    internal class SwSelectionFilter
    {
        private readonly SldWorks sldApp;
        private int[] currentFilters = new int[0];

        internal SwSelectionFilter(SldWorks sldApp)
        {
            this.sldApp = sldApp;
        }

        /// <summary>
        /// 前に設定した種類を外し、指定の種類(swSelectType_e)だけを選べるようにする
        /// </summary>
        internal void SetSelectionFilters(int[] filters)
        {
            sldApp.SetSelectionFilters(currentFilters, false);
            sldApp.SetSelectionFilters(filters, true);
            currentFilters = filters;
        }
    }
}
