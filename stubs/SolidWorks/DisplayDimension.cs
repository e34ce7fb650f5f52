// スタンドイン: CADホストの表示寸法 DisplayDimension。寸法と同じ <dimension> 要素を包む。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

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

        public Dimension GetDimension2(int Index)
        {
            return Dimension.Of(doc, el);
        }

        /// <summary>寸法の種類(swDimensionType_e)。type の angular / radial / scalar、ほかは 2(直線寸法)</summary>
        public int Type2
        {
            get
            {
                switch ((string)el.Attribute("type"))
                {
                    case "angular": return (int)swDimensionType_e.swAngularDimension;
                    case "radial": return (int)swDimensionType_e.swRadialDimension;
                    case "scalar": return (int)swDimensionType_e.swScalarDimension;
                    case "diameter": return (int)swDimensionType_e.swDiameterDimension;
                    default: return 2;
                }
            }
        }

        /// <summary>寸法の種類(swDimensionType_e)。Type2 と同じ</summary>
        public new int GetType()
        {
            return Type2;
        }

        /// <summary>穴寸法注記か(callout="true")</summary>
        public bool IsHoleCallout()
        {
            return (string)el.Attribute("callout") == "true";
        }

        /// <summary>寸法文字の部分(swDimensionTextParts_e: 1 前 prefix、2 後 suffix の属性)を書く</summary>
        public int SetText(int WhichText, string Text)
        {
            el.SetAttributeValue(WhichText == (int)swDimensionTextParts_e.swDimensionTextPrefix ? "prefix" : "suffix", Text);
            doc.SetDirty();
            return 0;
        }

        /// <summary>同じビューの次の寸法(なければ null)</summary>
        public object GetNext5()
        {
            XElement next = el.ElementsAfterSelf("dimension").FirstOrDefault();
            return next == null ? null : Of(doc, next);
        }

        /// <summary>矢印を内側に描くか(inside="true")</summary>
        public bool DimensionToInside
        {
            get { return (string)el.Attribute("inside") == "true"; }
            set
            {
                el.SetAttributeValue("inside", value ? "true" : null);
                doc.SetDirty();
            }
        }
    }
}
