// スタンドイン: CADホストのボディ Body2。面の body 属性の名前ひとつがボディひとつ(文書ごとに同じオブジェクト)。
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Body2
    {
        internal readonly string name;
        internal ModelDoc2 doc;

        internal Body2(string name)
        {
            this.name = name;
        }

        /// <summary>ボディを囲む箱 { xmin, ymin, zmin, xmax, ymax, zmax }(m、double[])。このボディの面の点(points)を囲む</summary>
        public object GetBodyBox()
        {
            return Face2.Box(doc.Root.Descendants("face").Where(e => (string)e.Attribute("body") == name && e.Attribute("points") != null)
                .SelectMany(e => Xyz.Get(e, "points")).ToArray());
        }
    }
}
