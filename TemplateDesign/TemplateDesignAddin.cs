using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using TemplateDesign.ChangeSize;
using TemplateDesign.ChangeStatus;
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition;
using TemplateDesign.RecombineCompo;
using TemplateDesign.SizeDefinition;

namespace TemplateDesign
{
    /// <summary>
    /// テンプレート設計支援機能のアドイン。iniファイルを読み、各機能をメニューに登録する
    /// </summary>
    [Guid("453fe6fa-3117-491f-8b14-5303abae2157"), ComVisible(true)]
    [SwAddin(Description = "テンプレート設計支援機能", Title = TITLE, LoadAtStartup = true)]
    public class TemplateDesignAddin : ISwAddin
    {
        /// <summary>
        /// メニュー名
        /// </summary>
        public const string TITLE = "テンプレート設計支援機能";
        /// <summary>
        /// iniファイル名(アドインと同じフォルダ)
        /// </summary>
        public const string INI_FILE_NAME = "TemplateDesign.ini";

        private SldWorks swApp;
        private Cls_IniInfo clsIniInfo;
        private Cls_Sw clsSw;

        #region ISwAddin 実装
        public bool ConnectToSW(object ThisSW, int cookie)
        {
            swApp = (SldWorks)ThisSW;
            swApp.SetAddinCallbackInfo(0, this, cookie);

            // iniファイル読込
            clsIniInfo = new Cls_IniInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), INI_FILE_NAME));
            clsSw = new Cls_Sw();

            // メニュー登録(プロパティ定義作成は図面も、寸法定義作成は部品・アセンブリ、設計変更はアセンブリ、プロパティ定義削除はドキュメントなしでも)
            foreach (int docType in new[] { (int)swDocumentTypes_e.swDocPART, (int)swDocumentTypes_e.swDocASSEMBLY, (int)swDocumentTypes_e.swDocDRAWING, (int)swDocumentTypes_e.swDocNONE })
            {
                swApp.AddMenu(docType, TITLE, 5);
                if (docType != (int)swDocumentTypes_e.swDocNONE)
                {
                    swApp.AddMenuItem3(docType, cookie, "プロパティ定義作成・編集@" + TITLE, -1, "CreatePropertyDefinition", "", "プロパティ定義作成・編集", "");
                }
                if (docType == (int)swDocumentTypes_e.swDocPART || docType == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    swApp.AddMenuItem3(docType, cookie, "寸法定義作成・編集@" + TITLE, -1, "CreateSizeDefinition", "", "寸法定義作成・編集", "");
                }
                if (docType == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    swApp.AddMenuItem3(docType, cookie, "設計変更@" + TITLE, -1, "DesignSession", "", "構成部品組み換え・形状変更・ステータス変更", "");
                }
                swApp.AddMenuItem3(docType, cookie, "プロパティ定義削除@" + TITLE, -1, "DeletePropertyDefinition", "", "プロパティ定義削除", "");
            }
            return true;
        }

        public bool DisconnectFromSW()
        {
            foreach (int docType in new[] { (int)swDocumentTypes_e.swDocPART, (int)swDocumentTypes_e.swDocASSEMBLY, (int)swDocumentTypes_e.swDocDRAWING, (int)swDocumentTypes_e.swDocNONE })
            {
                swApp.RemoveMenu(docType, TITLE, "");
            }
            return true;
        }
        #endregion

        #region メニューコールバック
        /// <summary>
        /// プロパティ定義作成・編集
        /// </summary>
        public void CreatePropertyDefinition()
        {
            using (FrmCreatePropertyDefinition frm = new FrmCreatePropertyDefinition(swApp, clsIniInfo))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// プロパティ定義削除
        /// </summary>
        public void DeletePropertyDefinition()
        {
            using (FrmDeletePropertyDefinition frm = new FrmDeletePropertyDefinition(clsIniInfo))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 寸法定義作成・編集
        /// </summary>
        public void CreateSizeDefinition()
        {
            using (FrmCreateSizeDefinition frm = new FrmCreateSizeDefinition(swApp, clsIniInfo))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 設計変更: 構成部品組み換え、形状変更、ステータス変更の順に設定し(前の結果を次へ渡す)、アクティブなアセンブリとその構成部品に反映して保存する
        /// </summary>
        public void DesignSession()
        {
            ModelDoc2 swTopModel = swApp.ActiveDoc;
            ComponentTree.ComponentTree compTree;
            List<RecombineCompoInfo> recombineCompoList;

            using (FrmRecombineCompo frm = new FrmRecombineCompo(swApp, new List<RecombineCompoInfo>()))
            {
                frm.ShowDialog();
                compTree = frm.returnCompTree;
                recombineCompoList = frm.returnRecombineCompoList;
            }
            // 設定完了せずに閉じたときは終了
            if (compTree.Count == 0)
            {
                return;
            }

            using (Frm_changeSize frm = new Frm_changeSize(compTree, clsIniInfo))
            {
                frm.ShowDialog();
            }

            using (Frm_changeStatus frm = new Frm_changeStatus(compTree))
            {
                frm.ShowDialog();
                if (!frm.isSetting)
                {
                    return;
                }
            }

            func_ApplyRecombine(swTopModel, recombineCompoList);
            func_ApplyCompInfo(compTree, 0, swTopModel);
            int errors = 0;
            int warnings = 0;
            swTopModel.Save3((int)(swSaveAsOptions_e.swSaveAsOptions_Silent | swSaveAsOptions_e.swSaveAsOptions_SaveReferenced), ref errors, ref warnings);
            Cls_Message.ShowOKMessage(TITLE, "設計変更をモデルに反映しました。");
        }
        #endregion

        #region 設計変更の反映
        /// <summary>
        /// 構成部品組み換えの処理(参照切替・置換・削除・追加)を親のアセンブリに反映する。置換・削除した構成部品の下の行は見ない
        /// </summary>
        /// <param name="swTopModel">アセンブリ(追加先)</param>
        /// <param name="recombineCompoList">構成部品組み換えの結果</param>
        private void func_ApplyRecombine(ModelDoc2 swTopModel, List<RecombineCompoInfo> recombineCompoList)
        {
            int skipLevel = int.MaxValue;
            foreach (RecombineCompoInfo info in recombineCompoList)
            {
                if (info.level > skipLevel)
                {
                    continue;
                }
                skipLevel = int.MaxValue;
                switch (info.process)
                {
                    case "参照切替":
                        clsSw.func_ChangeComponentConfiguration(info.swComp, info.afterConfiguration);
                        break;
                    case "置換":
                    case "削除":
                        ModelDoc2 swParentModel = swApp.GetOpenDocumentByName(info.parentPathName);
                        info.swComp.Select4(false, null, false);
                        if (info.process == "置換")
                        {
                            ((AssemblyDoc)swParentModel).ReplaceComponents2(info.afterPathName, info.afterConfiguration, false, 0, true);
                        }
                        else
                        {
                            swParentModel.EditDelete();
                        }
                        skipLevel = info.level;
                        break;
                    case "追加":
                        object[] swComps = ((AssemblyDoc)swTopModel).AddComponents(new string[] { info.afterPathName }, new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 });
                        clsSw.func_ChangeComponentConfiguration((Component2)swComps[0], info.afterConfiguration);
                        break;
                }
            }
        }

        /// <summary>
        /// 構成部品ツリーの寸法値とステータスをモデルに反映する。構成部品はフィーチャーの順(ツリーと同じ深さ優先の順)にたどる
        /// </summary>
        /// <param name="compTree">構成部品ツリー</param>
        /// <param name="idx">swModel のツリーの位置</param>
        /// <param name="swModel">モデル</param>
        /// <returns>次に反映するツリーの位置</returns>
        private int func_ApplyCompInfo(ComponentTree.ComponentTree compTree, int idx, ModelDoc2 swModel)
        {
            ComponentTree.ComponentTree.CompInfo compInfo = compTree[idx];

            // 寸法値(構成部品のコンフィギュレーションで)。寸法でない名前はグローバル変数の式
            if (compInfo.sizeList.Count > 0)
            {
                clsSw.func_ChangeConfiguration(swModel, compInfo.configration);
                EquationMgr swEqMgr = swModel.GetEquationMgr();
                foreach (ComponentTree.ComponentTree.SizeInfo sizeInfo in compInfo.sizeList)
                {
                    Dimension swDim = (Dimension)swModel.Parameter(sizeInfo.sizeName);
                    if (swDim != null)
                    {
                        swDim.SetValue3(sizeInfo.dimVal, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, null);
                        continue;
                    }
                    for (int i = 0; i < swEqMgr.GetCount(); i++)
                    {
                        if (swEqMgr.get_Equation(i).StartsWith("\"" + sizeInfo.sizeName + "\""))
                        {
                            swEqMgr.set_Equation(i, "\"" + sizeInfo.sizeName + "\" = " + sizeInfo.dimVal);
                        }
                    }
                }
            }

            // 子の構成部品(ツリーで次の行が深いあいだ)
            int next = idx + 1;
            Feature swFeat = swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY ? swModel.FirstFeature() : null;
            while (swFeat != null && next < compTree.Count && compTree[next].level > compInfo.level)
            {
                if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                {
                    Component2 swComp = swFeat.GetSpecificFeature2();
                    ComponentTree.ComponentTree.CompInfo childInfo = compTree[next];
                    next = func_ApplyCompInfo(compTree, next, swComp.GetModelDoc2());
                    swComp.SetSuppression2((int)(childInfo.statusInfo.isSuppres ? swComponentSuppressionState_e.swComponentSuppressed : swComponentSuppressionState_e.swComponentResolved));
                    swComp.Visible = (int)(childInfo.statusInfo.isHidden ? swComponentVisibilityState_e.swComponentHidden : swComponentVisibilityState_e.swComponentVisible);
                }
                swFeat = swFeat.GetNextFeature();
            }
            return next;
        }
        #endregion
    }
}
