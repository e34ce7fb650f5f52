// スタンドイン: Microsoft.Office.Interop.Excel の Range.End[方向] の添字(Ctrl+矢印キーの移動)。
namespace Microsoft.Office.Interop.Excel
{
    public class EndIndexer
    {
        private readonly Range range;

        internal EndIndexer(Range range)
        {
            this.range = range;
        }

        public Range this[XlDirection Direction]
        {
            get { return range.EndCell(Direction); }
        }
    }
}
