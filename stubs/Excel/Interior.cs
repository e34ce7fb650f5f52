// スタンドイン: Microsoft.Office.Interop.Excel の Interior(セルの塗りつぶし)。ClosedXML のセルの背景色に書く。
using System;
using System.Drawing;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Interior
    {
        private readonly IXLRange range;
        private object color;
        private object colorIndex;

        internal Interior(IXLRange range)
        {
            this.range = range;
        }

        /// <summary>塗りつぶしの色(OLE の色の数値)。COM と同じく、数値にならない値(System.Drawing.Color など)は例外</summary>
        public object Color
        {
            get { return color; }
            set
            {
                color = value;
                range.Style.Fill.BackgroundColor = XLColor.FromColor(ColorTranslator.FromOle(Convert.ToInt32(value)));
            }
        }

        /// <summary>パレットの色番号(0 と xlColorIndexNone(-4142)は塗りつぶしなし)</summary>
        public object ColorIndex
        {
            get { return colorIndex; }
            set
            {
                colorIndex = value;
                int index = Convert.ToInt32(value);
                range.Style.Fill.BackgroundColor = index == 0 || index == -4142 ? XLColor.NoColor : XLColor.FromIndex(index);
            }
        }
    }
}
