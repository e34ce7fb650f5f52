// スタンドイン: CADホストのフィーチャーとフィーチャーマネージャー。
// モデルファイルの <feature> 要素をそのまま読み書きする。実体の型は FeatureClass / RefPlane / Sketch。
using System;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class FeatureManager
    {
        private readonly ModelDoc2 doc;

        internal FeatureManager(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        /// <summary>フィーチャー一覧(object[])。TopLevelOnly=false ならサブフィーチャーも含む</summary>
        public object GetFeatures(bool TopLevelOnly)
        {
            var els = TopLevelOnly ? doc.Root.Elements("feature") : doc.Root.Descendants("feature");
            object[] feats = els.Select(e => (object)Feature.Of(doc, e)).ToArray();
            return feats.Length == 0 ? null : feats;
        }

        /// <summary>選択中のフィーチャーを入れるフォルダー(contains に名前を | で区切る)を、最初のものの前(最上位)に作る</summary>
        public object InsertFeatureTreeFolder2(int Type)
        {
            var feats = doc.Selected().OfType<Feature>().ToList();
            if (feats.Count == 0) return null;
            XElement el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("Folder")), new XAttribute("type", "FtrFolder"),
                new XAttribute("contains", string.Join("|", feats.Select(f => f.Name))));
            // 吸収されたフィーチャー(プロファイルのスケッチ)は、それを持つ最上位のフィーチャーの位置で数える
            feats[0].el.AncestorsAndSelf("feature").Last().AddBeforeSelf(el);
            doc.SetDirty();
            return Feature.Of(doc, el);
        }

        /// <summary>
        /// 選択中のスケッチを押し出す(ブラインド、深さ D1 m、Dir で反対向き)。スケッチはフィーチャーに入り、
        /// 線分ごとの面がフィーチャー名のボディになる
        /// </summary>
        public Feature FeatureExtrusion2(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2,
            double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2,
            bool Merge, bool UseFeatScope, bool UseAutoSelect, int T0, double StartOffset, bool FlipStartOffset)
        {
            Sketch sk = doc.Selected().OfType<Sketch>().FirstOrDefault();
            if (sk == null || D1 <= 0) return null;
            return Solid(sk, "Boss-Extrude", "Extrusion", new XAttribute("depth", Xyz.Num(D1)), new XAttribute("reverse", Dir));
        }

        /// <summary>選択中のスケッチ(マーク 0)を、マーク 4 の軸・エッジ・スケッチ直線の回りに Angle(rad)回す</summary>
        public Feature FeatureRevolve(double Angle, bool ReverseDir, double Angle2, int RevType, int Options, bool Merge, bool UseFeatScope, bool UseAutoSelect)
        {
            Sketch sk = doc.Selected(0).OfType<Sketch>().FirstOrDefault();
            object axis = doc.Selected(4).FirstOrDefault();
            if (sk == null || RefPlane.Line(axis) == null) return null;
            return Solid(sk, "Revolve", "Revolution", new XAttribute("angle", Xyz.Num(Angle)), new XAttribute("axis", doc.NameOf(axis)));
        }

        /// <summary>
        /// 選択中のフィーチャー(マーク 4)を、マーク 1 の軸の回りに Number 個(Spacing rad 間隔、EqualSpacing なら Spacing を等分)並べる。
        /// パターン(CirPattern)は軸、個数、間隔、元のフィーチャー(| 区切り)を持つ。フィーチャーか軸がなければ null
        /// </summary>
        public Feature FeatureCircularPattern4(int Number, double Spacing, bool FlipDirection, string DName, bool GeometryPattern, bool EqualSpacing, bool VaryInstance)
        {
            Feature[] seeds = doc.Selected(4).OfType<Feature>().ToArray();
            object axis = doc.Selected(1).FirstOrDefault();
            if (seeds.Length == 0 || RefPlane.Line(axis) == null || Number < 2) return null;
            XElement el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("CirPattern")), new XAttribute("type", "CirPattern"),
                new XAttribute("axis", doc.NameOf(axis)), new XAttribute("number", Number),
                new XAttribute("spacing", Xyz.Num(EqualSpacing ? Spacing / Number : Spacing)),
                new XAttribute("seeds", string.Join("|", seeds.Select(f => f.Name))));
            doc.Root.Add(el);
            doc.selected.Clear();
            doc.SetDirty();
            return Feature.Of(doc, el);
        }

        private Feature Solid(Sketch sk, string prefix, string type, params XAttribute[] attrs)
        {
            string name = doc.NextFeatureName(prefix);
            XElement el = new XElement("feature", new XAttribute("name", name), new XAttribute("type", type), attrs);
            sk.el.AddBeforeSelf(el);
            sk.el.Remove();
            el.Add(sk.el);
            el.Add(sk.Segments.Select(s => new XElement("face", new XAttribute("body", name))));
            doc.selected.Clear();
            doc.SetDirty();
            return Feature.Of(doc, el);
        }

        /// <summary>
        /// ボディを組み合わせる(swBodyOperationType_e)。足す・共通は Tools のうち最初が残り、ほかは無くなる。
        /// 削るは MainBody が残り、Tools が無くなる(consumed)
        /// </summary>
        public object InsertCombineFeature(int OperationType, object MainBody, object ToolsBodies)
        {
            Body2[] tools = ((Array)ToolsBodies).Cast<Body2>().ToArray();
            Body2 main = MainBody as Body2;
            if (tools.Length == 0) return null;
            string op = OperationType == (int)swBodyOperationType_e.SWBODYADD ? "add" : OperationType == (int)swBodyOperationType_e.SWBODYCUT ? "cut" : "intersect";
            var consumed = main != null ? tools : tools.Skip(1);
            XElement el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("Combine")), new XAttribute("type", "CombineBodies"),
                new XAttribute("operation", op), new XAttribute("main", (main ?? tools[0]).name),
                new XAttribute("consumed", string.Join("|", consumed.Select(b => b.name))));
            doc.Root.Add(el);
            doc.SetDirty();
            return Feature.Of(doc, el);
        }
    }

    public class Feature : Entity
    {
        internal Feature(ModelDoc2 doc, XElement el) : base(doc, el) { }

        /// <summary>要素ごとに同じオブジェクトを返す(平面は RefPlane、スケッチは Sketch、ほかは FeatureClass)</summary>
        internal static Feature Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of<Feature>(el, () =>
            {
                string type = (string)el.Attribute("type");
                if (type == "RefPlane") return new RefPlane(doc, el);
                if (type == "ProfileFeature" || type == "3DProfileFeature" || type == "OriginProfileFeature") return new Sketch(doc, el);
                return new FeatureClass(doc, el);
            });
        }

        /// <summary>フィーチャー名。空の名前や文書内で使用中の名前は受け付けない(例外は出さない)</summary>
        public string Name
        {
            get { return (string)el.Attribute("name") ?? string.Empty; }
            set
            {
                if (string.IsNullOrEmpty(value) || value == Name) return;
                if (doc.Root.Descendants("feature").Any(e => (string)e.Attribute("name") == value)) return;
                el.SetAttributeValue("name", value);
                doc.SetDirty();
            }
        }

        /// <summary>種類(type 属性)。アセンブリの構成部品(&lt;component&gt;)は "Reference"</summary>
        public string GetTypeName()
        {
            if (el.Name == "component") return "Reference";
            return (string)el.Attribute("type") ?? string.Empty;
        }

        public string GetTypeName2()
        {
            return GetTypeName();
        }

        /// <summary>親: スケッチではスケッチ平面(plane 属性の平面または面。object[])。なければ null</summary>
        public object GetParents()
        {
            object plane = el.Attribute("plane") == null ? null : doc.Find((string)el.Attribute("plane"));
            return plane == null ? null : new[] { plane };
        }

        /// <summary>このフィーチャーを持つフィーチャー(入れ子の外側の &lt;feature&gt;)。トップレベルなら null</summary>
        public dynamic GetOwnerFeature()
        {
            return el.Parent.Name == "feature" ? Of(doc, el.Parent) : null;
        }

        public bool IsSuppressed()
        {
            return SuppressedIn(doc.ConfigurationManager.Active);
        }

        /// <summary>構成(要素)での抑制状態: その構成、親構成…の &lt;suppressed configuration&gt;、なければ suppressed 属性</summary>
        private bool SuppressedIn(XElement conf)
        {
            for (; conf != null && conf.Name == "configuration"; conf = conf.Parent)
            {
                XElement s = el.Elements("suppressed").FirstOrDefault(e => (string)e.Attribute("configuration") == (string)conf.Attribute("name"));
                if (s != null) return s.Value == "true";
            }
            return (string)el.Attribute("suppressed") == "true";
        }

        /// <summary>抑制状態(bool[])。swAllConfiguration なら全構成(GetConfigurationNames の順)、ほかはアクティブな構成</summary>
        public object IsSuppressed2(int Config_opt, object Config_names)
        {
            if (Config_opt == (int)swInConfigurationOpts_e.swAllConfiguration)
            {
                return doc.Root.Descendants("configuration").Select(SuppressedIn).ToArray();
            }
            return new[] { IsSuppressed() };
        }

        /// <summary>構成での抑制状態を設定する(設計テーブルの反映)</summary>
        internal void SuppressIn(string configuration, bool suppressed)
        {
            XElement s = el.Elements("suppressed").FirstOrDefault(e => (string)e.Attribute("configuration") == configuration);
            if (s == null) el.Add(s = new XElement("suppressed", new XAttribute("configuration", configuration)));
            s.Value = suppressed ? "true" : "false";
        }

        /// <summary>フィーチャーツリーに並ぶ要素か: &lt;feature&gt; と、アセンブリ直下の構成部品 &lt;component&gt;</summary>
        internal static bool InTree(ModelDoc2 doc, XElement e)
        {
            return e.Name == "feature" || (e.Name == "component" && e.Parent == doc.Root && doc is AssemblyDoc);
        }

        /// <summary>次の(同じ階層の)フィーチャー。なければ null</summary>
        public dynamic GetNextFeature()
        {
            XElement next = el.ElementsAfterSelf().FirstOrDefault(e => InTree(doc, e));
            return next == null ? null : Of(doc, next);
        }

        /// <summary>入れ子のフィーチャー(プロファイルのスケッチなど)の最初。なければ null</summary>
        public object GetFirstSubFeature()
        {
            XElement sub = el.Element("feature");
            return sub == null ? null : Of(doc, sub);
        }

        /// <summary>同じ親の次のサブフィーチャー。なければ null</summary>
        public dynamic GetNextSubFeature()
        {
            return GetNextFeature();
        }

        /// <summary>入れ子のフィーチャー(object[])。なければ null</summary>
        public object GetChildren()
        {
            object[] children = el.Elements("feature").Select(e => (object)Of(doc, e)).ToArray();
            return children.Length == 0 ? null : children;
        }

        /// <summary>このフィーチャーの最初の寸法(&lt;dimension&gt;)。なければ null</summary>
        public object GetFirstDisplayDimension()
        {
            XElement first = el.Element("dimension");
            return first == null ? null : DisplayDimension.Of(doc, first);
        }

        /// <summary>このフィーチャーの次の寸法。なければ null</summary>
        public dynamic GetNextDisplayDimension(object DisplayDim)
        {
            XElement next = ((DisplayDimension)DisplayDim).el.ElementsAfterSelf("dimension").FirstOrDefault();
            return next == null ? null : DisplayDimension.Of(doc, next);
        }

        /// <summary>フィーチャーの実体。スケッチ(ProfileFeature)なら Sketch、平面なら RefPlane(同じオブジェクトが兼ねる)、部品表(BomFeat)なら BomFeature、構成部品なら Component2、ほかは null</summary>
        public dynamic GetSpecificFeature2()
        {
            if (el.Name == "component") return Component2.Of(doc, el);
            if (GetTypeName() == "BomFeat") return BomFeature.Of(doc, el);
            return GetTypeName() == "ProfileFeature" ? Sketch.Of(doc, el) : (Feature)(this as RefPlane);
        }

        /// <summary>抑制(swSuppressFeature)/抑制解除。構成の指定は見ない(構成はひとつ)</summary>
        public bool SetSuppression2(int SuppressionState, int Config_opt, object Config_names)
        {
            el.SetAttributeValue("suppressed", SuppressionState == (int)swFeatureSuppressionAction_e.swSuppressFeature ? "true" : null);
            doc.SetDirty();
            return true;
        }

        /// <summary>文書の既定のフィーチャー(base="true")か</summary>
        public bool IsBase2()
        {
            return (bool?)el.Attribute("base") ?? false;
        }

        /// <summary>フィーチャーの定義(平面は RefPlaneFeatureData、穴ウィザードは &lt;hole&gt; の WizardHoleFeatureData2、ねじ山は CosmeticThreadFeatureData)</summary>
        public object GetDefinition()
        {
            if (this is RefPlane) return new RefPlaneFeatureData((RefPlane)this);
            if (GetTypeName() == "CosmeticThread") return new CosmeticThreadFeatureData(el);
            XElement hole = GetTypeName() == "HoleWzd" ? el.Element("hole") : null;
            return hole == null ? null : new WizardHoleFeatureData2(hole);
        }

        /// <summary>定義を書き戻す</summary>
        public bool ModifyDefinition(object Definition, object TopDoc, object Component)
        {
            RefPlaneFeatureData data = Definition as RefPlaneFeatureData;
            if (data == null || data.plane != this) return false;
            doc.OnRegen(false);
            bool ok = data.plane.Define(data.Type, data.Distance, data.Angle, data.ReverseDirection, (object[])data.Selections);
            doc.OnRegen(true);
            return ok;
        }

        /// <summary>色と質感(double[9]、material 属性)。設定していなければ null。構成の指定は見ない</summary>
        public object GetMaterialPropertyValues2(int Config_opt, object Config_names)
        {
            return Xyz.Get(el, "material");
        }

        public bool SetMaterialPropertyValues2(object Material_property_values, int Config_opt, object Config_names)
        {
            Xyz.Set(el, "material", (double[])Material_property_values);
            doc.SetDirty();
            return true;
        }

        /// <summary>フィーチャーが作った面(object[]、なければ null)</summary>
        public object GetFaces()
        {
            object[] faces = el.Elements("face").Select(e => (object)Face2.Of(doc, e)).ToArray();
            return faces.Length == 0 ? null : faces;
        }
    }
}
