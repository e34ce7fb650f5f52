// スタンドイン: CADホストの寸法公差 DimensionTolerance。<dimension> 要素の属性 tolerance(swTolType_e の
// "swTol" の後ろ: BILAT、LIMIT、SYMMETRIC…、なければ NONE)、min、max(m または rad)を読み書きする。
using System;
using System.Globalization;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class DimensionTolerance
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;

        private DimensionTolerance(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static DimensionTolerance Of(ModelDoc2 doc, XElement el)
        {
            DimensionTolerance t = el.Annotation<DimensionTolerance>();
            if (t == null)
            {
                t = new DimensionTolerance(doc, el);
                el.AddAnnotation(t);
            }
            return t;
        }

        /// <summary>公差の種類(swTolType_e)</summary>
        public int Type
        {
            get { return (int)Enum.Parse(typeof(swTolType_e), "swTol" + ((string)el.Attribute("tolerance") ?? "NONE")); }
            set
            {
                el.SetAttributeValue("tolerance", ((swTolType_e)value).ToString().Substring("swTol".Length));
                doc.SetDirty();
            }
        }

        public double GetMaxValue()
        {
            return (double?)el.Attribute("max") ?? 0;
        }

        public double GetMinValue()
        {
            return (double?)el.Attribute("min") ?? 0;
        }

        /// <summary>下の公差と上の公差を設定する</summary>
        public bool SetValues(double MinVal, double MaxVal)
        {
            el.SetAttributeValue("min", MinVal.ToString("R", CultureInfo.InvariantCulture));
            el.SetAttributeValue("max", MaxVal.ToString("R", CultureInfo.InvariantCulture));
            doc.SetDirty();
            return true;
        }
    }
}
