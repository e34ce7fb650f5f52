// スタンドイン: CADホストのスケッチ画像 SketchPicture。図面のシートに置いた
// <feature type="SketchBitmap" name file x y width height angle>(位置・大きさは m、角度はラジアン)。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class SketchPicture
    {
        private readonly ModelDoc2 doc;
        private readonly XElement el;

        private SketchPicture(ModelDoc2 doc, XElement el)
        {
            this.doc = doc;
            this.el = el;
        }

        internal static SketchPicture Of(ModelDoc2 doc, XElement el)
        {
            return Held.Of(el, () => new SketchPicture(doc, el));
        }

        /// <summary>回転角度(ラジアン)</summary>
        public double Angle
        {
            get { return Held.Num(el, "angle"); }
            set { Set("angle", value); }
        }

        /// <summary>幅と高さ(m)を設定する</summary>
        public bool SetSize(double Width, double Height, bool KeepAspectRatio)
        {
            Set("width", Width);
            Set("height", Height);
            return true;
        }

        /// <summary>原点(シートのスケッチ座標、m)を設定する</summary>
        public bool SetOrigin(double X, double Y)
        {
            Set("x", X);
            Set("y", Y);
            return true;
        }

        /// <summary>画像のフィーチャー</summary>
        public Feature GetFeature()
        {
            return Feature.Of(doc, el);
        }

        private void Set(string name, double value)
        {
            el.SetAttributeValue(name, Xyz.Num(value));
            doc.SetDirty();
        }
    }
}
