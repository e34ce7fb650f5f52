// スタンドイン: CADホストの構成 Configuration。モデルファイルの <configuration> 要素で、
// 入れ子の <configuration> が派生構成(子)。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Configuration
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;

        private Configuration(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Configuration Of(ModelDoc2 doc, XElement el)
        {
            Configuration c = el.Annotation<Configuration>();
            if (c == null)
            {
                c = new Configuration(doc, el);
                el.AddAnnotation(c);
            }
            return c;
        }

        /// <summary>ルート構成部品(文書そのものを表す Component2)</summary>
        public Component2 GetRootComponent3(bool Resolve)
        {
            return Component2.Of(doc, doc.Root);
        }

        public dynamic GetRootComponent()
        {
            return GetRootComponent3(true);
        }

        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        /// <summary>親構成(派生構成でなければ null)</summary>
        public dynamic GetParent()
        {
            return el.Parent.Name == "configuration" ? Of(doc, el.Parent) : null;
        }

        /// <summary>コメント(comment 属性)</summary>
        public string Comment
        {
            get { return (string)el.Attribute("comment") ?? string.Empty; }
        }

        /// <summary>説明(description 属性)</summary>
        public string Description
        {
            get { return (string)el.Attribute("description") ?? string.Empty; }
        }

        /// <summary>部品表の部品番号の出所(partNoSource 属性。1 文書名、2 構成名、4 親の名前、8 AlternateName。省略時 1)</summary>
        public int BOMPartNoSource
        {
            get { return (int?)el.Attribute("partNoSource") ?? 1; }
        }

        /// <summary>部品表に使う名前(alternateName 属性)</summary>
        public string AlternateName
        {
            get { return (string)el.Attribute("alternateName") ?? string.Empty; }
        }

        public int GetChildrenCount()
        {
            return el.Elements("configuration").Count();
        }

        /// <summary>派生構成(object[])。なければ null</summary>
        public object GetChildren()
        {
            object[] children = el.Elements("configuration").Select(e => (object)Of(doc, e)).ToArray();
            return children.Length == 0 ? null : children;
        }

        /// <summary>この構成のユーザー定義プロパティ</summary>
        public CustomPropertyManager CustomPropertyManager
        {
            get { return new CustomPropertyManager(doc, el); }
        }
    }
}
