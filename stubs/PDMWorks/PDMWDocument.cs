// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)の文書 PDMWDocument(vault.xml の <document>)。
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWDocument
    {
        private readonly PDMWConnection connection;
        private readonly XElement element;

        internal PDMWDocument(PDMWConnection connection, XElement element)
        {
            this.connection = connection;
            this.element = element;
        }

        public string Name
        {
            get { return (string)element.Attribute("name"); }
        }

        /// <summary>文書のあるプロジェクト名</summary>
        public string project
        {
            get { return (string)element.Parent.Attribute("name"); }
        }

        public string Revision
        {
            get { return (string)element.Attribute("revision") ?? ""; }
        }

        /// <summary>所有者(チェックアウトしているユーザー、なければ "")</summary>
        public string Owner
        {
            get { return (string)element.Attribute("owner") ?? ""; }
        }

        /// <summary>ログインユーザーが所有者になり、ボールトに書き戻す</summary>
        public void TakeOwnership()
        {
            element.SetAttributeValue("owner", connection.UserName);
            connection.Save();
        }

        /// <summary>所有者をなくし、ボールトに書き戻す</summary>
        public void ReleaseOwnership()
        {
            element.SetAttributeValue("owner", null);
            connection.Save();
        }

        /// <summary>文書プロパティ</summary>
        public PDMWProperties Properties
        {
            get { return new PDMWProperties(connection, element); }
        }

        public IEnumerable<PDMWConfiguration> Configurations
        {
            get { return element.Elements("configuration").Select(c => new PDMWConfiguration(connection, c)).ToList(); }
        }
    }
}
