// スタンドイン: CADホストの装飾ねじ山フィーチャーの定義 CosmeticThreadFeatureData。
// <feature type="CosmeticThread" ThreadCallout="M6x1.0"> の属性を返す。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class CosmeticThreadFeatureData
    {
        private readonly XElement el;

        internal CosmeticThreadFeatureData(XElement el)
        {
            this.el = el;
        }

        /// <summary>ねじ山の寸法テキスト</summary>
        public string ThreadCallout { get { return (string)el.Attribute("ThreadCallout") ?? string.Empty; } }
    }
}
