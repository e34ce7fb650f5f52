// スタンドイン: CADホストのアセンブリ文書 AssemblyDoc とそのイベント。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>アセンブリ文書が閉じられるときの通知</summary>
    public delegate int DAssemblyDocEvents_DestroyNotifyEventHandler();

    public class AssemblyDoc : ModelDoc2
    {
        internal AssemblyDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる</summary>
        public event DAssemblyDocEvents_DestroyNotifyEventHandler DestroyNotify;

        internal override void Destroy()
        {
            DestroyNotify?.Invoke();
        }
    }
}
