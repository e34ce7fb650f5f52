// スタンドイン: CADホストの図面文書 DrawingDoc。
// 線の書式(線種・線幅・線色)は選択中の要素の style / width / color 属性としてモデルファイルに残す。
// モデルファイルの <sheet>(シート)、<view>(図面ビュー)、<layer>(レイヤー)を保持データとして扱う。
// ビューの中の要素を選ぶとそのビューがアクティブになり、選択のたびに NewSelectionNotify が起きる。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public delegate int DDrawingDocEvents_NewSelectionNotifyEventHandler();
    /// <summary>図面文書が閉じられるときの通知</summary>
    public delegate int DDrawingDocEvents_DestroyNotifyEventHandler();

    public delegate int DDrawingDocEvents_DestroyNotify2EventHandler(int DestroyType);

    /// <summary>再構築の前 / 後の通知</summary>
    public delegate int DDrawingDocEvents_RegenNotifyEventHandler();
    public delegate int DDrawingDocEvents_RegenPostNotifyEventHandler();

    public class DrawingDoc : ModelDoc2
    {
        public event DDrawingDocEvents_RegenNotifyEventHandler RegenNotify;
        public event DDrawingDocEvents_RegenPostNotifyEventHandler RegenPostNotify;

        internal override void OnRegen(bool post)
        {
            if (post) RegenPostNotify?.Invoke(); else RegenNotify?.Invoke();
        }

        internal XElement activeView;

        internal DrawingDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>選択が変わったとき</summary>
        public event DDrawingDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる</summary>
        public event DDrawingDocEvents_DestroyNotifyEventHandler DestroyNotify;

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる(swDestroyNotifyDestroy)</summary>
        public event DDrawingDocEvents_DestroyNotify2EventHandler DestroyNotify2;

        internal override void Destroy()
        {
            DestroyNotify?.Invoke();
            DestroyNotify2?.Invoke((int)SolidWorks.Interop.swconst.swDestroyNotifyType_e.swDestroyNotifyDestroy);
        }

        /// <summary>アクティブなビュー(なければ null)</summary>
        public View ActiveDrawingView
        {
            get { return activeView == null ? null : View.Of(this, activeView); }
        }

        /// <summary>現在のシート(アクティブなビューのシート、なければ最初のシート)</summary>
        public Sheet GetCurrentSheet()
        {
            return Sheet.Of(this, CurrentSheet());
        }

        /// <summary>現在のシートの要素</summary>
        internal XElement CurrentSheet()
        {
            return (activeView ?? Root.Element("sheet")).AncestorsAndSelf("sheet").First();
        }

        /// <summary>シート名(object の string[])</summary>
        public object GetSheetNames()
        {
            return Root.Elements("sheet").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>シートを現在のシートにする(ない名前なら false)</summary>
        public bool ActivateSheet(string Name)
        {
            XElement sheet = Root.Elements("sheet").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            if (sheet != null) activeView = sheet;
            return sheet != null;
        }

        /// <summary>スケッチ操作の行き先: アクティブなビューのスケッチ、なければ最初のシートのスケッチ</summary>
        /// <summary>名前のビューをアクティブにする(なければ false)</summary>
        public bool ActivateView(string ViewName)
        {
            XElement view = Root.Descendants("view").FirstOrDefault(v => (string)v.Attribute("name") == ViewName);
            if (view != null) activeView = view;
            return view != null;
        }

        internal Sketch ActiveSketch()
        {
            return View.Of(this, activeView ?? Root.Element("sheet")).GetSketch();
        }

        internal override void OnSelect(XElement el)
        {
            XElement view = el.Ancestors("view").FirstOrDefault();
            if (view != null) activeView = view;
            NewSelectionNotify?.Invoke();
        }

        /// <summary>選択中の要素の線種を設定する</summary>
        public bool SetLineStyle(string StyleName)
        {
            return SetLineFormat("style", StyleName);
        }

        /// <summary>選択中の要素の線幅を設定する</summary>
        public bool SetLineWidth(int Width)
        {
            return SetLineFormat("width", Width);
        }

        /// <summary>選択中の要素の線色(RGB値)を設定する</summary>
        public bool SetLineColor(int Color)
        {
            return SetLineFormat("color", Color);
        }

        private bool SetLineFormat(string name, object value)
        {
            if (selected.Count == 0) return false;
            foreach (XElement el in selected)
            {
                el.SetAttributeValue(name, value);
            }
            SetDirty();
            return true;
        }

        /// <summary>現在のシート(シート自身もビューとして返る)。GetNextView でそのシートの図面ビューをたどる</summary>
        public object GetFirstView()
        {
            XElement sheet = activeView == null ? Root.Element("sheet") : activeView.AncestorsAndSelf("sheet").First();
            return sheet == null ? null : View.Of(this, sheet);
        }

        /// <summary>名前でフィーチャーを探す(なければ null)</summary>
        public object FeatureByName(string Name)
        {
            XElement f = Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            return f == null ? null : Feature.Of(this, f);
        }

        /// <summary>シートごとのビュー(object[] の object[])。各シートの配列はシート自身から始まる</summary>
        public object GetViews()
        {
            return Root.Elements("sheet").Select(s => (object)new object[] { View.Of(this, s) }
                .Concat(s.Elements("view").Select(v => (object)View.Of(this, v))).ToArray()).ToArray();
        }

        /// <summary>ビュー(object[] の View)が表すモデルを NewModelPath に置き換える(model 属性)。ファイルがなければ false</summary>
        public bool ReplaceViewModel(string NewModelPath, object Views, object Instances)
        {
            if (!System.IO.File.Exists(NewModelPath)) return false;
            foreach (View view in (object[])Views) view.el.SetAttributeValue("model", NewModelPath);
            SetDirty();
            return true;
        }

        /// <summary>
        /// 現在のシートに Rows 行 Columns 列の空の表 &lt;table x y&gt;(&lt;row&gt; の &lt;cell&gt;)を作る。位置は X Y(m)。
        /// アンカー・テンプレートは使わない
        /// </summary>
        public object InsertTableAnnotation2(bool UseAnchorPoint, double X, double Y, int AnchorType, string TableTemplate, int Rows, int Columns)
        {
            XElement table = new XElement("table", new XAttribute("x", Xyz.Num(X)), new XAttribute("y", Xyz.Num(Y)),
                Enumerable.Range(0, Rows).Select(r => new XElement("row", Enumerable.Range(0, Columns).Select(c => new XElement("cell")))));
            CurrentSheet().Add(table);
            SetDirty();
            return new TableAnnotation(this, table);
        }

        /// <summary>レイヤーを作る。同名のレイヤーがあれば色を置き換える</summary>
        public bool CreateLayer(string Name, string Desc, int Color, int Style, int Width, bool Visible)
        {
            XElement layer = Root.Elements("layer").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            if (layer == null)
            {
                layer = new XElement("layer", new XAttribute("name", Name));
                Root.Add(layer);
            }
            layer.SetAttributeValue("color", Color);
            SetDirty();
            return true;
        }
    }
}
