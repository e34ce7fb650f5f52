// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)のプロパティコレクション PDMWProperties。
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWProperties : IEnumerable
    {
        private readonly PDMWConnection connection;
        private readonly XElement owner;

        internal PDMWProperties(PDMWConnection connection, XElement owner)
        {
            this.connection = connection;
            this.owner = owner;
        }

        public IEnumerator GetEnumerator()
        {
            return owner.Elements("property").Select(p => new PDMWProperty(p)).ToList().GetEnumerator();
        }

        /// <summary>空の値のプロパティを加える(Update でボールトに書き戻す)</summary>
        public object Add(string name)
        {
            XElement p = new XElement("property", new XAttribute("name", name), new XAttribute("value", ""));
            owner.Add(p);
            return new PDMWProperty(p);
        }

        /// <summary>変更したプロパティをボールトに書き戻す</summary>
        public void Update()
        {
            connection.Save();
        }
    }
}
