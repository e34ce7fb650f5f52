// スタンドイン: CADホストのエンティティ Entity(エッジ、面、頂点、フィーチャー、スケッチ線分の基底)。モデル要素を包み、選択できる。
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

        /// <summary>要素の name 属性(なければ空)</summary>
        internal string ElName { get { return (string)el.Attribute("name") ?? string.Empty; } }

        /// <summary>選択の種類(swSelectType_e)</summary>
        public new int GetType()
        {
            return SelectionMgr.TypeOf(doc, el);
        }

        /// <summary>選択する(Append=false なら選択し直す)。図面ではそのビューがアクティブになる</summary>
        public bool Select(bool Append)
        {
            doc.Select(el, Append);
            return true;
        }

        /// <summary>マークを付けて選択する</summary>
        public bool Select2(bool Append, int Mark)
        {
            doc.Select(el, Append, Mark);
            return true;
        }

        public bool Select4(bool Append, SelectData Data)
        {
            return Select(Append);
        }

        /// <summary>選択から外す(選択していなければ false)</summary>
        public bool DeSelect()
        {
            return doc.selected.Remove(el);
        }
    }
}
