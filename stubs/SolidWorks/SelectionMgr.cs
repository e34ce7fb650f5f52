// スタンドイン: CADホストの選択マネージャー SelectionMgr。文書の選択リストを読む(番号は 1 から、マークは問わない)。
// 選択中の要素は、<component> が図面では DrawingComponent(ほかでは Component2)、<edge> が Edge、<silhouette> が SilhouetteEdge、<line> が SketchLine、<dimension> が DisplayDimension、<feature> が Feature、図面の <view> が View として返る。
// 部品では <feature>(平面・軸など)、<face>、<vertex>、スケッチの <point> と線分(<arc> <ellipse> <parabola> <spline> も)を選べる。
// スケッチの点と線分は、図面と編集中のスケッチでは SKETCH…、それ以外のスケッチでは EXTSKETCH… の種類になる。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public interface ISelectionMgr
    {
        bool EnableSelection { get; set; }
    }

    public class SelectionMgr : ISelectionMgr
    {
        private readonly ModelDoc2 doc;

        internal SelectionMgr(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        private XElement At(int Index)
        {
            return Index >= 1 && Index <= doc.selected.Count ? doc.selected[Index - 1] : null;
        }

        public int GetSelectedObjectCount()
        {
            return doc.selected.Count;
        }

        public int GetSelectedObjectCount2(int Mark)
        {
            return doc.selected.Count;
        }

        /// <summary>選択の種類(swSelectType_e)</summary>
        public int GetSelectedObjectType3(int Index, int Mark)
        {
            XElement el = At(Index);
            return el == null ? (int)swSelectType_e.swSelNOTHING : TypeOf(doc, el);
        }

        public int GetSelectedObjectType2(int Index)
        {
            return GetSelectedObjectType3(Index, -1);
        }

        public int GetSelectedObjectType(int Index)
        {
            return GetSelectedObjectType3(Index, -1);
        }

        public object GetSelectedObject6(int Index, int Mark)
        {
            XElement el = At(Index);
            return el == null ? null : Wrap(doc, el);
        }

        /// <summary>選択した位置(double[3]。位置を指定しない選択では null)</summary>
        public object GetSelectionPoint2(int Index, int Mark)
        {
            XElement el = At(Index);
            return el != null && doc.selPoints.TryGetValue(el, out double[] p) ? p : null;
        }

        /// <summary>Index 番目(1 から)の選択のマークを設定する</summary>
        public bool SetSelectedObjectMark(int Index, int Mark, int Action)
        {
            XElement el = At(Index);
            if (el == null) return false;
            doc.selMarks[el] = Mark;
            return true;
        }

        public bool EnableSelection { get; set; }
        public bool EnableContourSelection { get; set; }

        /// <summary>要素の選択の種類(swSelectType_e)</summary>
        internal static int TypeOf(ModelDoc2 doc, XElement el)
        {
            bool own = doc is DrawingDoc || (doc.activeSketch != null && doc.activeSketch.el == el.Parent);
            switch (el.Name.LocalName)
            {
                case "edge": return (int)swSelectType_e.swSelEDGES;
                case "silhouette": return (int)swSelectType_e.swSelSILHOUETTES;
                case "dimension": return (int)swSelectType_e.swSelDIMENSIONS;
                case "face": return (int)swSelectType_e.swSelFACES;
                case "vertex": return (int)swSelectType_e.swSelVERTICES;
                case "view": return (int)swSelectType_e.swSelDRAWINGVIEWS;
                case "component": return (int)swSelectType_e.swSelCOMPONENTS;
                case "point": return own ? (int)swSelectType_e.swSelSKETCHPOINTS : (int)swSelectType_e.swSelEXTSKETCHPOINTS;
                case "feature":
                    switch ((string)el.Attribute("type"))
                    {
                        case "RefPlane": return (int)swSelectType_e.swSelDATUMPLANES;
                        case "RefAxis": return (int)swSelectType_e.swSelDATUMAXES;
                        case "ProfileFeature": return (int)swSelectType_e.swSelSKETCHES;
                    }
                    return (int)swSelectType_e.swSelBODYFEATURES;
            }
            if (Sketch.Kinds.Contains(el.Name.LocalName))
            {
                return own ? (int)swSelectType_e.swSelSKETCHSEGS : (int)swSelectType_e.swSelEXTSKETCHSEGS;
            }
            return (int)swSelectType_e.swSelNOTHING;
        }

        /// <summary>要素を包むオブジェクト</summary>
        internal static object Wrap(ModelDoc2 doc, XElement el)
        {
            switch (el.Name.LocalName)
            {
                case "edge": return Edge.Of(doc, el);
                case "silhouette": return SilhouetteEdge.Of(doc, el);
                case "dimension": return DisplayDimension.Of(doc, el);
                case "face": return Face2.Of(doc, el);
                case "vertex": return Vertex.Of(doc, el);
                case "view": return View.Of((DrawingDoc)doc, el);
                case "component": return doc is DrawingDoc ? (object)DrawingComponent.Of(doc, el) : Component2.Of(doc, el);
                case "feature": return Feature.Of(doc, el);
                case "point": return el.Parent == null ? el.Annotation<SketchPoint>() : SketchPoint.Of(Sketch.Of(doc, el.Parent), el);
            }
            return Sketch.Kinds.Contains(el.Name.LocalName) ? SketchSegment.Of(doc, el) : null;
        }

        /// <summary>AtIndex 番目(1 から)の選択を外す</summary>
        public bool DeSelect(int AtIndex)
        {
            XElement el = At(AtIndex);
            return el != null && doc.selected.Remove(el);
        }

        public dynamic GetSelectedObject5(int Index)
        {
            return GetSelectedObject6(Index, -1);
        }

        public SelectData CreateSelectData()
        {
            return new SelectData();
        }

        /// <summary>選択したもの(図面ビューならそれ自身)を含む図面ビュー(なければ null)</summary>
        public object GetSelectedObjectsDrawingView2(int Index, int Mark)
        {
            XElement el = At(Index);
            XElement view = el == null ? null : el.AncestorsAndSelf("view").FirstOrDefault();
            return view == null ? null : View.Of((DrawingDoc)doc, view);
        }

        /// <summary>選択したものを含む構成部品(図面では DrawingComponent、なければ null)</summary>
        public object GetSelectedObjectsComponent4(int Index, int Mark)
        {
            XElement el = At(Index);
            XElement comp = el == null ? null : el.AncestorsAndSelf("component").FirstOrDefault();
            return comp == null ? null : Wrap(doc, comp);
        }

        public View GetSelectedObjectsDrawingView(int Index)
        {
            return (View)GetSelectedObjectsDrawingView2(Index, -1);
        }
    }
}
