// スタンドイン: CADホストの ModelDocExtension。選択はモデルファイルの要素を名前で選ぶ。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class ModelDocExtension
    {
        private readonly ModelDoc2 doc;

        internal ModelDocExtension(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// 種類 Type(小文字にした要素名。SKETCH と BODYFEATURE は feature)で名前が Name(または "名前@親の名前"、寸法なら "D1@Sketch1")の要素を選択する。
        /// Append=false なら選択し直す。
        /// 座標・マーク・吹き出しは使わない
        /// </summary>
        /// <summary>別名で保存する(ModelDoc2.SaveAs4 と同じ。エクスポートデータは使わない)</summary>
        public bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings)
        {
            return doc.SaveAs4(Name, Version, Options, ref Errors, ref Warnings);
        }

        public bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append, int Mark, object Callout, int SelectOption)
        {
            // スケッチとボディフィーチャーは <feature> 要素
            string tag = Type == "SKETCH" || Type == "BODYFEATURE" ? "feature" : Type.ToLowerInvariant();
            XElement el = doc.Root.Descendants(tag).FirstOrDefault(e => (string)e.Attribute("name") == Name
                || (string)e.Attribute("name") + "@" + (string)e.Parent.Attribute("name") == Name);
            if (!Append) doc.selected.Clear();
            if (el == null) return false;
            if (!doc.selected.Contains(el)) doc.selected.Add(el);
            return true;
        }
    }
}
