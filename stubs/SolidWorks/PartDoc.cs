// スタンドイン: CADホストの部品文書 PartDoc とそのイベント。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>部品文書が閉じられるときの通知</summary>
    public delegate int DPartDocEvents_DestroyNotifyEventHandler();
    /// <summary>部品文書で選択が増えたときの通知</summary>
    public delegate int DPartDocEvents_NewSelectionNotifyEventHandler();

    /// <summary>再構築の前 / 後の通知</summary>
    public delegate int DPartDocEvents_RegenNotifyEventHandler();
    public delegate int DPartDocEvents_RegenPostNotifyEventHandler();
    /// <summary>フィーチャーの定義を編集し始めるときの通知</summary>
    public delegate int DPartDocEvents_FeatureEditPreNotifyEventHandler(object EditFeature);

    public class PartDoc : ModelDoc2
    {
        public event DPartDocEvents_RegenNotifyEventHandler RegenNotify;
        public event DPartDocEvents_RegenPostNotifyEventHandler RegenPostNotify;
        public event DPartDocEvents_FeatureEditPreNotifyEventHandler FeatureEditPreNotify;

        internal override void OnRegen(bool post)
        {
            if (post) RegenPostNotify?.Invoke(); else RegenNotify?.Invoke();
        }

        internal override void OnFeatureEdit(Feature feature)
        {
            FeatureEditPreNotify?.Invoke(feature);
        }

        internal PartDoc(SldWorks app, XDocument xml, string path) : base(app, xml, path) { }

        /// <summary>SldWorks.CloseDoc でこの文書を閉じたときに起きる</summary>
        public event DPartDocEvents_DestroyNotifyEventHandler DestroyNotify;

        internal override void Destroy()
        {
            DestroyNotify?.Invoke();
        }

        /// <summary>選択が増えたとき</summary>
        public event DPartDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;

        internal override void OnSelect(XElement el)
        {
            NewSelectionNotify?.Invoke();
        }

        /// <summary>材料の要素: その名前の構成の &lt;material&gt;、なければ(構成名が空など)部品直下の &lt;material&gt;</summary>
        private XElement MaterialOwner(string config)
        {
            return ConfigurationManager.Find(config) ?? Root;
        }

        /// <summary>構成の材料名(&lt;material name database&gt;)とデータベース名。なければ空</summary>
        public string GetMaterialPropertyName2(string Configuration, out string Database)
        {
            XElement m = MaterialOwner(Configuration).Element("material");
            Database = m == null ? string.Empty : (string)m.Attribute("database") ?? string.Empty;
            return m == null ? string.Empty : (string)m.Attribute("name") ?? string.Empty;
        }

        /// <summary>構成の材料を設定する</summary>
        public void SetMaterialPropertyName2(string ConfigName, string Database, string Name)
        {
            XElement owner = MaterialOwner(ConfigName);
            owner.Elements("material").Remove();
            owner.AddFirst(new XElement("material", new XAttribute("name", Name), new XAttribute("database", Database)));
            SetDirty();
        }

        /// <summary>最初のフィーチャー</summary>
        public object FirstFeature()
        {
            XElement f = Root.Element("feature");
            return f == null ? null : Feature.Of(this, f);
        }

        /// <summary>
        /// ボディ(object[] の Body2、なければ null): 面の body 属性の名前のうち、組み合わせ(CombineBodies の consumed)で
        /// 無くなったもの以外
        /// </summary>
        public object GetBodies2(int BodyType, bool BVisibleOnly)
        {
            var consumed = Root.Descendants("feature").SelectMany(e => ((string)e.Attribute("consumed") ?? string.Empty).Split('|'));
            object[] found = Root.Descendants("face").Select(e => (string)e.Attribute("body")).Where(n => n != null)
                .Distinct().Except(consumed).Select(n => (object)Body(n)).ToArray();
            return found.Length == 0 ? null : found;
        }

        /// <summary>再構築(形状を計算しないので何もしない)</summary>
        public bool EditRebuild()
        {
            return true;
        }

        /// <summary>面・エッジ・頂点の名前(なければ空)</summary>
        public string GetEntityName(Entity entity)
        {
            return entity.ElName;
        }

        /// <summary>名前でフィーチャーを探す(なければ null)</summary>
        public object FeatureByName(string Name)
        {
            XElement f = Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("name") == Name);
            return f == null ? null : Feature.Of(this, f);
        }
    }
}
