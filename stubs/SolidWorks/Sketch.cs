// スタンドイン: CADホストのスケッチ Sketch。図面ビュー/シートのスケッチ(その直下の線分)と、部品のスケッチ
// (<feature type="ProfileFeature" plane="平面の名前">)。線分は座標を属性で持つ(スケッチ座標、m):
// <line x1 y1 x2 y2>、<arc xc yc x1 y1 x2 y2 dir>(始点と終点が同じなら円)、<ellipse xc yc xmaj ymaj xmin ymin x1 y1 x2 y2>
// (同じなら閉じた楕円)、<parabola xf yf xa ya x1 y1 x2 y2>、<spline x1 y1 x2 y2>。点は <point name x y>。
// 3D スケッチ(<feature type="3DProfileFeature">)の点と線分はモデル座標で z も持つ(<point x y z>、<line x1 y1 z1 x2 y2 z2>、
// <spline x1 y1 z1 x2 y2 z2 points="x y z …">、<arc xc yc zc x1 y1 z1 x2 y2 z2>)。
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Sketch : Feature
    {
        /// <summary>線分の要素名</summary>
        internal static readonly string[] Kinds = { "line", "arc", "ellipse", "parabola", "spline" };

        internal Sketch(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static new Sketch Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Sketch(doc, el));
        }

        internal IEnumerable<XElement> Segments { get { return el.Elements().Where(e => Kinds.Contains(e.Name.LocalName)); } }

        /// <summary>スケッチセグメント(object[])。なければ null</summary>
        public dynamic GetSketchSegments()
        {
            object[] segs = Segments.Select(e => (object)SketchSegment.Of(doc, e)).ToArray();
            return segs.Length == 0 ? null : segs;
        }

        /// <summary>3D スケッチ(3DProfileFeature)か。3D スケッチの点と線分は z も持つ</summary>
        internal bool Is3D
        {
            get { return GetTypeName() == "3DProfileFeature"; }
        }

        /// <summary>定義の状態(swConstrainedStatus_e、constrained 属性。既定は未定義)</summary>
        public int GetConstrainedStatus()
        {
            return (int?)el.Attribute("constrained") ?? (int)SolidWorks.Interop.swconst.swConstrainedStatus_e.swUnderConstrained;
        }

        /// <summary>スプラインのパラメーター。スプラインは保持しないので null</summary>
        public object GetSplineParams2()
        {
            return null;
        }

        /// <summary>スケッチ点(&lt;point&gt;)の数</summary>
        public int GetSketchPointsCount2()
        {
            return el.Elements("point").Count();
        }

        /// <summary>スケッチ点(object[] の SketchPoint)。なければ null</summary>
        public object GetSketchPoints2()
        {
            object[] points = el.Elements("point").Select(e => (object)SketchPoint.Of(this, e)).ToArray();
            return points.Length == 0 ? null : points;
        }

        public SketchRelationManager RelationManager
        {
            get { return new SketchRelationManager(this); }
        }

        /// <summary>点の結合。点は線ごとの座標で持つので、一致する端点はすでに同じ座標にある</summary>
        public bool MergePoints(double Distance)
        {
            return true;
        }

        /// <summary>モデル座標からスケッチ座標への変換(スケッチ平面の原点、X 方向、法線から。平面がなければそのまま)</summary>
        public MathTransform ModelToSketchTransform
        {
            get
            {
                double[][] f = Plane != null ? RefPlane.Frame(Plane) : null;
                return f == null ? MathTransform.ModelToPlane(new double[3], new[] { 1.0, 0, 0 }, new[] { 0, 0, 1.0 })
                    : MathTransform.ModelToPlane(f[0], f[1], f[2]);
            }
        }

        /// <summary>スケッチ平面(平面または面。なければ null)</summary>
        internal Entity Plane
        {
            get { return el.Attribute("plane") == null ? null : doc.Find((string)el.Attribute("plane")) as Entity; }
        }

        /// <summary>スケッチ平面と、その選択の種類</summary>
        public object GetReferenceEntity(ref int Type)
        {
            Entity plane = Plane;
            Type = plane == null ? 0 : plane.GetType();
            return plane;
        }

        /// <summary>プロファイルに使えるか: 開いた線分の端点がどれもちょうど2本の線分に使われていれば 0、でなければ 1</summary>
        public int CheckFeatureUse(int Type, ref int NSelected, ref int NReferenced)
        {
            var ends = new Dictionary<string, int>();
            int n = 0;
            foreach (XElement s in Segments)
            {
                n++;
                string a = Key(s, "1"), b = Key(s, "2");
                if (a == b) continue;
                ends[a] = ends.TryGetValue(a, out int i) ? i + 1 : 1;
                ends[b] = ends.TryGetValue(b, out int j) ? j + 1 : 1;
            }
            return n > 0 && ends.Values.All(c => c == 2) ? 0 : 1;
        }

        private static string Key(XElement s, string p)
        {
            return Held.Num(s, "x" + p).ToString("F8", CultureInfo.InvariantCulture) + "," + Held.Num(s, "y" + p).ToString("F8", CultureInfo.InvariantCulture);
        }

        /// <summary>要素名に番号を付けた、スケッチ内で未使用の名前</summary>
        internal string NextName(string prefix)
        {
            int i = 1;
            while (el.Elements().Any(e => (string)e.Attribute("name") == prefix + i)) i++;
            return prefix + i;
        }
    }
}
