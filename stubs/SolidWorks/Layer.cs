// スタンドイン: CADホストの画層 Layer。文書直下の <layer name visible>(visible="false" で非表示)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Layer
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;

        private Layer(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static Layer Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new Layer(doc, el));
        }

        /// <summary>表示するか(visible 属性、既定 true)</summary>
        public bool Visible
        {
            get { return (bool?)el.Attribute("visible") ?? true; }
            set
            {
                el.SetAttributeValue("visible", value ? null : "false");
                doc.SetDirty();
            }
        }
    }
}
