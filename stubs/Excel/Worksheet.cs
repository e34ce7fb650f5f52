// スタンドイン: Microsoft.Office.Interop.Excel の Worksheet。ClosedXML のシートを包む。
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : _Worksheet
    {
        private readonly Workbook book;
        private ChartObjects charts;

        internal Worksheet(Workbook book, IXLWorksheet xl)
        {
            this.book = book;
            Xl = xl;
        }

        internal IXLWorksheet Xl { get; private set; }
        internal Application Application { get { return book.Application; } }

        public string Name
        {
            get { return Xl.Name; }
            set { Xl.Name = value; }
        }

        public void Delete()
        {
            bool active = book.Active == Xl;
            Xl.Delete();
            if (active)
            {
                book.Active = book.Xl.Worksheet(1);
            }
        }

        public void Activate()
        {
            book.Active = Xl;
        }

        /// <summary>Range["A1"] / Range["A1", "D5"]</summary>
        public RangeIndexer Range
        {
            get { return new RangeIndexer(this); }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Range[Cell1, Cell2];
        }

        /// <summary>シート全体のセル(Cells[行, 列] で1セル)</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        public Range Columns
        {
            get { return Cells; }
        }

        public Range Rows
        {
            get { return Cells; }
        }

        /// <summary>シートのグラフ(作ったものを保持する。ファイルには書かない)</summary>
        public object ChartObjects(object Index = null)
        {
            return charts ?? (charts = new ChartObjects());
        }
    }

    /// <summary>Worksheet.Range[...] の添字</summary>
    public class RangeIndexer
    {
        private readonly Worksheet sheet;

        internal RangeIndexer(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                Range a = Address(Cell1);
                if (!(Cell2 is string) && !(Cell2 is Range))
                {
                    return a;
                }
                Range b = Address(Cell2);
                return new Range(sheet, System.Math.Min(a.Row1, b.Row1), System.Math.Min(a.Col1, b.Col1),
                    System.Math.Max(a.Row2, b.Row2), System.Math.Max(a.Col2, b.Col2));
            }
        }

        private Range Address(object cell)
        {
            if (cell is Range)
            {
                return (Range)cell;
            }
            IXLRangeAddress a = sheet.Xl.Range((string)cell).RangeAddress;
            return new Range(sheet, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber, a.LastAddress.RowNumber, a.LastAddress.ColumnNumber);
        }
    }
}
