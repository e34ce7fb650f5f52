// スタンドイン: Microsoft.Office.Interop.Excel の Range。シート上の矩形(行・列の番号)として持ち、
// 値は ClosedXML のセルに読み書きする。文字列は文字列のまま入れ、数値への変換は PasteSpecial の乗算で起こる。
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Worksheet sheet;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
        }

        internal int Row1 { get; private set; }
        internal int Col1 { get; private set; }
        internal int Row2 { get; private set; }
        internal int Col2 { get; private set; }

        private IXLCell First
        {
            get { return sheet.Xl.Cell(Row1, Col1); }
        }

        /// <summary>範囲の左上から数えた1セル(列は番号または列名 "B"。値の代入もできる)</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value = value; }
        }

        private Range Cell(object row, object column)
        {
            int r = Row1 + Convert.ToInt32(row) - 1;
            int c = Col1 + (column is string ? XLHelper.GetColumnNumberFromLetter(((string)column).ToUpperInvariant()) : Convert.ToInt32(column)) - 1;
            return new Range(sheet, r, c, r, c);
        }

        /// <summary>1セルなら値、複数なら object[,](1 から数える)。代入は1値または2次元配列</summary>
        public dynamic Value
        {
            get { return Get(false); }
            set { Set(value); }
        }

        public dynamic Value2
        {
            get { return Get(true); }
            set { Set(value); }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Set(value);
        }

        public object get_Value(object RangeValueDataType)
        {
            return Get(false);
        }

        /// <summary>左上のセルの行番号</summary>
        public int Row
        {
            get { return Row1; }
        }

        /// <summary>左上のセルの列番号</summary>
        public int Column
        {
            get { return Col1; }
        }

        /// <summary>Offset[行, 列]</summary>
        public OffsetIndexer Offset
        {
            get { return new OffsetIndexer(this); }
        }

        internal Range Moved(int rows, int columns)
        {
            return new Range(sheet, Row1 + rows, Col1 + columns, Row2 + rows, Col2 + columns);
        }

        /// <summary>End[方向]</summary>
        public EndIndexer End
        {
            get { return new EndIndexer(this); }
        }

        /// <summary>
        /// 左上のセルから方向へ、値のあるセルが続けばその続きの端、続かなければ次の値のあるセル(なければシートの端)
        /// </summary>
        internal Range EndCell(XlDirection direction)
        {
            int dr = direction == XlDirection.xlDown ? 1 : direction == XlDirection.xlUp ? -1 : 0;
            int dc = direction == XlDirection.xlToRight ? 1 : direction == XlDirection.xlToLeft ? -1 : 0;
            IXLRow lastRow = sheet.Xl.LastRowUsed();
            IXLColumn lastColumn = sheet.Xl.LastColumnUsed();
            int lastR = lastRow == null ? 0 : lastRow.RowNumber();
            int lastC = lastColumn == null ? 0 : lastColumn.ColumnNumber();
            Func<int, int, bool> inside = (y, x) => y >= 1 && x >= 1 && y <= XLHelper.MaxRowNumber && x <= XLHelper.MaxColumnNumber;
            Func<int, int, bool> filled = (y, x) => y <= lastR && x <= lastC && !sheet.Xl.Cell(y, x).Value.IsBlank;
            int r = Row1, c = Col1;
            if (inside(r + dr, c + dc) && filled(r, c) && filled(r + dr, c + dc))
            {
                while (inside(r + dr, c + dc) && filled(r + dr, c + dc))
                {
                    r += dr;
                    c += dc;
                }
            }
            else
            {
                while (inside(r + dr, c + dc))
                {
                    // 使われている範囲の外は空なので飛ばす
                    if (dr > 0 && r >= lastR) { r = XLHelper.MaxRowNumber; break; }
                    if (dc > 0 && c >= lastC) { c = XLHelper.MaxColumnNumber; break; }
                    if (dr < 0 && r > lastR + 1) r = lastR + 1;
                    if (dc < 0 && c > lastC + 1) c = lastC + 1;
                    r += dr;
                    c += dc;
                    if (filled(r, c)) break;
                }
            }
            return new Range(sheet, r, c, r, c);
        }

        /// <summary>再計算(数式は読むときに ClosedXML が計算する)</summary>
        public void Calculate()
        {
        }

        /// <summary>範囲の塗りつぶし</summary>
        public Interior Interior
        {
            get { return new Interior(sheet.Xl.Range(Row1, Col1, Row2, Col2)); }
        }

        /// <summary>範囲にブックの名前を付ける(Range["名前"] で引ける)</summary>
        public object Name
        {
            set { sheet.Xl.Range(Row1, Col1, Row2, Col2).AddToNamed((string)value, XLScope.Workbook); }
        }

        /// <summary>値を消す(書式は残す)</summary>
        public object ClearContents()
        {
            sheet.Xl.Range(Row1, Col1, Row2, Col2).Clear(XLClearOptions.Contents);
            return true;
        }

        public dynamic Text
        {
            get { return First.GetFormattedString(); }
        }

        private object Get(bool value2)
        {
            if (Row1 == Row2 && Col1 == Col2)
            {
                return ToObject(First.Value, value2);
            }
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Col2 - Col1 + 1 }, new[] { 1, 1 });
            for (int r = Row1; r <= Row2; r++)
            {
                for (int c = Col1; c <= Col2; c++)
                {
                    values[r - Row1 + 1, c - Col1 + 1] = ToObject(sheet.Xl.Cell(r, c).Value, value2);
                }
            }
            return values;
        }

        private static object ToObject(XLCellValue v, bool value2)
        {
            if (v.IsBlank) return null;
            if (v.IsNumber) return v.GetNumber();
            if (v.IsBoolean) return v.GetBoolean();
            if (v.IsDateTime) return value2 ? (object)v.GetDateTime().ToOADate() : v.GetDateTime();
            return v.ToString();
        }

        private void Set(object value)
        {
            Array array = value as Array;
            for (int r = Row1; r <= Row2; r++)
            {
                for (int c = Col1; c <= Col2; c++)
                {
                    object v = value;
                    if (array != null)
                    {
                        int i = r - Row1 + array.GetLowerBound(0);
                        int j = c - Col1 + array.GetLowerBound(1);
                        // 配列より大きい範囲の残りは Excel と同じく #N/A になるが、ここでは空にする
                        v = i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1) ? array.GetValue(i, j) : null;
                    }
                    sheet.Xl.Cell(r, c).Value = ToCellValue(v);
                }
            }
        }

        private static XLCellValue ToCellValue(object v)
        {
            if (v == null) return Blank.Value;
            if (v is string) return (string)v;
            if (v is bool) return (bool)v;
            if (v is DateTime) return (DateTime)v;
            if (v is TimeSpan) return (TimeSpan)v;
            return Convert.ToDouble(v);
        }

        /// <summary>Resize[行数, 列数]</summary>
        public ResizeIndexer Resize
        {
            get { return new ResizeIndexer(this); }
        }

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new Range(sheet, Row1, Col1, Row1 + Convert.ToInt32(RowSize) - 1, Col1 + Convert.ToInt32(ColumnSize) - 1);
        }

        public Range EntireRow
        {
            get { return new Range(sheet, Row1, 1, Row2, XLHelper.MaxColumnNumber); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, Col1, XLHelper.MaxRowNumber, Col2); }
        }

        public int Count
        {
            get { return Row1 == 1 && Row2 == XLHelper.MaxRowNumber ? Col2 - Col1 + 1 : Row1 == Row2 ? Col2 - Col1 + 1 : Row2 - Row1 + 1; }
        }

        /// <summary>幅(ポイント): 列幅(文字数)からの概算</summary>
        public dynamic Width
        {
            get
            {
                double w = 0;
                for (int c = Col1; c <= Col2; c++) w += sheet.Xl.Column(c).Width * 5.25 + 3.75;
                return w;
            }
        }

        /// <summary>高さ(ポイント)</summary>
        public dynamic Height
        {
            get
            {
                double h = 0;
                for (int r = Row1; r <= Row2; r++) h += sheet.Xl.Row(r).Height;
                return h;
            }
        }

        public object Copy(object Destination = null)
        {
            sheet.Application.CutCopy = this;
            return true;
        }

        /// <summary>写した範囲を貼る。乗算は、数値(数値として読める文字列を含む)のセルにだけ効く</summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            Range source = sheet.Application.CutCopy;
            int rows = source.Row2 - source.Row1 + 1;
            int cols = source.Col2 - source.Col1 + 1;
            for (int r = Row1; r <= Row2; r++)
            {
                for (int c = Col1; c <= Col2; c++)
                {
                    XLCellValue s = source.sheet.Xl.Cell(source.Row1 + (r - Row1) % rows, source.Col1 + (c - Col1) % cols).Value;
                    IXLCell target = sheet.Xl.Cell(r, c);
                    if (Operation != XlPasteSpecialOperation.xlPasteSpecialOperationMultiply)
                    {
                        target.Value = s;
                        continue;
                    }
                    double t;
                    if (!s.IsNumber || target.Value.IsBlank || !double.TryParse(target.Value.ToString(), out t))
                    {
                        continue;
                    }
                    t *= s.GetNumber();
                    target.Value = t;
                }
            }
            return true;
        }

        /// <summary>列幅を中身の最長の文字数に合わせる(使われている範囲の列)</summary>
        public object AutoFit()
        {
            IXLCell last = sheet.Xl.LastCellUsed();
            if (last == null) return true;
            int col2 = Math.Min(Col2, last.Address.ColumnNumber);
            for (int c = Col1; c <= col2; c++)
            {
                int len = 0;
                foreach (IXLCell cell in sheet.Xl.Column(c).CellsUsed())
                {
                    len = Math.Max(len, cell.GetFormattedString().Length);
                }
                if (len > 0) sheet.Xl.Column(c).Width = len + 2;
            }
            return true;
        }

        public object Select()
        {
            return true;
        }

        /// <summary>行全体・列全体の削除(後ろの行・列が詰まる)</summary>
        public object Delete(object Shift = null)
        {
            if (Col1 == 1 && Col2 == XLHelper.MaxColumnNumber)
            {
                sheet.Xl.Rows(Row1, Row2).Delete();
            }
            else if (Row1 == 1 && Row2 == XLHelper.MaxRowNumber)
            {
                sheet.Xl.Columns(Col1, Col2).Delete();
            }
            else
            {
                sheet.Xl.Range(Row1, Col1, Row2, Col2).Delete(XLShiftDeletedCells.ShiftCellsUp);
            }
            return true;
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Range.Resize[...] の添字</summary>
    public class ResizeIndexer
    {
        private readonly Range range;

        internal ResizeIndexer(Range range)
        {
            this.range = range;
        }

        public Range this[object RowSize, object ColumnSize]
        {
            get { return range.get_Resize(RowSize, ColumnSize); }
        }
    }
}
