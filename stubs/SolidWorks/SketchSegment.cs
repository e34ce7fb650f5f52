// スタンドイン: CADホストのスケッチセグメント SketchSegment。ビュー/シートの <line> 要素を包む。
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
            return (int)swSketchSegments_e.swSketchLINE;
        }

        public bool Select(bool Append)
        {
            doc.Select(el, Append);
            return true;
        }
    }
}
