// スタンドイン: CADホストの面 Face2(ソリッドフィーチャーの <face name body origin xdir normal>。位置と向きは持つときだけ)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Face2 : Entity
    {
        private Face2(ModelDoc2 doc, XElement el) : base(doc, el) { }

        internal static Face2 Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Face2(doc, el));
        }


        /// <summary>面の法線(double[3])</summary>
        public object Normal
        {
            get { return Xyz.Get(el, "normal"); }
        }

        /// <summary>面が属するボディ</summary>
        public object GetBody()
        {
            return doc.Body((string)el.Attribute("body"));
        }
    }
}
