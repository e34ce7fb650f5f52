// スタンドイン: CADホストの表示寸法 DisplayDimension。寸法と同じ <dimension> 要素を包む。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class DisplayDimension
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private DisplayDimension(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static DisplayDimension Of(ModelDoc2 doc, XElement el)
        {
            DisplayDimension d = el.Annotation<DisplayDimension>();
            if (d == null)
            {
                d = new DisplayDimension(doc, el);
                el.AddAnnotation(d);
            }
            return d;
        }

        public Dimension GetDimension()
        {
            return Dimension.Of(doc, el);
        }
    }
}
