// スタンドイン: CADホストの構成部品 Component2。アセンブリの <component> 要素、または図面ビューの
// path 属性を持つ <component> 要素(図面コンポーネントの参照先)を読む。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Component2
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Component2(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Component2 Of(ModelDoc2 doc, XElement el)
        {
            Component2 c = el.Annotation<Component2>();
            if (c == null)
            {
                c = new Component2(doc, el);
                el.AddAnnotation(c);
            }
            return c;
        }

        public string Name2
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
        }

        /// <summary>参照するモデルファイルのパス(文書のフォルダーからの相対パスは絶対パスにする)</summary>
        public string GetPathName()
        {
            return doc.Resolve((string)el.Attribute("path"));
        }

        /// <summary>参照するモデルの文書(ファイルがなければ null)</summary>
        public dynamic GetModelDoc2()
        {
            return doc.app.Referenced(GetPathName());
        }
    }
}
