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

        /// <summary>
        /// 構成部品(Component2 またはその配列)を、Where(構成部品、またはフォルダーなどのフィーチャー)の直前へ移す
        /// (MoveWhere 2。ほかの値は扱わず false)。ツリーの順は要素の順
        /// </summary>
        public bool ReorderComponents(object ComponentsToMove, object Where, int MoveWhere)
        {
            XElement target = Where is Component2 ? ((Component2)Where).el : ((Feature)Where).el;
            object[] comps = ComponentsToMove as object[] ?? new[] { ComponentsToMove };
            if (MoveWhere != 2) return false;
            foreach (Component2 c in comps)
            {
                if (c.el == target) continue;
                c.el.Remove();
                target.AddBeforeSelf(c.el);
            }
            SetDirty();
            return true;
        }
    }
}
