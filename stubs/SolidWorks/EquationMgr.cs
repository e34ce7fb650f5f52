// スタンドイン: CADホストの EquationMgr(文書の式)。モデルファイルの <equation value="評価値">式</equation> を順に読む。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class EquationMgr
    {
        private readonly XElement[] equations;

        internal EquationMgr(ModelDoc2 doc)
        {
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

        /// <summary>式の評価値(モデルファイルが持つ値。計算はしない)</summary>
        public double get_Value(int Index)
        {
            return (double)equations[Index].Attribute("value");
        }
    }
}
