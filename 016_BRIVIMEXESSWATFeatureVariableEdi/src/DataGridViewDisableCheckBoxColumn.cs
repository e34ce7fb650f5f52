using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit {
    /// <summary>
    /// セルごとに無効にできるチェックボックスの列
    /// </summary>
    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn {
        public DataGridViewDisableCheckBoxColumn() {
            this.CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
    }
}
