// スタンドイン: CADホストのスケッチ拘束 SketchRelation。線分に付けた寸法 <dimension kind="distance|diameter|radius"> が
// 拘束になる。長さ(distance)は直線の両端点、直径・半径は円弧そのものに掛かる。スケッチの <relation> も拘束
// (SketchRelationManager)。
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class SketchRelation
    {
        private readonly ModelDoc2 doc;
        internal readonly XElement el;

        private SketchRelation(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static SketchRelation Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SketchRelation(doc, el));
        }

        private bool IsDistance { get { return (string)el.Attribute("kind") == "distance"; } }

        /// <summary>拘束の種類(swConstraintType_e)</summary>
        public int GetRelationType()
        {
            switch ((string)el.Attribute("kind"))
            {
                case "distance": return (int)swConstraintType_e.swConstraintType_DISTANCE;
                case "diameter": return (int)swConstraintType_e.swConstraintType_DIAMETER;
                case "radius": return (int)swConstraintType_e.swConstraintType_RADIUS;
            }
            return 0;
        }

        /// <summary>拘束される点または線分(object[])</summary>
        public object GetEntities()
        {
            SketchSegment seg = SketchSegment.Of(doc, el.Parent);
            return IsDistance ? new object[] { seg.GetStartPoint2(), seg.GetEndPoint2() } : new object[] { seg };
        }

        /// <summary>拘束される要素の種類(int[]、swSketchRelationEntityTypes_e。点のほかは 0)</summary>
        public object GetEntitiesType()
        {
            int point = (int)swSketchRelationEntityTypes_e.swSketchRelationEntityType_Point;
            return IsDistance ? new[] { point, point } : new[] { 0 };
        }
    }
}
