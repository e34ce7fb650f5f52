// スタンドイン: CADホストの表 TableAnnotation。<table> 要素の <row> が行、その <cell> が列。
// 1 行目のセルが列の見出しで、type 属性が列の種類(省略時 0)。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class TableAnnotation
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        internal TableAnnotation(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal XElement Cell(int Row, int Column)
        {
            return el.Elements("row").ElementAt(Row).Elements("cell").ElementAt(Column);
        }

        public int RowCount
        {
            get { return el.Elements("row").Count(); }
        }

        /// <summary>列数(1 行目のセルの数)</summary>
        public int ColumnCount
        {
            get { return el.Elements("row").First().Elements("cell").Count(); }
        }

        public string get_Text(int Row, int Column)
        {
            return Cell(Row, Column).Value;
        }

        public void set_Text(int Row, int Column, string Text)
        {
            Cell(Row, Column).Value = Text;
            doc.SetDirty();
        }

        /// <summary>列の見出し(1 行目のセルの文字列)</summary>
        public string GetColumnTitle(int Index)
        {
            return get_Text(0, Index);
        }

        /// <summary>列の種類(見出しのセルの type 属性、省略時 0)</summary>
        public int GetColumnType(int Index)
        {
            return (int?)Cell(0, Index).Attribute("type") ?? 0;
        }
    }
}
