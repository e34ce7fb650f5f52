using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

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

        /// <summary>
        /// グローバル変数の式(左辺が寸法でないもの)の名前・式・評価値を取得する。リストは呼出元で作る
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="eqNameList">名前(左辺。引用符を除く)</param>
        /// <param name="eqFullNameList">式全体</param>
        /// <param name="eqDispValueList">評価値</param>
        public void func_GetEquationValue(ModelDoc2 swModel, ref List<string> eqNameList, ref List<string> eqFullNameList, ref List<string> eqDispValueList)
        {
            List<string> names = null;
            List<string> texts = null;
            List<string> values = null;
            func_GetEquationValueIncludeSize(swModel, ref names, ref texts, ref values);
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i].Contains("@"))
                {
                    continue;
                }
                eqNameList.Add(names[i]);
                eqFullNameList.Add("\"" + names[i] + "\" = " + texts[i]);
                eqDispValueList.Add(values[i]);
            }
        }
        #endregion

        #region ドキュメント操作
        /// <summary>
        /// ドキュメントを開く(開けないときは null)
        /// </summary>
        /// <param name="pathName">ファイルパス</param>
        /// <param name="configName">コンフィギュレーション名(空文字は保存時のもの)</param>
        /// <param name="isVisible">表示して開くか</param>
        public ModelDoc2 func_OpenDoc(string pathName, string configName, bool isVisible)
        {
            int docType = Path.GetExtension(pathName).Equals(".SLDASM", StringComparison.OrdinalIgnoreCase) ? (int)swDocumentTypes_e.swDocASSEMBLY : (int)swDocumentTypes_e.swDocPART;
            int errors = 0;
            int warnings = 0;
            _swApp.DocumentVisible(isVisible, docType);
            ModelDoc2 swModel = _swApp.OpenDoc6(pathName, docType, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, configName, ref errors, ref warnings);
            _swApp.DocumentVisible(true, docType);
            return swModel;
        }

        /// <summary>
        /// ドキュメントを閉じる
        /// </summary>
        /// <param name="pathName">ファイルパス</param>
        /// <param name="isSave">保存してから閉じるか</param>
        public void func_CloseDoc(string pathName, bool isSave)
        {
            ModelDoc2 swModel = _swApp.GetOpenDocumentByName(pathName);
            if (isSave && swModel != null)
            {
                int errors = 0;
                int warnings = 0;
                swModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errors, ref warnings);
            }
            _swApp.CloseDoc(pathName);
        }
        #endregion

        #region コンフィギュレーション
        /// <summary>
        /// コンフィギュレーションを追加する
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="baseConfigName">親のコンフィギュレーション名</param>
        /// <param name="newConfigName">追加するコンフィギュレーション名</param>
        /// <param name="options">オプション(swConfigurationOptions2_e)</param>
        public bool func_AddConfiguration(ModelDoc2 swModel, string baseConfigName, string newConfigName, UInt32 options)
        {
            return swModel.ConfigurationManager.AddConfiguration(newConfigName, "", "", (int)options, baseConfigName, "") != null;
        }

        /// <summary>
        /// 構成部品の参照するコンフィギュレーションを変更する
        /// </summary>
        /// <param name="swComp">構成部品</param>
        /// <param name="configName">コンフィギュレーション名</param>
        public bool func_ChangeComponentConfiguration(Component2 swComp, string configName)
        {
            swComp.ReferencedConfiguration = configName;
            return swComp.ReferencedConfiguration == configName;
        }

        /// <summary>
        /// アクティブなコンフィギュレーションを変更する
        /// </summary>
        /// <param name="swModel">モデル</param>
        /// <param name="configName">コンフィギュレーション名</param>
        public bool func_ChangeConfiguration(ModelDoc2 swModel, string configName)
        {
            return swModel.ShowConfiguration2(configName);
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
