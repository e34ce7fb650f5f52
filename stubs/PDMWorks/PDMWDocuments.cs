// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)の文書コレクション PDMWDocuments。
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWDocuments
    {
        private readonly PDMWConnection connection;

        internal PDMWDocuments(PDMWConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>プロジェクトの文書(ないプロジェクトなら空)</summary>
        public IEnumerable<PDMWDocument> this[string project]
        {
            get
            {
                return connection.Root.Elements("project").Where(p => (string)p.Attribute("name") == project)
                    .Elements("document").Select(d => new PDMWDocument(connection, d)).ToList();
            }
        }
    }
}
