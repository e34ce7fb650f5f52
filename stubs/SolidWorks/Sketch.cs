// スタンドイン: CADホストのスケッチ Sketch。図面ビュー/シートのスケッチで、その直下の <line> を線、<arc> を円弧として持つ。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Sketch
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Sketch(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static Sketch Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Sketch(doc, el));
        }

        /// <summary>スケッチセグメント(object[])。なければ null</summary>
        public dynamic GetSketchSegments()
        {
            object[] segs = el.Elements().Where(e => e.Name == "line" || e.Name == "arc")
                .Select(e => e.Name == "line" ? (object)SketchLine.Of(doc, e) : SketchArc.Of(doc, e)).ToArray();
            return segs.Length == 0 ? null : segs;
        }

        /// <summary>スプラインのパラメーター。スプラインは保持しないので null</summary>
        public object GetSplineParams2()
        {
            return null;
        }

        /// <summary>点の結合。点は線ごとの座標で持つので、一致する端点はすでに同じ座標にある</summary>
        public bool MergePoints(double Distance)
        {
            return true;
        }
    }
}
