using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// チェックボックス付きの列ヘッダー(全機能共通)。クリックで全行のチェックを切り替える
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>ヘッダーのチェックボックスがクリックされたとき</summary>
        /// <param name="state">クリック後のチェック状態</param>
        public delegate void CheckBoxClickedHandler(bool state);

        /// <summary>ヘッダーのチェックボックスがクリックされたとき</summary>
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        private bool isChecked = false;
        private Rectangle checkBoxBounds;
        private DataGridView owner = null;

        #region 描画
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);

            // セルの中央にチェックボックスを描く(位置はセル内の座標で覚える)
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            checkBoxBounds = new Rectangle((cellBounds.Width - size.Width) / 2, (cellBounds.Height - size.Height) / 2, size.Width, size.Height);
            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + checkBoxBounds.X, cellBounds.Y + checkBoxBounds.Y),
                isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
        #endregion

        #region クリック
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            // ヘッダーのクリックは一覧のイベントで受ける
            if (owner != null)
            {
                owner.ColumnHeaderMouseClick -= DataGridView_ColumnHeaderMouseClick;
            }
            owner = DataGridView;
            if (owner != null)
            {
                owner.ColumnHeaderMouseClick += DataGridView_ColumnHeaderMouseClick;
            }
        }

        private void DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // e の座標はセル内の位置
            if (e.ColumnIndex != ColumnIndex || !checkBoxBounds.Contains(e.X, e.Y))
            {
                return;
            }

            isChecked = !isChecked;
            if (OnCheckBoxClicked != null)
            {
                OnCheckBoxClicked(isChecked);
            }
            owner.InvalidateCell(this);
        }
        #endregion
    }
}
