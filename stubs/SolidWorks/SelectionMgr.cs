// スタンドイン: CADホストの選択マネージャー SelectionMgr。文書の選択リストを読む(番号は 1 から、マークは問わない)。
// 選択中の要素は、<edge> が Edge、<silhouette> が SilhouetteEdge、<line> が SketchLine、<dimension> が DisplayDimension、<feature> が Feature として返る。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class SelectionMgr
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
            switch (At(Index)?.Name.LocalName)
            {
                case "edge": return (int)swSelectType_e.swSelEDGES;
                case "silhouette": return (int)swSelectType_e.swSelSILHOUETTES;
                case "line": return (int)swSelectType_e.swSelSKETCHSEGS;
                case "dimension": return (int)swSelectType_e.swSelDIMENSIONS;
                case "feature": return (string)At(Index).Attribute("type") == "ProfileFeature" ? (int)swSelectType_e.swSelSKETCHES : (int)swSelectType_e.swSelBODYFEATURES;
                default: return (int)swSelectType_e.swSelNOTHING;
            }
        }

        public object GetSelectedObject6(int Index, int Mark)
        {
            XElement el = At(Index);
            switch (el?.Name.LocalName)
            {
                case "edge": return Edge.Of(doc, el);
                case "silhouette": return SilhouetteEdge.Of(doc, el);
                case "line": return SketchLine.Of(doc, el);
                case "dimension": return DisplayDimension.Of(doc, el);
                case "feature": return Feature.Of(doc, el);
                default: return null;
            }
        }

        public dynamic GetSelectedObject5(int Index)
        {
            return GetSelectedObject6(Index, -1);
        }

        public SelectData CreateSelectData()
        {
            return new SelectData();
        }

        /// <summary>選択したものを含む図面ビュー(なければ null)</summary>
        public object GetSelectedObjectsDrawingView2(int Index, int Mark)
        {
            XElement el = At(Index);
            XElement view = el == null ? null : el.Ancestors("view").FirstOrDefault();
            return view == null ? null : View.Of((DrawingDoc)doc, view);
        }
    }
}
