// スタンドイン: CADホストの部品文書 PartDoc とそのイベント。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>部品文書が閉じられるときの通知</summary>
    public delegate int DPartDocEvents_DestroyNotifyEventHandler();

    public class PartDoc : ModelDoc2
    {
        internal PartDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる</summary>
        public event DPartDocEvents_DestroyNotifyEventHandler DestroyNotify;

        internal override void Destroy()
        {
            DestroyNotify?.Invoke();
        }

        /// <summary>名前でフィーチャーを探す(なければ null)</summary>
        public object FeatureByName(string Name)
        {
            XElement f = Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            return f == null ? null : Feature.Of(this, f);
        }
    }
}
