// スタンドイン: CADホストの注記 Note。種類 6 の <annotation> 要素の text 属性(文字列)と link 属性
// (プロパティリンク)を読む。
using System.IO;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Note
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Note(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Note Of(ModelDoc2 doc, XElement el)
        {
            Note n = el.Annotation<Note>();
            if (n == null)
            {
                n = new Note(doc, el);
                el.AddAnnotation(n);
            }
            return n;
        }

        /// <summary>注記の文字列。text のない $PRP:"SW-File Name" リンクは文書のファイル名(拡張子なし)</summary>
        internal static string TextOf(ModelDoc2 doc, XElement el)
        {
            string text = (string)el.Attribute("text");
            if (text == null && (string)el.Attribute("link") == "$PRP:\"SW-File Name\"")
            {
                return Path.GetFileNameWithoutExtension(doc.GetPathName());
            }
            return text ?? string.Empty;
        }

        public string GetText()
        {
            return TextOf(doc, el);
        }

        public bool SetText(string Text)
        {
            el.SetAttributeValue("text", Text);
            doc.SetDirty();
            return true;
        }

        /// <summary>注記のアノテーション</summary>
        public object GetAnnotation()
        {
            return Annotation.Of(doc, el);
        }

        /// <summary>ビューのラベルか(label="true")</summary>
        public bool IsViewLabel()
        {
            return (string)el.Attribute("label") == "true";
        }

        /// <summary>プロパティにリンクした注記の元の書式(link 属性、なければ空)</summary>
        public string PropertyLinkedText
        {
            get { return (string)el.Attribute("link") ?? string.Empty; }
        }
    }
}
