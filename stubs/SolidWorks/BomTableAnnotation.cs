// スタンドイン: CADホストの部品表の表 BomTableAnnotation。部品表フィーチャーの <table> 要素で、
// 見出しのセルの property 属性がその列に表示するユーザー定義プロパティ。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class BomTableAnnotation : TableAnnotation
    {
        private BomTableAnnotation(ModelDoc2 doc, XElement el) : base(doc, el) { }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static BomTableAnnotation Of(ModelDoc2 doc, XElement el)
        {
            BomTableAnnotation t = el.Annotation<BomTableAnnotation>();
            if (t == null)
            {
                t = new BomTableAnnotation(doc, el);
                el.AddAnnotation(t);
            }
            return t;
        }

        /// <summary>列に表示するプロパティの名前(なければ null)</summary>
        public string GetColumnCustomProperty(int Index)
        {
            return (string)Cell(0, Index).Attribute("property");
        }

        /// <summary>列にプロパティを表示させる</summary>
        public bool SetColumnCustomProperty(int Index, string Property)
        {
            Cell(0, Index).SetAttributeValue("property", Property);
            doc.SetDirty();
            return true;
        }

        private string[] Properties()
        {
            return el.Elements("row").First().Elements("cell").Select(c => (string)c.Attribute("property")).Where(p => p != null).ToArray();
        }

        /// <summary>列に表示しているプロパティの名前(string[])</summary>
        public object GetAllCustomProperties()
        {
            return Properties();
        }

        public int GetAllCustomPropertiesCount()
        {
            return Properties().Length;
        }
    }
}
