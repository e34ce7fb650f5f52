// スタンドイン: CADホストの図面ビュー View。図面のモデルファイルの <sheet>(シート自身のビュー)と
// その中の <view> 要素を読む。表示線(GetPolyLinesAndCurves)は <polyline>、表示エッジは <edge> / <silhouette>、
// スケッチはビュー/シート直下の <line>。
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class View
    {
        internal readonly DrawingDoc doc;
        internal readonly XElement el;

        private View(DrawingDoc doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static View Of(DrawingDoc doc, XElement el)
        {
            View v = el.Annotation<View>();
            if (v == null)
            {
                v = new View(doc, el);
                el.AddAnnotation(v);
            }
            return v;
        }

        private bool IsSheet
        {
            get { return el.Name == "sheet"; }
        }

        /// <summary>エッジの座標からビューの座標への変換。ビューのエッジはビューの座標で持つので恒等変換</summary>
        public MathTransform ModelToViewTransform
        {
            get { return new MathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, new double[3]); }
        }

        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        /// <summary>ビューの種類(swDrawViewTypes_e)。シートは swDrawingSheet、ビューは type 属性(既定 7)</summary>
        public int Type
        {
            get { return IsSheet ? (int)swDrawViewTypes_e.swDrawingSheet : (int?)el.Attribute("type") ?? 7; }
        }

        /// <summary>シートなら最初の図面ビュー、図面ビューなら同じシートの次の図面ビュー(なければ null)</summary>
        public object GetNextView()
        {
            XElement next = IsSheet ? el.Element("view") : el.ElementsAfterSelf("view").FirstOrDefault();
            return next == null ? null : Of(doc, next);
        }

        /// <summary>ビューの最上位の図面コンポーネント(シートや、<component> のないビューは null)</summary>
        public DrawingComponent RootDrawingComponent
        {
            get
            {
                XElement root = IsSheet ? null : el.Element("component");
                return root == null ? null : DrawingComponent.Of(doc, root);
            }
        }

        /// <summary>ビューが表すモデルの文書(model 属性)</summary>
        public ModelDoc2 ReferencedDocument
        {
            get
            {
                string model = (string)el.Attribute("model");
                return model == null ? null : doc.app.Referenced(doc.Resolve(model));
            }
        }

        /// <summary>ビューが表すモデルのパス(model 属性を絶対パスにしたもの、なければ空)</summary>
        public string GetReferencedModelName()
        {
            string model = (string)el.Attribute("model");
            return model == null ? string.Empty : doc.Resolve(model);
        }

        /// <summary>部品表にリンクしているか(bom 属性がある)</summary>
        public bool GetKeepLinkedToBOM()
        {
            return el.Attribute("bom") != null;
        }

        /// <summary>リンクしている部品表の名前(bom 属性、なければ空)</summary>
        public string GetKeepLinkedToBOMName()
        {
            return (string)el.Attribute("bom") ?? string.Empty;
        }

        /// <summary>ビューの Excel 形式の部品表(&lt;bomtable&gt;、なければ null)</summary>
        public object GetBomTable()
        {
            XElement table = el.Element("bomtable");
            return table == null ? null : new BomTable(table);
        }

        /// <summary>ビューに見える構成部品(object[] の Component2。子を持たない path 付きの &lt;component&gt;)。なければ null</summary>
        public object GetVisibleComponents()
        {
            object[] comps = el.Descendants("component").Where(c => c.Attribute("path") != null && c.Element("component") == null)
                .Select(c => (object)Component2.Of(doc, c)).ToArray();
            return comps.Length == 0 ? null : comps;
        }

        /// <summary>ビューの外形 [minX, minY, maxX, maxY](m、outline 属性)</summary>
        public dynamic GetOutline()
        {
            return ((string)el.Attribute("outline") ?? "0 0 0 0").Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>このビュー(シートならシート)直下の最初のアノテーション</summary>
        public object GetFirstAnnotation2()
        {
            XElement first = el.Element("annotation");
            return first == null ? null : Annotation.Of(doc, first);
        }

        public int GetAnnotationCount()
        {
            return el.Elements("annotation").Count();
        }

        /// <summary>このビュー直下のアノテーション(object[])。なければ null</summary>
        public object GetAnnotations()
        {
            object[] anns = el.Elements("annotation").Select(e => (object)Annotation.Of(doc, e)).ToArray();
            return anns.Length == 0 ? null : anns;
        }

        public Sheet Sheet
        {
            get { return Sheet.Of(doc, el.AncestorsAndSelf("sheet").First()); }
        }

        /// <summary>シート上の位置(double[] { x, y })</summary>
        public dynamic Position
        {
            get { return new double[] { Held.Num(el, "x"), Held.Num(el, "y") }; }
        }

        public double ScaleDecimal
        {
            get { return Held.Num(el, "scale", 1); }
        }

        /// <summary>尺度(double[] { ScaleDecimal, 1 })</summary>
        public dynamic ScaleRatio
        {
            get { return new double[] { ScaleDecimal, 1 }; }
        }

        /// <summary>ビューのフォーカスのロック(focusLocked 属性)</summary>
        public bool FocusLocked
        {
            get { return (bool?)el.Attribute("focusLocked") ?? false; }
            set { el.SetAttributeValue("focusLocked", value ? "true" : null); }
        }

        public int GetDisplayMode2()
        {
            return (int?)el.Attribute("displayMode") ?? 0;
        }

        public bool SetDisplayMode3(bool UseParent, int Mode, bool Facetted, bool Edges)
        {
            return SetDisplayMode(Mode);
        }

        public bool SetDisplayMode(int Mode)
        {
            el.SetAttributeValue("displayMode", Mode);
            doc.SetDirty();
            return true;
        }

        public int GetDisplayTangentEdges2()
        {
            return (int?)el.Attribute("tangentEdges") ?? 1;
        }

        public bool SetDisplayTangentEdges2(int Mode)
        {
            el.SetAttributeValue("tangentEdges", Mode);
            doc.SetDirty();
            return true;
        }

        /// <summary>表示線の数(&lt;polyline&gt; の数)。曲線の種類は折れ線(0)</summary>
        public int GetPolyLinesAndCurvesCount(short ImportType, out int CurveType)
        {
            CurveType = 0;
            return el.Elements("polyline").Count();
        }

        /// <summary>
        /// 表示線のデータ(double[])。折れ線ごとに 種類 0、見出し 7 個(0)、点数、各点の x, y, z
        /// </summary>
        public object GetPolyLinesAndCurves(short ImportType)
        {
            var data = new List<double>();
            foreach (XElement p in el.Elements("polyline"))
            {
                double[] xy = ((string)p.Attribute("points")).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                data.AddRange(new double[8]);
                data.Add(xy.Length / 2);
                for (int i = 0; i + 1 < xy.Length; i += 2)
                {
                    data.AddRange(new[] { xy[i], xy[i + 1], 0.0 });
                }
            }
            return data.ToArray();
        }

        public int GetVisibleEntityCount(object Component, int EntityType)
        {
            return Visible(EntityType).Count();
        }

        /// <summary>表示エンティティ(object[] の Edge / SilhouetteEdge / Face2)。なければ null</summary>
        public object GetVisibleEntities(object Component, int EntityType)
        {
            object[] found = Visible(EntityType).ToArray();
            return found.Length == 0 ? null : found;
        }

        private IEnumerable<object> Visible(int EntityType)
        {
            switch (EntityType)
            {
                case (int)swViewEntityType_e.swViewEntityType_Edge:
                    return el.Elements("edge").Select(e => (object)Edge.Of(doc, e));
                case (int)swViewEntityType_e.swViewEntityType_SilhouetteEdge:
                    return el.Elements("silhouette").Select(e => (object)SilhouetteEdge.Of(doc, e));
                case (int)swViewEntityType_e.swViewEntityType_Face:
                    ModelDoc2 model = ReferencedDocument;
                    return el.Elements("face").Select(f => model.Root.Descendants("face").First(e => (string)e.Attribute("name") == (string)f.Attribute("name")))
                        .Select(e => (object)Face2.Of(model, e));
                default:
                    return Enumerable.Empty<object>();
            }
        }

        /// <summary>ビュー直下の最初の寸法 &lt;dimension&gt;(DisplayDimension、なければ null)</summary>
        public object GetFirstDisplayDimension5()
        {
            XElement first = el.Element("dimension");
            return first == null ? null : DisplayDimension.Of(doc, first);
        }

        /// <summary>ビューのスケッチ(ビュー/シート直下の &lt;line&gt;)</summary>
        public Sketch GetSketch()
        {
            return Sketch.Of(doc, el);
        }
    }
}
