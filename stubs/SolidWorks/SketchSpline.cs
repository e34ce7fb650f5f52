// スタンドイン: CADホストのスケッチスプライン SketchSpline。スプラインはモデルファイルに持たないので、
// 作られることはない(プロジェクトがキャストする型として置く)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchSpline : SketchSegment
    {
        private SketchSpline(ModelDoc2 doc, XElement el) : base(doc, el) { }

        public object GetPoints2()
        {
            return null;
        }
    }
}
