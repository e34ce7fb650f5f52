// スタンドイン: CADホストの構成マネージャー ConfigurationManager(IConfigurationManager)。
// アクティブな構成は active="true" の <configuration>(なければ最初の構成)。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public interface IConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public class ConfigurationManager : IConfigurationManager
    {
        private readonly ModelDoc2 doc;

        internal ConfigurationManager(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        internal XElement Find(string name)
        {
            return doc.Root.Descendants("configuration").FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        /// <summary>アクティブな構成の要素(構成がなければ null)</summary>
        internal XElement Active
        {
            get
            {
                var all = doc.Root.Descendants("configuration");
                return all.FirstOrDefault(e => (string)e.Attribute("active") == "true") ?? all.FirstOrDefault();
            }
        }

        public Configuration ActiveConfiguration
        {
            get { return Active == null ? null : Configuration.Of(doc, Active); }
        }

        /// <summary>
        /// 構成を追加する。ParentConfigName の構成があればその派生構成に。同じ名前があれば null。
        /// アクティブな構成は変えない(オプション、コメントなどは使わない)
        /// </summary>
        public object AddConfiguration(string Name, string Comment, string AlternateName, int Options, string ParentConfigName, string Description)
        {
            if (Find(Name) != null) return null;
            XElement conf = new XElement("configuration", new XAttribute("name", Name));
            (Find(ParentConfigName) ?? doc.Root).Add(conf);
            doc.SetDirty();
            return Configuration.Of(doc, conf);
        }
    }
}
