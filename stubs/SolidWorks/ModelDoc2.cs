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
    public class ModelDoc2 : IModelDoc2
    {
        internal readonly SldWorks app;
        internal readonly XDocument xml;
        internal string path;
        internal string title;
        internal bool dirty;
        /// <summary>選択のマークと選択した位置</summary>
        internal readonly Dictionary<XElement, int> selMarks = new Dictionary<XElement, int>();
        internal readonly Dictionary<XElement, double[]> selPoints = new Dictionary<XElement, double[]>();
        private ModelViewManager viewManager;
        private readonly Dictionary<string, Body2> bodies = new Dictionary<string, Body2>();
        private ModelView view;
        /// <summary>選択中の要素(選択順)</summary>
        internal readonly List<XElement> selected = new List<XElement>();
        /// <summary>EditUndo2 で戻す作図(新しいものが後ろ)</summary>
        internal readonly List<Action> undo = new List<Action>();

        internal ModelDoc2(SldWorks app, XDocument xml, string path)
        {
            this.app = app;
            this.xml = xml;
            this.path = path;
            this.title = Path.GetFileName(path);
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
            return string.Equals(title, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Stubs.IoMap.Map(path), Stubs.IoMap.Map(name), StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileName(path), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(path), name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>変更ありの印を付ける</summary>
        internal void SetDirty()
        {
            dirty = true;
        }

        /// <summary>接頭辞に番号を付けた、未使用のフィーチャー名</summary>
        internal string NextFeatureName(string prefix)
        {
            int i = 1;
            while (Root.Descendants("feature").Any(e => (string)e.Attribute("name") == prefix + i)) i++;
            return prefix + i;
        }

        /// <summary>名前から探す: フィーチャー、面・エッジ・頂点、"線分@スケッチ"</summary>
        internal object Find(string name)
        {
            string[] n = name.Split('@');
            XElement f = Root.Descendants().FirstOrDefault(e => (string)e.Attribute("name") == n[0]
                && (n.Length > 1 ? (string)e.Parent.Attribute("name") == n[1] : e.Name == "feature" || e.Name == "face" || e.Name == "edge" || e.Name == "vertex"));
            return f == null ? null : SelectionMgr.Wrap(this, f);
        }

        /// <summary>Find で探せる名前(スケッチ線分は "Line1@Sketch1"。名前がなければ付ける)</summary>
        internal string NameOf(object o)
        {
            SketchSegment seg = o as SketchSegment;
            if (seg == null) return ((Entity)o).ElName;
            if (seg.el.Attribute("name") == null)
            {
                seg.el.SetAttributeValue("name", seg.GetSketch().NextName(char.ToUpperInvariant(seg.el.Name.LocalName[0]) + seg.el.Name.LocalName.Substring(1)));
            }
            return seg.ElName + "@" + (string)seg.el.Parent.Attribute("name");
        }

        /// <summary>名前ごとに同じボディ</summary>
        internal Body2 Body(string name)
        {
            if (!bodies.TryGetValue(name, out Body2 b))
            {
                b = new Body2(name) { doc = this };
                bodies[name] = b;
            }
            return b;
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

        /// <summary>開いている次の文書(最後なら null)</summary>
        public object GetNext()
        {
            int i = app.docs.IndexOf(this);
            return i >= 0 && i + 1 < app.docs.Count ? app.docs[i + 1] : null;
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
        public dynamic FirstFeature()
        {
            XElement first = Root.Elements().FirstOrDefault(e => Feature.InTree(this, e));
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

        /// <summary>名前の構成(なければ null)</summary>
        public object GetConfigurationByName(string Name)
        {
            XElement conf = ConfigurationManager.Find(Name);
            return conf == null ? null : Configuration.Of(this, conf);
        }

        /// <summary>構成名(string[])</summary>
        public dynamic GetConfigurationNames()
        {
            return Root.Descendants("configuration").Select(c => (string)c.Attribute("name")).ToArray();
        }

        /// <summary>編集中のスケッチ(スケッチを開く操作が設定する。なければ null)</summary>
        internal Sketch activeSketch;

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

        /// <summary>構成を削除する(派生構成ごと)。ない構成、アクティブな構成(を含むもの)は false</summary>
        public bool DeleteConfiguration2(string ConfigName)
        {
            XElement conf = ConfigurationManager.Find(ConfigName);
            if (conf == null || conf.DescendantsAndSelf("configuration").Contains(ConfigurationManager.Active)) return false;
            conf.Remove();
            SetDirty();
            return true;
        }

        /// <summary>既定のプリンターへ印刷する(プリンターはないので、印刷した文書のパスを SldWorks が覚える)</summary>
        public void PrintDirect()
        {
            app.printed.Add(path);
        }

        /// <summary>再構築。形状は計算しない。寸法の値が valid の範囲を外れていれば失敗(false)</summary>
        public bool ForceRebuild3(bool TopOnly)
        {
            OnRegen(false);
            bool ok = Root.Descendants("dimension").Select(e => Dimension.Of(this, e)).All(d => d.Valid());
            OnRegen(true);
            return ok;
        }

        /// <summary>再構築の前(post=false)と後(true)。文書の RegenNotify / RegenPostNotify が起きる</summary>
        internal virtual void OnRegen(bool post)
        {
        }

        /// <summary>フィーチャーの定義を編集し始める(AccessSelections)。部品・アセンブリの FeatureEditPreNotify が起きる</summary>
        internal virtual void OnFeatureEdit(Feature feature)
        {
        }
        /// <summary>文書ウィンドウの表示</summary>
        public bool Visible { get; set; } = true;

        /// <summary>ホストのツールバー(swToolbar_e の番号)が表示されているか(アプリケーションで一つ)</summary>
        public bool GetToolbarVisibility(int Toolbar)
        {
            return app.shownToolbars.Contains(Toolbar);
        }

        public void SetToolbarVisibility(int Toolbar, bool Visibility)
        {
            if (Visibility) app.shownToolbars.Add(Toolbar); else app.shownToolbars.Remove(Toolbar);
        }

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

        /// <summary>名前付きビュー(&lt;namedview&gt;)の名前(object の string[])</summary>
        public object GetModelViewNames()
        {
            return Root.Elements("namedview").Select(e => (string)e.Attribute("name")).ToArray();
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

        /// <summary>要素を選択に加える(Append=false なら選択し直す)。マークと選択した位置も持つ</summary>
        internal void Select(XElement el, bool Append, int Mark = 0, double[] Point = null)
        {
            if (!Append) selected.Clear();
            if (!selected.Contains(el)) selected.Add(el);
            selMarks[el] = Mark;
            selPoints[el] = Point;
            OnSelect(el);
        }

        /// <summary>選択中のもの(マーク -1 はすべて)</summary>
        internal IEnumerable<object> Selected(int Mark = -1)
        {
            return selected.Where(e => Mark == -1 || (selMarks.TryGetValue(e, out int m) ? m : 0) == Mark).Select(e => SelectionMgr.Wrap(this, e)).ToList();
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

        public SelectionMgr ISelectionManager
        {
            get { return SelectionManager; }
        }

        public object GetLayerManager()
        {
            return new LayerMgr(this);
        }

        /// <summary>選択中のスケッチ線分(&lt;line&gt; など。付けた寸法も)、スケッチ画像と構成部品を削除する</summary>
        public void EditDelete()
        {
            foreach (XElement el in selected.Where(e => Sketch.Kinds.Contains(e.Name.LocalName) || (string)e.Attribute("type") == "SketchBitmap" || e.Name == "component"))
            {
                el.Remove();
                SetDirty();
            }
            selected.Clear();
        }


        /// <summary>名前のフィーチャーを選択に加える。なければ false</summary>
        public bool SelectByName(int Mark, string Name)
        {
            XElement f = Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            if (f == null) return false;
            Select(f, true, Mark);
            return true;
        }

        /// <summary>選択モードにする(選択は保持しないので何もしない)</summary>
        public void SetPickMode()
        {
        }

        public void ClearSelection2(bool All)
        {
            selected.Clear();
        }

        /// <summary>名前で選択し直す(SelectByID2 と同じ。座標は使わない)</summary>
        public bool SelectByID(string Name, string Type, double X, double Y, double Z)
        {
            return Extension.SelectByID2(Name, Type, X, Y, Z, false, 0, null, 0);
        }

        /// <summary>
        /// 光線 { 始点 x, y, z, 向き x, y, z, 半径 } が通る面(面の点を囲む箱を半径だけ広げたもの)をすべて選択する。
        /// 種類は面だけを扱う
        /// </summary>
        public bool MultiSelectByRay(object RayParams, int SelType, bool Append)
        {
            double[] r = (double[])RayParams;
            if (!Append) selected.Clear();
            bool any = false;
            foreach (XElement face in Root.Descendants("face"))
            {
                double[] box = (double[])Face2.Of(this, face).GetBox();
                double lo = 0, hi = double.PositiveInfinity;
                for (int i = 0; i < 3 && lo <= hi; i++)
                {
                    double min = box[i] - r[6], max = box[i + 3] + r[6];
                    if (r[3 + i] == 0)
                    {
                        if (r[i] < min || r[i] > max) hi = -1;
                        continue;
                    }
                    double a = (min - r[i]) / r[3 + i], b = (max - r[i]) / r[3 + i];
                    lo = Math.Max(lo, Math.Min(a, b));
                    hi = Math.Min(hi, Math.Max(a, b));
                }
                if (lo <= hi)
                {
                    Select(face, true);
                    any = true;
                }
            }
            return any;
        }

        /// <summary>記録を終えた元に戻す操作の名前(StartRecordingUndoObject から FinishRecordingUndoObject まで)</summary>
        internal readonly List<string> undoRecords = new List<string>();
        internal bool recordingUndo;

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

        /// <summary>注記 &lt;annotation type="6" text&gt; を図面の現在のシート(ほかの文書では文書直下)に作る</summary>
        public object InsertNote(string Text)
        {
            XElement note = new XElement("annotation", new XAttribute("type", (int)swAnnotationType_e.swNote), new XAttribute("text", Text));
            (this is DrawingDoc ? ((DrawingDoc)this).CurrentSheet() : Root).Add(note);
            SetDirty();
            return Note.Of(this, note);
        }

        public ModelViewManager ModelViewManager
        {
            get { return viewManager ?? (viewManager = new ModelViewManager()); }
        }

        /// <summary>ウィンドウのタイトル(ファイル名。新規文書は Part1 など)</summary>
        public string GetTitle()
        {
            return title;
        }

        /// <summary>文書の設定値(持たないものは 0)</summary>
        public double GetUserPreferenceDoubleValue(int UserPreferenceValue)
        {
            return 0;
        }

        /// <summary>編集中のスケッチがあれば閉じる。なければ新しい 3D スケッチ(3DProfileFeature)を作って編集する</summary>
        public void Insert3DSketch2(bool UpdateEditRebuild)
        {
            if (activeSketch != null)
            {
                activeSketch = null;
                return;
            }
            XElement el = new XElement("feature", new XAttribute("name", NextFeatureName("3DSketch")), new XAttribute("type", "3DProfileFeature"));
            Root.Add(el);
            activeSketch = Sketch.Of(this, el);
            SetDirty();
        }

        /// <summary>
        /// 選択中の2つの平面の交線に参照軸(RefAxis、start は交線上で原点に最も近い点、end はそこから交線の向きへ 0.1 m)を作る。
        /// 平面が2つでない、または平行なときは false
        /// </summary>
        public bool InsertAxis2(bool AutoSize)
        {
            RefPlane[] planes = Selected().OfType<RefPlane>().ToArray();
            if (planes.Length != 2) return false;
            double[] n1 = Xyz.Get(planes[0].el, "normal"), n2 = Xyz.Get(planes[1].el, "normal"), d = Xyz.Cross(n1, n2);
            double dd = Xyz.Dot(d, d);
            if (dd < 1e-12) return false;
            // n1・p = h1、n2・p = h2 を満たす点: (h1 (n2×d) + h2 (d×n1)) / |d|²
            double h1 = Xyz.Dot(n1, Xyz.Get(planes[0].el, "origin")), h2 = Xyz.Dot(n2, Xyz.Get(planes[1].el, "origin"));
            double[] p = Xyz.Add(Xyz.Add(new double[3], Xyz.Cross(n2, d), h1 / dd), Xyz.Cross(d, n1), h2 / dd);
            XElement el = new XElement("feature", new XAttribute("name", NextFeatureName("Axis")), new XAttribute("type", "RefAxis"));
            Xyz.Set(el, "start", p);
            Xyz.Set(el, "end", Xyz.Add(p, Xyz.Unit(d), 0.1));
            Root.Add(el);
            selected.Clear();
            SetDirty();
            return true;
        }

        /// <summary>選択中のスケッチを編集する</summary>
        public int EditSketch()
        {
            Sketch sk = Selected().OfType<Sketch>().FirstOrDefault();
            if (sk == null) return 0;
            activeSketch = sk;
            return 1;
        }

        /// <summary>選択中の平面(または面)から Val(m)離れた平面を作る。FlipDir で反対側</summary>
        public object CreatePlaneAtOffset3(double Val, bool FlipDir, bool AutoSize)
        {
            return RefPlane.Create(this, (int)swRefPlaneType_e.swRefPlaneDistance, Val, 0, FlipDir);
        }

        /// <summary>選択中の平面(または面)を、続けて選択した軸・エッジ・スケッチ直線の回りに Val(rad)回した平面を作る</summary>
        public object CreatePlaneAtAngle3(double Val, bool FlipDir, bool AutoSize)
        {
            return RefPlane.Create(this, (int)swRefPlaneType_e.swRefPlaneAngle, 0, Val, FlipDir);
        }

        /// <summary>選択中の参照ジオメトリを隠す(hidden="true")</summary>
        public void BlankRefGeom()
        {
            foreach (Feature f in Selected().OfType<Feature>())
            {
                f.el.SetAttributeValue("hidden", true);
            }
            SetDirty();
        }

        public SketchSegment CreateLine2(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            return SketchManager.Create("line", "x1 y1 x2 y2", X1, Y1, X2, Y2);
        }

        /// <summary>円(始点と終点は円周上の同じ点)</summary>
        public SketchSegment CreateCircle2(double XC, double YC, double Zc, double XP, double YP, double Zp)
        {
            return SketchManager.Create("arc", "xc yc x1 y1 x2 y2", XC, YC, XP, YP, XP, YP);
        }

        /// <summary>円弧(Direction 1: 反時計回り、-1: 時計回り)</summary>
        public SketchSegment CreateArc2(double XC, double YC, double ZC, double XP1, double YP1, double ZP1, double XP2, double YP2, double ZP2, short Direction)
        {
            return SketchManager.Create("arc", "xc yc x1 y1 x2 y2 dir", XC, YC, XP1, YP1, XP2, YP2, Direction);
        }

        /// <summary>選択中の直線に長さ(両端点の距離)、円弧に半径の寸法を付ける(DisplayDimension。どちらでもなければ null)</summary>
        public object AddDimension2(double X, double Y, double Z)
        {
            object sel = Selected().FirstOrDefault();
            SketchLine line = sel as SketchLine;
            SketchArc arc = sel as SketchArc;
            if (line != null) return AddDim(line, "distance", Xyz.Distance(line.GetStartPoint2().Xyz, line.GetEndPoint2().Xyz));
            return arc == null ? null : AddDim(arc, "radius", arc.GetRadius());
        }

        /// <summary>最後の Steps 回の作図(SketchManager の CreateLine / CreateArc / CreateFillet)を元に戻す</summary>
        public void EditUndo2(int Steps)
        {
            for (int i = 0; i < Steps && undo.Count > 0; i++)
            {
                undo[undo.Count - 1]();
                undo.RemoveAt(undo.Count - 1);
            }
        }

        /// <summary>
        /// 選択中のスケッチ要素に拘束(sgCOINCIDENT など)を付ける: 編集中のスケッチの &lt;relation type entities&gt;
        /// (要素の名前、名前のない点は "x,y")
        /// </summary>
        public void SketchAddConstraints(string IdStr)
        {
            if (activeSketch == null || selected.Count == 0) return;
            activeSketch.el.Add(new XElement("relation", new XAttribute("type", IdStr), new XAttribute("entities",
                string.Join(" ", selected.Select(e => (string)e.Attribute("name") ?? (string)e.Attribute("x") + "," + (string)e.Attribute("y"))))));
            SetDirty();
        }

        /// <summary>選択中の円に直径の寸法を付ける</summary>
        public void AddDiameterDimension2(double X, double Y, double Z)
        {
            SketchArc arc = Selected().FirstOrDefault() as SketchArc;
            if (arc != null) AddDim(arc, "diameter", arc.GetRadius() * 2);
        }

        /// <summary>選択中の円弧に半径の寸法を付ける</summary>
        public void AddRadialDimension2(double X, double Y, double Z)
        {
            SketchArc arc = Selected().FirstOrDefault() as SketchArc;
            if (arc != null) AddDim(arc, "radius", arc.GetRadius());
        }

        /// <summary>
        /// 選択中の2つの要素(点、頂点、エッジ・線はその中点)の X の差の水平寸法 &lt;dimension name="RD1" kind="horizontal"
        /// value(mm) x y&gt;(x y は寸法文字の位置)を2つ目の要素のビュー(なければシート)に作る。2つでなければ null
        /// </summary>
        public object AddHorizontalDimension2(double X, double Y, double Z)
        {
            return AddLinearDim("horizontal", 0, X, Y);
        }

        /// <summary>選択中の2つの要素の Y の差の垂直寸法(AddHorizontalDimension2 と同じ形、kind="vertical")</summary>
        public object AddVerticalDimension2(double X, double Y, double Z)
        {
            return AddLinearDim("vertical", 1, X, Y);
        }

        private DisplayDimension AddLinearDim(string kind, int axis, double x, double y)
        {
            if (selected.Count != 2) return null;
            double[] a = DimPosition(selected[0]), b = DimPosition(selected[1]);
            if (a == null || b == null) return null;
            XElement owner = selected[1].Ancestors("view").FirstOrDefault() ?? Root.Element("sheet") ?? Root;
            XElement dim = new XElement("dimension", new XAttribute("name", "RD" + (Root.Descendants("dimension").Count() + 1)),
                new XAttribute("kind", kind), new XAttribute("value", Xyz.Num(Math.Abs(a[axis] - b[axis]) * 1000)),
                new XAttribute("x", Xyz.Num(x)), new XAttribute("y", Xyz.Num(y)));
            owner.Add(dim);
            SetDirty();
            return DisplayDimension.Of(this, dim);
        }

        /// <summary>寸法を測る位置(点、頂点の座標、エッジ・線の中点)。ほかは null</summary>
        private static double[] DimPosition(XElement e)
        {
            if (e.Name == "point") return new[] { Held.Num(e, "x"), Held.Num(e, "y") };
            if (e.Name == "vertex") return Xyz.Get(e, "point");
            if (e.Attribute("x1") == null) return null;
            return new[] { (Held.Num(e, "x1") + Held.Num(e, "x2")) / 2, (Held.Num(e, "y1") + Held.Num(e, "y2")) / 2 };
        }

        /// <summary>線分に寸法 &lt;dimension name="D1" value(mm) kind&gt; を付ける</summary>
        private DisplayDimension AddDim(SketchSegment seg, string kind, double value)
        {
            int n = seg.el.Parent.Descendants("dimension").Count() + 1;
            XElement dim = new XElement("dimension", new XAttribute("name", "D" + n), new XAttribute("value", Xyz.Num(value * 1000)), new XAttribute("kind", kind));
            seg.el.Add(dim);
            SetDirty();
            return DisplayDimension.Of(this, dim);
        }

        /// <summary>設計テーブル(&lt;designtable&gt;。なければ null)</summary>
        public object GetDesignTable()
        {
            XElement table = Root.Element("designtable");
            return table == null ? null : DesignTable.Of(this, table);
        }

        /// <summary>空の設計テーブルを挿入する(既にあれば false)</summary>
        public bool InsertFamilyTableNew()
        {
            if (Root.Element("designtable") != null) return false;
            Root.Add(new XElement("designtable"));
            SetDirty();
            return true;
        }

        /// <summary>文書の式</summary>
        public dynamic GetEquationMgr()
        {
            return new EquationMgr(this);
        }

        /// <summary>アクティブな構成(構成がなければ null)</summary>
        public dynamic GetActiveConfiguration()
        {
            return ConfigurationManager.ActiveConfiguration;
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
            if ((Options & (int)swSaveAsOptions_e.swSaveAsOptions_SaveReferenced) != 0)
            {
                // 参照して読み込んだ文書のうち変更のあるもの
                foreach (ModelDoc2 r in app.refs.Where(r => r.dirty)) r.Save3(Options, ref Errors, ref Warnings);
            }
            return true;
        }

        /// <summary>
        /// 別名で保存する。拡張子 .DXF なら DXF に、.PDF なら PDF に、.TIF なら SaveAs と同じ画像に書き出す(文書はそのまま)。
        /// オプション swSaveAsOptions_Copy なら写しを書くだけで、文書はもとのファイルのまま。書けなければ false
        /// </summary>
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
                if (Path.GetExtension(full).ToUpperInvariant() == ".PDF")
                {
                    Pdf.Write(this, full);
                    return true;
                }
                if (Path.GetExtension(full).ToUpperInvariant() == ".TIF")
                {
                    return SaveAs(full) == 0;
                }
                xml.Save(full);
                if ((Options & (int)swSaveAsOptions_e.swSaveAsOptions_Copy) != 0) return true;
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

        /// <summary>参照の属性のパス。仮想部品(virtual="true" の component)のファイルはホストの一時フォルダーにある</summary>
        internal string Resolve(XAttribute a)
        {
            return a != null && (bool?)a.Parent.Attribute("virtual") == true ? Path.Combine(Path.GetTempPath(), a.Value) : Resolve((string)a);
        }

        /// <summary>再構築。形状は計算しないので保持データは変わらない</summary>
        public bool EditRebuild3()
        {
            OnRegen(false);
            OnRegen(true);
            return true;
        }

        /// <summary>再構築。形状は計算しないので保持データは変わらない</summary>
        public void Rebuild(int Options)
        {
            OnRegen(false);
            OnRegen(true);
        }

        /// <summary>文書が参照するパス(文書のフォルダーからの相対でもよい。Windows 形式でもよい)を絶対パスにする</summary>
        internal string Resolve(string name)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), Stubs.IoMap.Map(name)));
        }
    }
}
