// スタンドイン: CADホストのスケッチセグメント SketchSegment。ビュー/シートの <line> / <arc> 要素を包む。
// 線種と色は style / color 属性(数値)。
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class SketchSegment
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        internal SketchSegment(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>画層名(layer 属性)</summary>
        public string Layer
        {
            get { return (string)el.Attribute("layer") ?? string.Empty; }
            set
            {
                el.SetAttributeValue("layer", value);
                doc.SetDirty();
            }
        }

        public Sketch GetSketch()
        {
            return Sketch.Of(doc, el.Parent);
        }

        /// <summary>セグメントの種類(swSketchSegments_e)</summary>
        public new int GetType()
        {
            return (int)(el.Name == "arc" ? swSketchSegments_e.swSketchARC : swSketchSegments_e.swSketchLINE);
        }

        public int Style
        {
            get { return (int?)el.Attribute("style") ?? 0; }
        }

        public int Color
        {
            get { return (int?)el.Attribute("color") ?? 0; }
        }

        public bool Select4(bool Append, SelectData Data)
        {
            return Select(Append);
        }

        public bool Select(bool Append)
        {
            doc.Select(el, Append);
            return true;
        }
    }
}
