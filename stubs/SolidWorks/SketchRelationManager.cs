// スタンドイン: CADホストのスケッチ拘束マネージャー SketchRelationManager。スケッチ(ProfileFeature)の
// <relation type external> 要素を拘束として扱う。external="true" は外部(他の構成部品など)を参照する拘束。
using System.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class SketchRelationManager
    {
        private readonly Sketch sketch;

        internal SketchRelationManager(Sketch sketch)
        {
            this.sketch = sketch;
        }

        /// <summary>拘束(object[] の SketchRelation、swAll / swExternal)。なければ null</summary>
        public object GetRelations(int Filter)
        {
            object[] rels = sketch.el.Elements("relation")
                .Where(e => Filter != (int)swSketchRelationFilterType_e.swExternal || (bool?)e.Attribute("external") == true)
                .Select(e => (object)SketchRelation.Of(sketch.doc, e)).ToArray();
            return rels.Length == 0 ? null : rels;
        }

        /// <summary>拘束を削除する。完全定義だったスケッチは未定義(constrained 属性なし)になる</summary>
        public bool DeleteRelation(SketchRelation Relation)
        {
            if (Relation.el.Parent != sketch.el) return false;
            Relation.el.Remove();
            sketch.el.SetAttributeValue("constrained", null);
            sketch.doc.SetDirty();
            return true;
        }
    }
}
