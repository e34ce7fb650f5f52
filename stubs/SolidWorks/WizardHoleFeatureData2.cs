// スタンドイン: CADホストの穴ウィザードフィーチャーの定義 WizardHoleFeatureData2。
// <feature type="HoleWzd"> の <hole> 要素の属性(メンバーと同じ名前、寸法は m)をそのまま返す。
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class WizardHoleFeatureData2
    {
        private readonly XElement el;

        internal WizardHoleFeatureData2(XElement el)
        {
            this.el = el;
        }

        /// <summary>穴の種類(swWzdHoleTypes_e)</summary>
        public int Type { get { return (int)Held.Num(el, "Type"); } }
        /// <summary>規格の番号</summary>
        public int Standard2 { get { return (int)Held.Num(el, "Standard2"); } }
        /// <summary>規格名</summary>
        public string Standard { get { return (string)el.Attribute("Standard") ?? string.Empty; } }
        /// <summary>ファスナーのサイズ(M5 など)</summary>
        public string FastenerSize { get { return (string)el.Attribute("FastenerSize") ?? string.Empty; } }
        public double HoleDiameter { get { return Held.Num(el, "HoleDiameter"); } }
        public double ThruHoleDiameter { get { return Held.Num(el, "ThruHoleDiameter"); } }
        public double CounterBoreDiameter { get { return Held.Num(el, "CounterBoreDiameter"); } }
        public double CounterBoreDepth { get { return Held.Num(el, "CounterBoreDepth"); } }
        public double CounterSinkDiameter { get { return Held.Num(el, "CounterSinkDiameter"); } }
        public double TapDrillDiameter { get { return Held.Num(el, "TapDrillDiameter"); } }
        public double ThruTapDrillDiameter { get { return Held.Num(el, "ThruTapDrillDiameter"); } }
        public double ThreadDepth { get { return Held.Num(el, "ThreadDepth"); } }
    }
}
