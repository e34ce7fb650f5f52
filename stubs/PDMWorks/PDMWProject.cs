// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)のプロジェクト PDMWProject(vault.xml の <project>)。
using System.Linq;
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWProject
    {
        private readonly PDMWConnection connection;
        private readonly XElement element;

        internal PDMWProject(PDMWConnection connection, XElement element)
        {
            this.connection = connection;
            this.element = element;
        }

        public string Name
        {
            get { return (string)element.Attribute("name"); }
        }

        /// <summary>ログインユーザーが書込み権限を持つか(writers 属性に空白区切りで名がある)</summary>
        public bool HasWriteAccess
        {
            get { return ((string)element.Attribute("writers") ?? "").Split(' ').Contains(connection.UserName); }
        }
    }
}
