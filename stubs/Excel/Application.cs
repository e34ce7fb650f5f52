// スタンドイン: Microsoft.Office.Interop.Excel の Application / Workbooks / Workbook / Sheets。
// Excel を起動せず、ブックをメモリーに持ち ClosedXML で .xlsx を読み書きする(CSV はテキストで書く)。
// CLSID 00024500-0000-0000-C000-000000000046 による生成は Stubs.Windows(ComActivation)がこのクラスへ向ける。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class Application
    {
        public Application()
        {
            Stubs.Windows.Install();
            Workbooks = new Workbooks(this);
        }

        public bool DisplayAlerts { get; set; }

        /// <summary>画面には出さない(値を持つだけ)</summary>
        public bool Visible { get; set; }

        /// <summary>最後に開いた(作った)ブックの作業中のシート。なければ null</summary>
        public object ActiveSheet
        {
            get { return Workbooks.open.Count == 0 ? null : Workbooks.open.Last().ActiveSheet; }
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Copy で写したセル範囲(PasteSpecial の元)</summary>
        internal Range CutCopy { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks : System.Collections.IEnumerable
    {
        private readonly Application app;
        /// <summary>開いているブック(Close で外れる)</summary>
        internal readonly List<Workbook> open = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        /// <summary>シートを1枚持つ新しいブック</summary>
        public Workbook Add(object Template = null)
        {
            var xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            return Held(new Workbook(app, xl, null));
        }

        /// <summary>ブックを開く(.xls も Open XML の中身として読む)</summary>
        public Workbook Open(string Filename, params object[] options)
        {
            // ClosedXML は読んだストリームを保存にも使うので、メモリーに写して持たせる
            return Held(new Workbook(app, new XLWorkbook(new MemoryStream(File.ReadAllBytes(Filename))), Filename));
        }

        private Workbook Held(Workbook book)
        {
            open.Add(book);
            return book;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return open.ToList().GetEnumerator();
        }
    }

    public class Workbook : _Workbook
    {
        private readonly Dictionary<IXLWorksheet, Worksheet> wrappers = new Dictionary<IXLWorksheet, Worksheet>();
        private string path;

        internal Workbook(Application app, XLWorkbook xl, string path)
        {
            Application = app;
            Xl = xl;
            this.path = path;
            Active = Xl.Worksheets.FirstOrDefault(w => w.TabActive) ?? Xl.Worksheets.First();
        }

        internal Application Application { get; private set; }
        internal XLWorkbook Xl { get; private set; }
        internal IXLWorksheet Active { get; set; }

        /// <summary>シートの包みはシートごとに一つ(同一性を保つ)</summary>
        internal Worksheet Wrap(IXLWorksheet ws)
        {
            Worksheet w;
            if (!wrappers.TryGetValue(ws, out w))
            {
                w = new Worksheet(this, ws);
                wrappers.Add(ws, w);
            }
            return w;
        }

        public dynamic ActiveSheet
        {
            get { return Wrap(Active); }
        }

        public Sheets Sheets
        {
            get { return new Sheets(this); }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        /// <summary>読み取り専用で開いたか(ファイルが読み取り専用)</summary>
        public bool ReadOnly
        {
            get { return path != null && new FileInfo(path).IsReadOnly; }
        }

        /// <summary>ファイルのフルパス(保存していないブックは空)</summary>
        public string FullName
        {
            get { return path ?? string.Empty; }
        }

        public void Save()
        {
            SaveAs(path, XlFileFormat.xlOpenXMLWorkbook);
        }

        /// <summary>.xlsx は ClosedXML で、CSV は作業中のシートをテキストで書く(既存ファイルは上書き。形式の指定がなければ .xlsx)</summary>
        public void SaveAs(object Filename, object FileFormat = null, params object[] options)
        {
            if (FileFormat != null && FileFormat != System.Type.Missing && Convert.ToInt32(FileFormat) == (int)XlFileFormat.xlCSV)
            {
                File.WriteAllText((string)Filename, Csv(Active), Encoding.Default);
            }
            else
            {
                foreach (IXLWorksheet ws in Xl.Worksheets)
                {
                    ws.TabActive = ws == Active;
                    ws.TabSelected = ws == Active;
                }
                // .xls(xlWorkbookNormal)も Open XML の中身で書く(ClosedXML は拡張子 .xls を受け付けない)
                using (FileStream fs = File.Create((string)Filename))
                {
                    Xl.SaveAs(fs);
                }
            }
            path = (string)Filename;
        }

        /// <summary>ブックを閉じる(保存はしない)</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            Application.Workbooks.open.Remove(this);
        }

        private static string Csv(IXLWorksheet ws)
        {
            var sb = new StringBuilder();
            IXLCell last = ws.LastCellUsed();
            if (last == null)
            {
                return string.Empty;
            }
            for (int r = 1; r <= last.Address.RowNumber; r++)
            {
                int cols = ws.Row(r).LastCellUsed() == null ? 0 : ws.Row(r).LastCellUsed().Address.ColumnNumber;
                var cells = new List<string>();
                for (int c = 1; c <= cols; c++)
                {
                    string s = ws.Cell(r, c).GetFormattedString();
                    cells.Add(s.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
                }
                sb.Append(string.Join(",", cells)).Append("\r\n");
            }
            return sb.ToString();
        }
    }

    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.Xl.Worksheets.Count; }
        }

        /// <summary>1 から数える位置、またはシート名</summary>
        public object this[object Index]
        {
            get
            {
                IXLWorksheet ws = Index is string ? book.Xl.Worksheet((string)Index) : book.Xl.Worksheet(Convert.ToInt32(Index));
                return book.Wrap(ws);
            }
        }

        public object get__Default(object Index)
        {
            return this[Index];
        }

        /// <summary>新しいシートを After の後ろ(なければ作業中のシートの前)に足し、作業中にする</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = After is Worksheet ? ((Worksheet)After).Xl.Position + 1
                : Before is Worksheet ? ((Worksheet)Before).Xl.Position : book.Active.Position;
            int n = book.Xl.Worksheets.Count + 1;
            while (book.Xl.Worksheets.Contains("Sheet" + n)) n++;
            IXLWorksheet ws = book.Xl.Worksheets.Add("Sheet" + n, position);
            book.Active = ws;
            return book.Wrap(ws);
        }
    }
}
