// スタンドイン: CADホストの設計テーブル DesignTable。モデルファイルの <designtable> 要素が表を持つ
// (<row> が行、<cell> が A 列からのセル。name 属性はそのセルの Excel の名前)。
// Attach で Excel のスタンドインのブックに読み込み(Worksheet)、UpdateModel でシートを要素へ書き戻して
// 表の構成と値をモデルへ反映し、Detach でブックを閉じる。
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;

namespace SolidWorks.Interop.sldworks
{
    public class DesignTable
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;
        private Workbook book;

        private DesignTable(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static DesignTable Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new DesignTable(doc, el));
        }

        /// <summary>モデルの変更で表を更新するか(updatable 属性)</summary>
        public bool Updatable
        {
            get { return (string)el.Attribute("updatable") == "true"; }
            set { el.SetAttributeValue("updatable", value ? "true" : "false"); }
        }

        /// <summary>新しいパラメータを表に加えるか(autoAddNewParams 属性)</summary>
        public bool AutoAddNewParams
        {
            get { return (string)el.Attribute("autoAddNewParams") == "true"; }
            set { el.SetAttributeValue("autoAddNewParams", value ? "true" : "false"); }
        }

        /// <summary>新しい構成を表に加えるか(autoAddNewConfigs 属性)</summary>
        public bool AutoAddNewConfigs
        {
            get { return (string)el.Attribute("autoAddNewConfigs") == "true"; }
            set { el.SetAttributeValue("autoAddNewConfigs", value ? "true" : "false"); }
        }

        /// <summary>表を Excel のブックに開く</summary>
        public bool Attach()
        {
            book = new Application().Workbooks.Add();
            IXLWorksheet ws = book.Xl.Worksheet(1);
            int r = 1;
            foreach (XElement row in el.Elements("row"))
            {
                int c = 1;
                foreach (XElement cell in row.Elements("cell"))
                {
                    if (cell.Value.Length > 0) ws.Cell(r, c).Value = cell.Value;
                    if (cell.Attribute("name") != null) ws.Cell(r, c).AddToNamed((string)cell.Attribute("name"), XLScope.Workbook);
                    c++;
                }
                r++;
            }
            return true;
        }

        /// <summary>開いている表のシート(Attach していなければ null)</summary>
        public object Worksheet
        {
            get { return book == null ? null : book.ActiveSheet; }
        }

        public bool Detach()
        {
            if (book == null) return false;
            book.Close(false);
            book = null;
            return true;
        }

        /// <summary>シートの内容を表として持ち、モデルへ反映する</summary>
        public bool UpdateModel()
        {
            if (book == null) return false;
            IXLWorksheet ws = book.Xl.Worksheet(1);
            var names = new Dictionary<IXLAddress, string>();
            foreach (IXLDefinedName n in book.Xl.DefinedNames)
            {
                IXLRange range = n.Ranges.FirstOrDefault();
                if (range != null) names[range.RangeAddress.FirstAddress] = n.Name;
            }
            el.RemoveNodes();
            IXLRange used = ws.RangeUsed();
            int rows = used == null ? 0 : used.RangeAddress.LastAddress.RowNumber;
            int cols = used == null ? 0 : used.RangeAddress.LastAddress.ColumnNumber;
            foreach (IXLAddress a in names.Keys)
            {
                rows = System.Math.Max(rows, a.RowNumber);
                cols = System.Math.Max(cols, a.ColumnNumber);
            }
            for (int r = 1; r <= rows; r++)
            {
                var row = new XElement("row");
                for (int c = 1; c <= cols; c++)
                {
                    var cell = new XElement("cell", ws.Cell(r, c).Value.ToString(CultureInfo.InvariantCulture));
                    string name = names.Where(p => p.Key.RowNumber == r && p.Key.ColumnNumber == c).Select(p => p.Value).FirstOrDefault();
                    if (name != null) cell.SetAttributeValue("name", name);
                    row.Add(cell);
                }
                // 右端の空のセルは持たない
                while (row.LastNode != null && ((XElement)row.LastNode).Value.Length == 0 && ((XElement)row.LastNode).Attribute("name") == null) row.LastNode.Remove();
                el.Add(row);
            }
            Apply();
            doc.SetDirty();
            return true;
        }

        /// <summary>
        /// 表をモデルへ反映する。Family のセルの行が見出し、その下の A 列側が構成名。
        /// ない構成は作り($PARENT / $親 があればその派生構成に)、寸法・抑制状態・コメント・説明・部品番号・
        /// ユーザー定義プロパティをその構成の値にする。空のセルは変えない
        /// </summary>
        private void Apply()
        {
            List<XElement> rowEls = el.Elements("row").ToList();
            List<string[]> rows = rowEls.Select(r => r.Elements("cell").Select(c => c.Value).ToArray()).ToList();
            int fr = -1, fc = -1;
            while (fc < 0 && ++fr < rowEls.Count)
            {
                fc = rowEls[fr].Elements("cell").ToList().FindIndex(c => (string)c.Attribute("name") == "Family");
            }
            if (fc < 0) return;
            string[] header = rows[fr];
            var cm = doc.ConfigurationManager;
            for (int r = fr + 1; r < rows.Count && fc < rows[r].Length && rows[r][fc].Length > 0; r++)
            {
                string name = rows[r][fc];
                var cells = new Dictionary<string, string>();
                for (int c = fc + 1; c < header.Length; c++)
                {
                    if (header[c].Length > 0 && c < rows[r].Length && rows[r][c].Length > 0) cells[header[c]] = rows[r][c];
                }
                XElement conf = cm.Find(name);
                if (conf == null)
                {
                    string parent = cells.Where(p => p.Key == "$PARENT" || p.Key == "$親").Select(p => p.Value).FirstOrDefault();
                    conf = new XElement("configuration", new XAttribute("name", name));
                    (cm.Find(parent) ?? doc.Root).Add(conf);
                }
                foreach (KeyValuePair<string, string> p in cells)
                {
                    string[] key = p.Key.Split(new[] { '@' }, 2);
                    var dim = doc.Parameter(p.Key) as Dimension;
                    if (dim != null)
                    {
                        dim.SetIn(name, double.Parse(p.Value, CultureInfo.InvariantCulture));
                    }
                    else if ((key[0] == "$STATE" || key[0] == "$状態") && key.Length == 2)
                    {
                        XElement f = doc.Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("name") == key[1]);
                        if (f != null) ((Feature)Feature.Of(doc, f)).SuppressIn(name, p.Value.ToUpperInvariant().StartsWith("S"));
                    }
                    else if (key[0] == "$COMMENT" || key[0] == "$ｺﾒﾝﾄ")
                    {
                        conf.SetAttributeValue("comment", p.Value);
                    }
                    else if (key[0] == "$DESCRIPTION" || key[0] == "$ﾕｰｻﾞｰ_注記")
                    {
                        conf.SetAttributeValue("description", p.Value);
                    }
                    else if (key[0] == "$PARTNUMBER" || key[0] == "$部品番号")
                    {
                        int source = p.Value == "$D" ? 1 : p.Value == "$C" ? 2 : p.Value == "$P" ? 4 : 8;
                        conf.SetAttributeValue("partNoSource", source);
                        conf.SetAttributeValue("alternateName", source == 8 ? p.Value : null);
                    }
                    else if (key[0] == "$PRP" && key.Length == 2)
                    {
                        var props = new CustomPropertyManager(doc, conf);
                        if (props.Set(key[1], p.Value) != 0) props.Add2(key[1], 30, p.Value);
                    }
                }
            }
        }
    }
}
