// スタンドイン: CADホストのエンティティ Entity(Edge と SilhouetteEdge の基底)。モデル要素を包み、選択できる。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Entity
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        internal Entity(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>選択する(Append=false なら選択し直す)。図面ではそのビューがアクティブになる</summary>
        public bool Select(bool Append)
        {
            doc.Select(el, Append);
            return true;
        }

        public bool Select4(bool Append, SelectData Data)
        {
            return Select(Append);
        }
    }
}
