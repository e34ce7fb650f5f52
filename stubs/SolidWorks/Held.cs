// スタンドイン: モデル要素を包むオブジェクトの共通処理(同じ要素には同じオブジェクトを返す)。
using System;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    internal static class Held
    {
        /// <summary>要素に付けたラッパー T を返す。なければ make で作って付ける</summary>
        internal static T Of<T>(XElement el, Func<T> make) where T : class
        {
            T o = el.Annotation<T>();
            if (o == null)
            {
                o = make();
                el.AddAnnotation(o);
            }
            return o;
        }

        internal static double Num(XElement el, string name, double def = 0)
        {
            XAttribute a = el.Attribute(name);
            return a == null ? def : double.Parse(a.Value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
