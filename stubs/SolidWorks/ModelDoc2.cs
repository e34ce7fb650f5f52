// スタンドイン: CADホストの文書 ModelDoc2(PartDoc / AssemblyDoc / DrawingDoc は各ファイル)。
// 文書は XML のモデルファイル(書式は stubs/README.md)で、開くときに読み、Save3 で書き戻す。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class ModelDoc2
    {
        internal readonly SldWorks app;
        internal readonly XDocument xml;
        internal string path;
        internal bool dirty;
        private ModelView view;
        /// <summary>選択中の要素(選択順)</summary>
        internal readonly List<XElement> selected = new List<XElement>();

        internal ModelDoc2(SldWorks app, XDocument xml, string path)
        {
            this.app = app;
            this.xml = xml;
            this.path = path;
        }

        internal XElement Root { get { return xml.Root; } }

        internal static ModelDoc2 Load(SldWorks app, string path)
        {
            XDocument x = XDocument.Load(path);
            switch ((string)x.Root.Attribute("type"))
            {
                case "assembly": return new AssemblyDoc(app, x, path);
                case "drawing": return new DrawingDoc(app, x, path);
                default: return new PartDoc(app, x, path);
            }
        }

        internal bool Matches(string name)
        {
            return string.Equals(path, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileName(path), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(path), name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>変更ありの印を付ける</summary>
        internal void SetDirty()
        {
            dirty = true;
        }

        /// <summary>文書の種類(swDocumentTypes_e)</summary>
        public new int GetType()
        {
            if (this is AssemblyDoc) return (int)swDocumentTypes_e.swDocASSEMBLY;
            if (this is DrawingDoc) return (int)swDocumentTypes_e.swDocDRAWING;
            return (int)swDocumentTypes_e.swDocPART;
        }

        public string GetPathName()
        {
            return path ?? string.Empty;
        }

        /// <summary>未保存の変更があるか</summary>
        public bool GetSaveFlag()
        {
            return dirty;
        }

        /// <summary>"寸法名@フィーチャー名" の寸法(なければ null)</summary>
        public object Parameter(string Name)
        {
            string[] n = Name.Split('@');
            if (n.Length < 2) return null;
            XElement d = Root.Descendants("feature").Where(f => (string)f.Attribute("name") == n[1])
                .SelectMany(f => f.Elements("dimension")).FirstOrDefault(e => (string)e.Attribute("name") == n[0]);
            return d == null ? null : Dimension.Of(this, d);
        }

        /// <summary>最初のフィーチャー(なければ null)</summary>
        public object FirstFeature()
        {
            XElement first = Root.Element("feature");
            return first == null ? null : Feature.Of(this, first);
        }

        public ConfigurationManager ConfigurationManager
        {
            get { return new ConfigurationManager(this); }
        }

        public int GetConfigurationCount()
        {
            return Root.Descendants("configuration").Count();
        }

        /// <summary>構成名(string[])</summary>
        public object GetConfigurationNames()
        {
            return Root.Descendants("configuration").Select(c => (string)c.Attribute("name")).ToArray();
        }

        /// <summary>編集中のスケッチ(スケッチを開く操作が設定する。なければ null)</summary>
        internal Feature activeSketch;

        public object GetActiveSketch2()
        {
            return activeSketch;
        }

        /// <summary>構成をアクティブにする(ない名前では false)</summary>
        public bool ShowConfiguration2(string ConfigurationName)
        {
            XElement conf = ConfigurationManager.Find(ConfigurationName);
            if (conf == null) return false;
            foreach (XElement c in Root.Descendants("configuration")) c.SetAttributeValue("active", null);
            conf.SetAttributeValue("active", "true");
            return true;
        }

        /// <summary>再構築。形状は計算しない。寸法の値が valid の範囲を外れていれば失敗(false)</summary>
        public bool ForceRebuild3(bool TopOnly)
        {
            return Root.Descendants("dimension").Select(e => Dimension.Of(this, e)).All(d => d.Valid());
        }
        /// <summary>文書ウィンドウの表示</summary>
        public bool Visible { get; set; } = true;

        public FeatureManager FeatureManager
        {
            get { return new FeatureManager(this); }
        }

        /// <summary>アクティブなモデルビュー(文書ごとに同じオブジェクト)</summary>
        public object ActiveView
        {
            get { return view ?? (view = new ModelView(this)); }
        }

        /// <summary>名前付きビュー(&lt;namedview&gt;)の向きにする。名前で探し、ない名前では何もしない</summary>
        public void ShowNamedView2(string VName, int ViewId)
        {
            XElement named = Root.Elements("namedview").FirstOrDefault(e => (string)e.Attribute("name") == VName);
            if (named != null)
            {
                ((ModelView)ActiveView).Orientation = ModelView.Parse((string)named.Attribute("orientation"));
            }
        }

        /// <summary>全体表示。表示画面を持たないので、保持する向きは変わらない</summary>
        public void ViewZoomtofit2()
        {
        }

        /// <summary>文書が閉じられたときの通知(PartDoc / AssemblyDoc がイベントを起こす)</summary>
        internal virtual void Destroy()
        {
        }

        private SketchManager sketchManager;
        private SelectionMgr selectionMgr;

        /// <summary>要素を選択に加える(Append=false なら選択し直す)</summary>
        internal void Select(XElement el, bool Append)
        {
            if (!Append) selected.Clear();
            if (!selected.Contains(el)) selected.Add(el);
            OnSelect(el);
        }

        internal virtual void OnSelect(XElement el)
        {
        }

        public SketchManager SketchManager
        {
            get { return sketchManager ?? (sketchManager = new SketchManager(this)); }
        }

        public SelectionMgr SelectionManager
        {
            get { return selectionMgr ?? (selectionMgr = new SelectionMgr(this)); }
        }

        public object GetLayerManager()
        {
            return new LayerMgr(this);
        }

        /// <summary>選択中のスケッチ線/円弧(&lt;line&gt; / &lt;arc&gt;)を削除する</summary>
        public void EditDelete()
        {
            foreach (XElement el in selected.Where(e => e.Name == "line" || e.Name == "arc"))
            {
                el.Remove();
                SetDirty();
            }
            selected.Clear();
        }


        public void ClearSelection2(bool All)
        {
            selected.Clear();
        }

        public void SetAddToDB(bool Flag)
        {
            SketchManager.AddToDB = Flag;
        }

        /// <summary>選択中のエッジを変換してスケッチに加える(SketchManager.SketchUseEdge と同じ)</summary>
        public bool SketchUseEdge2(bool Chain)
        {
            return SketchManager.SketchUseEdge(Chain);
        }

        private readonly Dictionary<int, int> preferences = new Dictionary<int, int>();

        /// <summary>文書の設定(整数)。設定していなければ 0</summary>
        public int GetUserPreferenceIntegerValue(int UserPreferenceValue)
        {
            int value;
            return preferences.TryGetValue(UserPreferenceValue, out value) ? value : 0;
        }

        public bool SetUserPreferenceIntegerValue(int UserPreferenceValue, int Value)
        {
            preferences[UserPreferenceValue] = Value;
            return true;
        }

        public void GraphicsRedraw2()
        {
        }

        public ModelDocExtension Extension
        {
            get { return new ModelDocExtension(this); }
        }

        /// <summary>モデルファイルへ書き戻す</summary>
        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            Errors = 0;
            Warnings = 0;
            xml.Save(path);
            dirty = false;
            return true;
        }

        /// <summary>別名で保存する。拡張子 .DXF なら DXF に書き出す(文書はそのまま)。書けなければ false</summary>
        public bool SaveAs4(string Name, int Version, int Options, ref int Errors, ref int Warnings)
        {
            Errors = 0;
            Warnings = 0;
            string full = Path.GetFullPath(Name);
            try
            {
                if (Path.GetExtension(full).ToUpperInvariant() == ".DXF")
                {
                    Dxf.Write(this, full);
                    return true;
                }
                xml.Save(full);
            }
            catch (IOException)
            {
                Errors = 1; // swGenericSaveError
                return false;
            }
            path = full;
            dirty = false;
            return true;
        }

        /// <summary>
        /// 別名で保存する。拡張子 .TIF ならグラフィックス領域(800×600)の画像を書く:
        /// 描画はしないので、背景色(ユーザー設定 99)一色の画像。0:保存した 1:書けない
        /// </summary>
        public int SaveAs(string NewName)
        {
            if (Path.GetExtension(NewName).ToUpperInvariant() != ".TIF")
            {
                int e = 0, w = 0;
                return SaveAs4(NewName, 0, 0, ref e, ref w) ? 0 : 1;
            }
            try
            {
                using (Bitmap bmp = new Bitmap(800, 600))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(ColorTranslator.FromOle(app.GetUserPreferenceIntegerValue(99)));
                    }
                    bmp.Save(Path.GetFullPath(NewName), ImageFormat.Tiff);
                }
            }
            catch (Exception)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>文書が参照するパス(文書のフォルダーからの相対でもよい)を絶対パスにする</summary>
        internal string Resolve(string name)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), name));
        }
    }
}
