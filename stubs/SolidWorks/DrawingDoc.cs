// スタンドイン: CADホストの図面文書 DrawingDoc。
// 線の書式(線種・線幅・線色)は選択中の要素の style / width / color 属性としてモデルファイルに残す。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class DrawingDoc : ModelDoc2
    {
        internal DrawingDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>選択中の要素の線種を設定する</summary>
        public bool SetLineStyle(string StyleName)
        {
            return SetLineFormat("style", StyleName);
        }

        /// <summary>選択中の要素の線幅を設定する</summary>
        public bool SetLineWidth(int Width)
        {
            return SetLineFormat("width", Width);
        }

        /// <summary>選択中の要素の線色(RGB値)を設定する</summary>
        public bool SetLineColor(int Color)
        {
            return SetLineFormat("color", Color);
        }

        private bool SetLineFormat(string name, object value)
        {
            if (selected.Count == 0) return false;
            foreach (XElement el in selected)
            {
                el.SetAttributeValue(name, value);
            }
            SetDirty();
            return true;
        }
    }
}
