// スタンドイン: CADホストの構成部品 Component2。アセンブリの <component> 要素、または図面ビューの
// path 属性を持つ <component> 要素(図面コンポーネントの参照先)を読む。
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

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

        /// <summary>
        /// 名前(ルート構成部品は文書名: タイトルの拡張子を除いたもの)。文書の他の構成部品が持つ名前(大文字小文字を区別しない)は受け付けず、変わらない。
        /// 仮想部品のファイル名は名前に従う(名前 + 拡張子)
        /// </summary>
        public string Name2
        {
            get { return el == doc.Root ? Path.GetFileNameWithoutExtension(doc.GetTitle()) : (string)el.Attribute("name") ?? string.Empty; }
            set
            {
                if (doc.Root.Descendants("component").Any(e => e != el && string.Equals((string)e.Attribute("name"), value, StringComparison.OrdinalIgnoreCase))) return;
                el.SetAttributeValue("name", value);
                if (IsVirtual) el.SetAttributeValue("path", value + Path.GetExtension((string)el.Attribute("path")));
                doc.SetDirty();
            }
        }

        /// <summary>参照するモデルの構成名(configuration 属性。なければ空)</summary>
        public string ReferencedConfiguration
        {
            get { return (string)el.Attribute("configuration") ?? string.Empty; }
            set
            {
                el.SetAttributeValue("configuration", value);
                doc.SetDirty();
            }
        }

        /// <summary>抑制されているか(suppressed="true")</summary>
        public bool IsSuppressed()
        {
            return (string)el.Attribute("suppressed") == "true";
        }

        /// <summary>抑制の状態(swComponentSuppressionState_e: 抑制か解決済み)</summary>
        public int GetSuppression()
        {
            return (int)(IsSuppressed() ? swComponentSuppressionState_e.swComponentSuppressed : swComponentSuppressionState_e.swComponentFullyResolved);
        }

        /// <summary>抑制(swComponentSuppressed)/抑制解除(ほかの状態)</summary>
        public void SetSuppression2(int SuppressionState)
        {
            el.SetAttributeValue("suppressed", SuppressionState == (int)swComponentSuppressionState_e.swComponentSuppressed ? "true" : null);
            doc.SetDirty();
        }

        public void SetSuppression(int SuppressionState)
        {
            SetSuppression2(SuppressionState);
        }

        /// <summary>子の構成部品: 参照するアセンブリの最上位の構成部品(object[])。なければ null</summary>
        public object GetChildren()
        {
            AssemblyDoc sub = el == doc.Root ? doc as AssemblyDoc : GetModelDoc2() as AssemblyDoc;
            return sub == null ? null : sub.GetComponents(true);
        }

        public int IGetChildrenCount()
        {
            object[] children = (object[])GetChildren();
            return children == null ? 0 : children.Length;
        }

        /// <summary>文書で選択する(Append=false なら選択し直す)</summary>
        public bool Select4(bool Append, SelectData Data, bool ShowPopup)
        {
            doc.Select(el, Append);
            return true;
        }

        /// <summary>仮想部品(アセンブリの中だけにある部品、virtual 属性)</summary>
        public bool IsVirtual
        {
            get { return (bool?)el.Attribute("virtual") ?? false; }
        }

        /// <summary>参照するモデルファイルのパス(文書のフォルダーからの相対パスは絶対パスにする。仮想部品は一時フォルダー)。ルート構成部品は文書自身</summary>
        public string GetPathName()
        {
            if (el == doc.Root) return doc.GetPathName();
            return doc.Resolve(el.Attribute("path"));
        }

        public dynamic GetModelDoc()
        {
            return GetModelDoc2();
        }

        /// <summary>参照するモデルの文書(ファイルがなければ null)。ルート構成部品は文書自身</summary>
        public dynamic GetModelDoc2()
        {
            if (el == doc.Root) return doc;
            return doc.app.Referenced(GetPathName());
        }

        /// <summary>非表示(hidden="true")か。抑制は扱わない</summary>
        public bool IsHidden(bool Considersuppressed)
        {
            return (string)el.Attribute("hidden") == "true";
        }

        /// <summary>表示状態(swComponentVisibilityState_e)。非表示は hidden="true"</summary>
        public int Visible
        {
            get { return IsHidden(false) ? (int)swComponentVisibilityState_e.swComponentHidden : (int)swComponentVisibilityState_e.swComponentVisible; }
            set
            {
                el.SetAttributeValue("hidden", value == (int)swComponentVisibilityState_e.swComponentHidden ? "true" : null);
                doc.SetDirty();
            }
        }
    }
}
