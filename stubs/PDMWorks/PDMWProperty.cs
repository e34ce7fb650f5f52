// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)のプロパティ PDMWProperty(<property name value>)。
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWProperty
    {
        private readonly XElement element;

        internal PDMWProperty(XElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get { return (string)element.Attribute("name"); }
        }

        /// <summary>値(設定はコレクションの Update でボールトに書き戻る)</summary>
        public string Value
        {
            get { return (string)element.Attribute("value") ?? ""; }
            set { element.SetAttributeValue("value", value); }
        }
    }
}
