// スタンドイン: CADホストの質量特性 MassProperty。形状を計算しないので、モデルファイルが持つ値
// <massproperty volume="…" mass="…" centerOfMass="x y z" />(m³、kg、m。なければ 0)を返す。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class MassProperty
    {
        private readonly XElement el;

        internal MassProperty(ModelDoc2 doc)
        {
            el = doc.Root.Element("massproperty") ?? new XElement("massproperty");
        }

        /// <summary>体積(m³)</summary>
        public double Volume
        {
            get { return Held.Num(el, "volume"); }
        }

        /// <summary>質量(kg)</summary>
        public double Mass
        {
            get { return Held.Num(el, "mass"); }
        }

        /// <summary>重心(double[3]、m)</summary>
        public object CenterOfMass
        {
            get { return Xyz.Get(el, "centerOfMass") ?? new double[3]; }
        }
    }
}
