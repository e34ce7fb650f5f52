// スタンドイン: CADホストのアセンブリ文書 AssemblyDoc とそのイベント。構成部品はモデルファイルの <component> 要素。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>アセンブリ文書が閉じられるときの通知</summary>
    public delegate int DAssemblyDocEvents_DestroyNotifyEventHandler();
    /// <summary>アセンブリ文書で選択が増えたときの通知</summary>
    public delegate int DAssemblyDocEvents_NewSelectionNotifyEventHandler();

    public class AssemblyDoc : ModelDoc2
    {
        internal AssemblyDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる</summary>
        public event DAssemblyDocEvents_DestroyNotifyEventHandler DestroyNotify;

        internal override void Destroy()
        {
            DestroyNotify?.Invoke();
        }

        /// <summary>選択が増えたとき</summary>
        public event DAssemblyDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;

        internal override void OnSelect(XElement el)
        {
            NewSelectionNotify?.Invoke();
        }

        /// <summary>構成部品(object[])。ToplevelOnly=false ならこのファイルに入れ子で書かれたものも含む。なければ null</summary>
        public object GetComponents(bool ToplevelOnly)
        {
            var els = ToplevelOnly ? Root.Elements("component") : Root.Descendants("component");
            object[] comps = els.Select(e => (object)Component2.Of(this, e)).ToArray();
            return comps.Length == 0 ? null : comps;
        }
    }
}
