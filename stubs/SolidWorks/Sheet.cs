// スタンドイン: CADホストの図面シート Sheet。<sheet> 要素の尺度(scale1 : scale2)とビュー(<view>)を返す。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Sheet
    {
        private readonly DrawingDoc doc;
        private readonly XElement el;

        private Sheet(DrawingDoc doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static Sheet Of(DrawingDoc doc, XElement el)
        {
            return Held.Of(el, () => new Sheet(doc, el));
        }

        /// <summary>シートの図面ビュー(object[])。なければ null</summary>
        public dynamic GetViews()
        {
            object[] views = el.Elements("view").Select(e => (object)View.Of(doc, e)).ToArray();
            return views.Length == 0 ? null : views;
        }

        /// <summary>シートのプロパティ(double[])。[2] と [3] が尺度の分子と分母</summary>
        public dynamic GetProperties()
        {
            return new double[] { 0, 0, Held.Num(el, "scale1", 1), Held.Num(el, "scale2", 1) };
        }
    }
}
