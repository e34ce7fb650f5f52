// スタンドイン: CADホストの EquationMgr(文書の式)。モデルファイルの <equation value="評価値">式</equation> を順に読む。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class EquationMgr
    {
        private readonly XElement[] equations;
        private readonly ModelDoc2 doc;

        internal EquationMgr(ModelDoc2 doc)
        {
            this.doc = doc;
            equations = doc.Root.Elements("equation").ToArray();
        }

        public int GetCount()
        {
            return equations.Length;
        }

        /// <summary>式の文字列(例 "D1@Sketch1" = "幅" * 2)</summary>
        public string get_Equation(int Index)
        {
            return equations[Index].Value;
        }

        /// <summary>式を書き換える。右辺が数値ならそれが評価値になる(ほかは計算しないので評価値はそのまま)</summary>
        public void set_Equation(int Index, string Equation)
        {
            equations[Index].Value = Equation;
            double value;
            if (double.TryParse(Equation.Substring(Equation.IndexOf('=') + 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                equations[Index].SetAttributeValue("value", value);
            }
            doc.SetDirty();
        }

        /// <summary>グローバル変数か: 左辺が "名前" で、寸法("D1@Sketch1")でないもの</summary>
        public bool get_GlobalVariable(int Index)
        {
            string left = equations[Index].Value.Split('=')[0].Trim();
            return left.Length > 1 && left.StartsWith("\"") && left.EndsWith("\"") && !left.Contains("@");
        }

        /// <summary>式の評価値(モデルファイルが持つ値。計算はしない)</summary>
        public double get_Value(int Index)
        {
            return (double)equations[Index].Attribute("value");
        }
    }
}
