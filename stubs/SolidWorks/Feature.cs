// スタンドイン: CADホストのフィーチャーとフィーチャーマネージャー。
// モデルファイルの <feature> 要素をそのまま読み書きする。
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
    }

    public class Feature
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Feature(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Feature Of(ModelDoc2 doc, XElement el)
        {
            Feature f = el.Annotation<Feature>();
            if (f == null)
            {
                f = new Feature(doc, el);
                el.AddAnnotation(f);
            }
            return f;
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

        public string GetTypeName()
        {
            return (string)el.Attribute("type") ?? string.Empty;
        }

        public bool IsSuppressed()
        {
            return (string)el.Attribute("suppressed") == "true";
        }

        /// <summary>次の(同じ階層の)フィーチャー。なければ null</summary>
        public object GetNextFeature()
        {
            XElement next = el.ElementsAfterSelf("feature").FirstOrDefault();
            return next == null ? null : Of(doc, next);
        }

        /// <summary>入れ子のフィーチャー(プロファイルのスケッチなど)の最初。なければ null</summary>
        public object GetFirstSubFeature()
        {
            XElement sub = el.Element("feature");
            return sub == null ? null : Of(doc, sub);
        }

        /// <summary>同じ親の次のサブフィーチャー。なければ null</summary>
        public object GetNextSubFeature()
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
        public object GetNextDisplayDimension(object DisplayDim)
        {
            XElement next = ((DisplayDimension)DisplayDim).el.ElementsAfterSelf("dimension").FirstOrDefault();
            return next == null ? null : DisplayDimension.Of(doc, next);
        }

        /// <summary>フィーチャーの実体。スケッチ(ProfileFeature)なら Sketch、ほかは null</summary>
        public dynamic GetSpecificFeature2()
        {
            return GetTypeName() == "ProfileFeature" ? Sketch.Of(doc, el) : null;
        }

        /// <summary>抑制(swSuppressFeature)/抑制解除。構成の指定は見ない(構成はひとつ)</summary>
        public bool SetSuppression2(int SuppressionState, int Config_opt, object Config_names)
        {
            el.SetAttributeValue("suppressed", SuppressionState == (int)swFeatureSuppressionAction_e.swSuppressFeature ? "true" : null);
            doc.SetDirty();
            return true;
        }
    }
}
