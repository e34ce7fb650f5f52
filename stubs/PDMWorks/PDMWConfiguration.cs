// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)の構成 PDMWConfiguration(<document> の <configuration>)。
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWConfiguration
    {
        private readonly PDMWConnection connection;
        private readonly XElement element;

        internal PDMWConfiguration(PDMWConnection connection, XElement element)
        {
            this.connection = connection;
            this.element = element;
        }

        public string Name
        {
            get { return (string)element.Attribute("name"); }
        }

        /// <summary>構成プロパティ</summary>
        public PDMWProperties Properties
        {
            get { return new PDMWProperties(connection, element); }
        }
    }
}
