// スタンドイン: CADホストの図面シート Sheet。<sheet> 要素の尺度(scale1 : scale2)を返す。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Sheet
    {
        private readonly XElement el;

        private Sheet(XElement el)
        {
            this.el = el;
        }

        internal static Sheet Of(XElement el)
        {
            return Held.Of(el, () => new Sheet(el));
        }

        /// <summary>シートのプロパティ(double[])。[2] と [3] が尺度の分子と分母</summary>
        public object GetProperties()
        {
            return new double[] { 0, 0, Held.Num(el, "scale1", 1), Held.Num(el, "scale2", 1) };
        }
    }
}
