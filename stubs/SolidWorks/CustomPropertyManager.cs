// スタンドイン: CADホストのユーザー定義プロパティ CustomPropertyManager。ファイルのプロパティは <model> 直下、
// 構成のプロパティは <configuration> 直下の <property name="…" type="30" value="…" /> 要素(type は
// swCustomInfoType_e、省略時は文字列)。
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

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
        public dynamic GetNames()
        {
            return Count == 0 ? null : owner.Elements("property").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>
        /// すべてのプロパティ(名前 string[]、種類 int[]、値と評価後の値 object[]、構成へのリンク int[])。数を返す
        /// </summary>
        public int GetAll3(ref object PropNames, ref object PropTypes, ref object PropValues, ref object Resolved, ref object PropLink)
        {
            XElement[] props = owner.Elements("property").ToArray();
            PropNames = props.Select(e => (string)e.Attribute("name")).ToArray();
            PropTypes = props.Select(e => (int?)e.Attribute("type") ?? 30).ToArray();
            PropValues = props.Select(e => (object)((string)e.Attribute("value") ?? string.Empty)).ToArray();
            Resolved = PropValues;
            PropLink = new int[props.Length];
            return props.Length;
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

        /// <summary>名前・種類・値の配列(string[] / int[] / string[])を返し、件数を返す</summary>
        public int GetAll(ref object PropNames, ref object PropTypes, ref object PropValues)
        {
            XElement[] props = owner.Elements("property").ToArray();
            PropNames = props.Select(e => (string)e.Attribute("name")).ToArray();
            PropTypes = props.Select(e => Type(e)).ToArray();
            PropValues = props.Select(e => (string)e.Attribute("value") ?? string.Empty).ToArray();
            return props.Length;
        }

        private static int Type(XElement e)
        {
            return (int?)e.Attribute("type") ?? (int)swCustomInfoType_e.swCustomInfoText;
        }

        /// <summary>種類(swCustomInfoType_e)。ない名前は swCustomInfoUnknown</summary>
        /// <summary>値(なければ空)</summary>
        public string Get(string FieldName)
        {
            XElement p = Find(FieldName);
            return p == null ? string.Empty : (string)p.Attribute("value") ?? string.Empty;
        }

        public int GetType2(string FieldName)
        {
            XElement p = Find(FieldName);
            return p == null ? (int)swCustomInfoType_e.swCustomInfoUnknown : Type(p);
        }

        /// <summary>値を変える。0:変えた 1:その名前がない</summary>
        public int Set(string FieldName, string FieldValue)
        {
            XElement p = Find(FieldName);
            if (p == null) return 1;
            p.SetAttributeValue("value", FieldValue);
            doc.SetDirty();
            return 0;
        }

        /// <summary>削除する。0:削除した 1:その名前がない</summary>
        public int Delete(string FieldName)
        {
            XElement p = Find(FieldName);
            if (p == null) return 1;
            p.Remove();
            doc.SetDirty();
            return 0;
        }

        /// <summary>追加する。既にある名前は変えない。1:追加した 0:既にある</summary>
        public int Add2(string FieldName, int FieldType, string FieldValue)
        {
            if (Find(FieldName) != null) return 0;
            owner.Add(new XElement("property", new XAttribute("name", FieldName), new XAttribute("type", FieldType), new XAttribute("value", FieldValue)));
            doc.SetDirty();
            return 1;
        }
    }
}
