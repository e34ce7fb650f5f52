using System.Collections.Generic;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;

namespace TemplateDesign.Common
{
    /// <summary>
    /// SolidWorks操作(テンプレート設計の各画面共通)
    /// </summary>
    public class Cls_Sw
    {
        /// <summary>
        /// Solidworksアプリケーション
        /// </summary>
        public SldWorks _swApp;

        /// <summary>
        /// コンストラクタ(起動中のSolidWorksを取得する)
        /// </summary>
        public Cls_Sw()
        {
            _swApp = (SldWorks)Marshal.GetActiveObject("SldWorks.Application");
        }

        #region プロパティ値取得
        /// <summary>
        /// ユーザー定義プロパティの値を取得する(ないときは空文字)
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="configName">コンフィギュレーション名(空文字はドキュメントのプロパティ)</param>
        /// <param name="propertyName">プロパティ名</param>
        public string func_GetPropertyValueByName(ModelDoc2 swModel, string configName, string propertyName)
        {
            CustomPropertyManager swCustPrpMgr = swModel.Extension.CustomPropertyManager[configName];
            if (swCustPrpMgr == null)
            {
                return "";
            }
            string valOut;
            string resolvedValOut;
            bool wasResolved;
            swCustPrpMgr.Get5(propertyName, false, out valOut, out resolvedValOut, out wasResolved);
            return Cls_Utility.func_ValueToString(resolvedValOut);
        }
        #endregion

        #region 式取得
        /// <summary>
        /// 式(寸法を駆動する式を含む)の名前・式・評価値を取得する。リストはここで作る
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="eqNameList">式の名前(左辺。引用符を除く。寸法なら "D1@Sketch1")</param>
        /// <param name="eqTextList">式(右辺)</param>
        /// <param name="eqValueList">評価値</param>
        public void func_GetEquationValueIncludeSize(ModelDoc2 swModel, ref List<string> eqNameList, ref List<string> eqTextList, ref List<string> eqValueList)
        {
            eqNameList = new List<string>();
            eqTextList = new List<string>();
            eqValueList = new List<string>();

            EquationMgr swEqMgr = swModel.GetEquationMgr();
            for (int i = 0; i < swEqMgr.GetCount(); i++)
            {
                string equation = swEqMgr.get_Equation(i);
                int idx = equation.IndexOf('=');
                if (idx < 0)
                {
                    continue;
                }
                eqNameList.Add(equation.Substring(0, idx).Trim().Trim('"'));
                eqTextList.Add(equation.Substring(idx + 1).Trim());
                eqValueList.Add(Cls_Utility.func_ValueToString(swEqMgr.get_Value(i)));
            }
        }
        #endregion

        #region フィーチャ取得
        /// <summary>
        /// 名前でフィーチャを取得する(トップレベル。ないときは null)
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="featureName">フィーチャ名</param>
        public Feature func_GetFeature(ModelDoc2 swModel, string featureName)
        {
            Feature swFeature = swModel.FirstFeature();
            while (swFeature != null)
            {
                if (swFeature.Name == featureName)
                {
                    return swFeature;
                }
                swFeature = swFeature.GetNextFeature();
            }
            return null;
        }
        #endregion
    }
}
