// スタンドイン: CADホストのフィーチャーの実体クラス FeatureClass(平面、スケッチ以外のフィーチャー)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class FeatureClass : Feature
    {
        internal FeatureClass(ModelDoc2 doc, XElement el) : base(doc, el) { }
    }
}
