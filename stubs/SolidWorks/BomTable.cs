// スタンドイン: CADホストの Excel 形式の部品表 BomTable。図面ビューの <bomtable> 要素で、<row> が行、
// その <cell> が列。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class BomTable
    {
        private readonly XElement el;

        internal BomTable(XElement el)
        {
            this.el = el;
        }

        /// <summary>表を読めるようにする</summary>
        public bool Attach3()
        {
            return true;
        }

        public void Detach()
        {
        }

        public int GetRowCount()
        {
            return el.Elements("row").Count();
        }

        public int GetColumnCount()
        {
            return el.Elements("row").Select(r => r.Elements("cell").Count()).DefaultIfEmpty(0).Max();
        }

        /// <summary>セルの文字列。表の外は空</summary>
        public string GetEntryText(int Row, int Column)
        {
            XElement cell = el.Elements("row").ElementAtOrDefault(Row)?.Elements("cell").ElementAtOrDefault(Column);
            return cell == null ? string.Empty : cell.Value;
        }
    }
}
