// スタンドイン: CADホストの面 Face2(ソリッドフィーチャーの <face name body origin xdir normal points>。位置と向きと点は持つときだけ)。
// 点(x y z …、m)から GetBox を計算する。色(MaterialPropertyValues)は material 属性(9 個の数)に残す。
using System.Linq;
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

        /// <summary>面の点を囲む箱 [xMin, yMin, zMin, xMax, yMax, zMax]</summary>
        public dynamic GetBox()
        {
            return Box(Xyz.Get(el, "points"));
        }

        /// <summary>点(x y z …)を囲む箱 { xmin, ymin, zmin, xmax, ymax, zmax }</summary>
        internal static double[] Box(double[] p)
        {
            double[] box = new double[6];
            for (int i = 0; i < 3; i++)
            {
                var axis = p.Where((v, n) => n % 3 == i).ToArray();
                box[i] = axis.Min();
                box[i + 3] = axis.Max();
            }
            return box;
        }

        /// <summary>色と質感(double[9])。設定していなければ null</summary>
        public dynamic MaterialPropertyValues
        {
            get { return Xyz.Get(el, "material"); }
            set
            {
                Xyz.Set(el, "material", (double[])value);
                doc.SetDirty();
            }
        }

        public bool IsSame(object FaceIn)
        {
            return ReferenceEquals(this, FaceIn);
        }

        /// <summary>面を持つフィーチャー</summary>
        public object GetFeature()
        {
            return Feature.Of(doc, el.Ancestors("feature").First());
        }

        /// <summary>面が属するボディ</summary>
        public object GetBody()
        {
            return doc.Body((string)el.Attribute("body"));
        }
    }
}
