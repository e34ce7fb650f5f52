using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit {
    /// <summary>
    /// 無効にできるチェックボックスのセル
    /// 無効の間は灰色で描き、クリックしても変わらない
    /// </summary>
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell {
        private bool enabled = true;

        /// <summary>
        /// 有効/無効
        /// </summary>
        public bool Enabled {
            get { return enabled; }
            set {
                enabled = value;
                this.ReadOnly = !value;
            }
        }

        public override object Clone() {
            DataGridViewDisableCheckBoxCell cell = ( DataGridViewDisableCheckBoxCell )base.Clone();
            cell.enabled = enabled;
            return cell;
        }

        protected override void Paint( Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts ) {
            if ( enabled ) {
                base.Paint( graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts );
                return;
            }
            //背景と枠だけ描き、チェックボックスは無効の形で描く
            base.Paint( graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground );
            Rectangle box = new Rectangle( cellBounds.X + ( cellBounds.Width - 13 ) / 2, cellBounds.Y + ( cellBounds.Height - 13 ) / 2, 13, 13 );
            ControlPaint.DrawCheckBox( graphics, box, ButtonState.Inactive | ( value is bool && ( bool )value ? ButtonState.Checked : ButtonState.Normal ) );
        }
    }
}
