// スタンドイン: CADホストのユーザー定義プロパティ CustomPropertyManager。ファイルのプロパティは <model> 直下、
// 構成のプロパティは <configuration> 直下の <property name="…" type="30" value="…" /> 要素(type は
// swCustomInfoType_e、省略時は文字列)。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class CustomPropertyManager
    {
        private readonly ModelDoc2 doc;
        private readonly XElement owner;

        internal CustomPropertyManager(ModelDoc2 doc, XElement owner)
        {
            this.doc = doc;
            this.owner = owner;
        }

        private XElement Find(string name)
        {
            return owner.Elements("property").FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        public int Count
        {
            get { return owner.Elements("property").Count(); }
        }

        /// <summary>名前(string[])。なければ null</summary>
        public object GetNames()
        {
            return Count == 0 ? null : owner.Elements("property").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>値と評価後の値(式は評価しないので同じ)。0:取得した 1:その名前がない</summary>
        public int Get5(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut, out bool WasResolved)
        {
            XElement p = Find(FieldName);
            ValOut = p == null ? string.Empty : (string)p.Attribute("value") ?? string.Empty;
            ResolvedValOut = ValOut;
            WasResolved = p != null;
            return p == null ? 1 : 0;
        }
    }
}
