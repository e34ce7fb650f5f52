// スタンドイン: CADホストの寸法 Dimension。フィーチャーの <dimension> 要素を読み書きする。
// 値は文書の単位(長さ mm、角度 度)で、構成ごとの値は子要素 <value configuration="構成名"> に持つ。
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Dimension
    {
        internal readonly ModelDoc2 doc;
        internal readonly XElement el;

        private Dimension(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        /// <summary>要素ごとに同じオブジェクトを返す</summary>
        internal static Dimension Of(ModelDoc2 doc, XElement el)
        {
            Dimension d = el.Annotation<Dimension>();
            if (d == null)
            {
                d = new Dimension(doc, el);
                el.AddAnnotation(d);
            }
            return d;
        }

        /// <summary>構成の値の要素(構成、その親構成…の順に探す。なければ null)</summary>
        private XElement Own(XElement conf)
        {
            for (; conf != null && conf.Name == "configuration"; conf = conf.Parent)
            {
                XElement v = el.Elements("value").FirstOrDefault(e => (string)e.Attribute("configuration") == (string)conf.Attribute("name"));
                if (v != null) return v;
            }
            return null;
        }

        /// <summary>アクティブな構成での値</summary>
        public double Value
        {
            get { return ValueIn(doc.ConfigurationManager.Active); }
        }

        /// <summary>構成(要素)での値</summary>
        private double ValueIn(XElement conf)
        {
            XElement v = Own(conf);
            return double.Parse(v != null ? v.Value : (string)el.Attribute("value"), CultureInfo.InvariantCulture);
        }

        /// <summary>名前の構成での値(その名前の構成がなければ(空の名前も)アクティブな構成での値)</summary>
        public double GetValue2(string ConfigName)
        {
            return ValueIn(doc.ConfigurationManager.Find(ConfigName) ?? doc.ConfigurationManager.Active);
        }

        /// <summary>寸法名。空の名前や同じフィーチャーの別の寸法が持つ名前は受け付けない(例外は出さない)</summary>
        public string Name
        {
            get { return (string)el.Attribute("name"); }
            set
            {
                if (string.IsNullOrEmpty(value) || value == Name) return;
                if (el.Parent.Elements("dimension").Any(e => (string)e.Attribute("name") == value)) return;
                el.SetAttributeValue("name", value);
                doc.SetDirty();
            }
        }

        /// <summary>1 = 従動寸法(driven="true")、2 = 駆動寸法</summary>
        public int DrivenState
        {
            get { return (string)el.Attribute("driven") == "true" ? 1 : 2; }
        }

        /// <summary>値(double[])。swAllConfiguration なら全構成の値(GetConfigurationNames の順)、ほかはアクティブな構成の値ひとつ(構成名の引数は見ない)</summary>
        public object GetValue3(int WhichConfigurations, object Config_names)
        {
            if (WhichConfigurations == (int)SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration)
            {
                return doc.Root.Descendants("configuration").Select(ValueIn).ToArray();
            }
            return new double[] { Value };
        }

        /// <summary>値を設定する。1(この構成)はアクティブな構成だけに、ほかは全構成に</summary>
        public int SetValue2(double NewValue, int WhichConfigurations)
        {
            XElement conf = doc.ConfigurationManager.Active;
            if (WhichConfigurations == 1 && conf != null)
            {
                SetIn((string)conf.Attribute("name"), NewValue);
            }
            else
            {
                el.Elements("value").Remove();
                el.SetAttributeValue("value", NewValue.ToString("R", CultureInfo.InvariantCulture));
            }
            doc.SetDirty();
            return 0;
        }

        /// <summary>構成の値を設定する(設計テーブルの反映)</summary>
        internal void SetIn(string configuration, double value)
        {
            XElement v = el.Elements("value").FirstOrDefault(e => (string)e.Attribute("configuration") == configuration);
            if (v == null) el.Add(v = new XElement("value", new XAttribute("configuration", configuration)));
            v.Value = value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>SetValue2 と同じ(構成名は見ない)</summary>
        public int SetValue3(double NewValue, int WhichConfigurations, object Config_Names)
        {
            return SetValue2(NewValue, WhichConfigurations);
        }

        /// <summary>公差(同じ要素の tolerance / min / max)</summary>
        public DimensionTolerance Tolerance
        {
            get { return DimensionTolerance.Of(doc, el); }
        }

        /// <summary>寸法の種類。プロジェクトは 0 を長さ、1 を角度として扱う(type="angular" が角度)</summary>
        public new int GetType()
        {
            return (string)el.Attribute("type") == "angular" ? 1 : 0;
        }

        /// <summary>寸法を持つフィーチャー</summary>
        public object GetFeatureOwner()
        {
            return Feature.Of(doc, el.Parent);
        }

        /// <summary>"寸法名@フィーチャー名@文書名"(文書名はタイトルの拡張子を除いたもの)</summary>
        public string FullName
        {
            get { return (string)el.Attribute("name") + "@" + (string)el.Parent.Attribute("name") + "@" + System.IO.Path.GetFileNameWithoutExtension(doc.GetTitle()); }
        }

        /// <summary>値が valid="下限 上限" の範囲にあるか(valid がなければ常に true)。再構築の成否に使う</summary>
        internal bool Valid()
        {
            string[] r = ((string)el.Attribute("valid") ?? "").Split(' ');
            if (r.Length < 2) return true;
            double v = Value;
            return v >= double.Parse(r[0], CultureInfo.InvariantCulture) && v <= double.Parse(r[1], CultureInfo.InvariantCulture);
        }
    }
}
