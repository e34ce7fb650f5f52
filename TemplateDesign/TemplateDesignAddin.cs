using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition;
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

        #region ISwAddin 実装
        public bool ConnectToSW(object ThisSW, int cookie)
        {
            swApp = (SldWorks)ThisSW;
            swApp.SetAddinCallbackInfo(0, this, cookie);

            // iniファイル読込
            clsIniInfo = new Cls_IniInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), INI_FILE_NAME));

            // メニュー登録(プロパティ定義作成は図面も、寸法定義作成は部品・アセンブリ、プロパティ定義削除はドキュメントなしでも)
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
        #endregion
    }
}
