// スタンドイン: CADホストのアセンブリ文書 AssemblyDoc とそのイベント。構成部品はモデルファイルの <component> 要素。
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>アセンブリ文書が閉じられるときの通知</summary>
    public delegate int DAssemblyDocEvents_DestroyNotifyEventHandler();
    /// <summary>アセンブリ文書で選択が増えたときの通知</summary>
    public delegate int DAssemblyDocEvents_NewSelectionNotifyEventHandler();

    /// <summary>再構築の前 / 後の通知</summary>
    public delegate int DAssemblyDocEvents_RegenNotifyEventHandler();
    public delegate int DAssemblyDocEvents_RegenPostNotifyEventHandler();
    /// <summary>フィーチャーの定義を編集し始めるときの通知</summary>
    public delegate int DAssemblyDocEvents_FeatureEditPreNotifyEventHandler(object EditFeature);

    public class AssemblyDoc : ModelDoc2
    {
        public event DAssemblyDocEvents_RegenNotifyEventHandler RegenNotify;
        public event DAssemblyDocEvents_RegenPostNotifyEventHandler RegenPostNotify;
        public event DAssemblyDocEvents_FeatureEditPreNotifyEventHandler FeatureEditPreNotify;

        internal override void OnRegen(bool post)
        {
            if (post) RegenPostNotify?.Invoke(); else RegenNotify?.Invoke();
        }

        internal override void OnFeatureEdit(Feature feature)
        {
            FeatureEditPreNotify?.Invoke(feature);
        }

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

        public int GetComponentCount(bool ToplevelOnly)
        {
            object[] comps = (object[])GetComponents(ToplevelOnly);
            return comps == null ? 0 : comps.Length;
        }

        /// <summary>ファイル名(拡張子なし)に、この文書で使われていない番号を付けた構成部品名</summary>
        private string NewComponentName(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            int n = 1;
            while (Root.Elements("component").Any(e => string.Equals((string)e.Attribute("name"), name + "-" + n, System.StringComparison.OrdinalIgnoreCase))) n++;
            return name + "-" + n;
        }

        /// <summary>ファイル(string[])を構成部品として末尾に加える(位置は持たない)。加えた構成部品(object[])</summary>
        public dynamic AddComponents(object Names, object Transforms)
        {
            var added = new System.Collections.Generic.List<object>();
            foreach (string path in (string[])Names)
            {
                XElement el = new XElement("component", new XAttribute("name", NewComponentName(path)), new XAttribute("path", path));
                Root.Add(el);
                added.Add(Component2.Of(this, el));
            }
            SetDirty();
            return added.ToArray();
        }

        /// <summary>選択中の構成部品をファイル FileName の構成 ConfigName に置き換える(名前もそのファイルのものになる)</summary>
        public bool ReplaceComponents2(string FileName, string ConfigName, bool ReplaceAllInstance, int UseConfigChoice, bool ReAttachMates)
        {
            XElement[] comps = selected.Where(e => e.Name == "component").ToArray();
            foreach (XElement el in comps)
            {
                el.SetAttributeValue("name", NewComponentName(FileName));
                el.SetAttributeValue("path", FileName);
                el.SetAttributeValue("configuration", ConfigName);
            }
            SetDirty();
            return comps.Length > 0;
        }

        /// <summary>選択中の構成部品の固定を解除する(固定の状態は持たないので何もしない)</summary>
        public void UnfixComponent()
        {
        }

        /// <summary>軽量の構成部品を解決する(軽量の状態は持たないので何もしない)</summary>
        public void ResolveAllLightweight()
        {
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
