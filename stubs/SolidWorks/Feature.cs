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

        /// <summary>抑制(swSuppressFeature)/抑制解除。構成の指定は見ない(構成はひとつ)</summary>
        public bool SetSuppression2(int SuppressionState, int Config_opt, object Config_names)
        {
            el.SetAttributeValue("suppressed", SuppressionState == (int)swFeatureSuppressionAction_e.swSuppressFeature ? "true" : null);
            doc.SetDirty();
            return true;
        }
    }

    /// <summary>寸法(フィーチャーの &lt;dimension name="D1" value="10"/&gt;。値は文書の単位)</summary>
    public class Dimension
    {
        internal readonly XElement el;

        private Dimension(XElement el)
        {
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Dimension Of(XElement el)
        {
            Dimension d = el.Annotation<Dimension>();
            if (d == null)
            {
                d = new Dimension(el);
                el.AddAnnotation(d);
            }
            return d;
        }

        /// <summary>値(double[])。構成はひとつなので要素はひとつ</summary>
        public object GetValue3(int WhichConfigurations, object Config_names)
        {
            return new double[] { (double)el.Attribute("value") };
        }
    }
}
