// スタンドイン: Microsoft.Office.Interop.Excel の Range.Offset[行, 列] の添字。
namespace Microsoft.Office.Interop.Excel
{
    public class OffsetIndexer
    {
        private readonly Range range;

        internal OffsetIndexer(Range range)
        {
            this.range = range;
        }

        /// <summary>行・列をずらした同じ大きさの範囲</summary>
        public Range this[object RowOffset, object ColumnOffset]
        {
            get { return range.Moved(System.Convert.ToInt32(RowOffset), System.Convert.ToInt32(ColumnOffset)); }
        }
    }
}
