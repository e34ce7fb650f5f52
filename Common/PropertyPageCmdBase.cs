using System.Collections.Generic;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// プロパティページを開くコマンド(タイトル、ハンドラ、フォームは各機能が作る)
    /// </summary>
    public abstract class PropertyPageCmdBase
    {
        /// <summary>ページの UI インスタンスのキー(メニュー項目)</summary>
        protected AppFolder.enmMenuItems UiInstanceKey { get; set; }

        protected abstract string GetTitle();
        protected abstract PropertyPageHandlerBase CreateHandler();
        protected abstract void CreateForms(ref List<PropertyPageForm> lstForms);

        /// <summary>
        /// 起動中の SOLIDWORKS にページを作り、フォームを載せて表示する
        /// </summary>
        public void Show()
        {
            SldWorks swApp = (SldWorks)Marshal.GetActiveObject("SldWorks.Application");

            PropertyPageHandlerBase handler = CreateHandler();
            List<PropertyPageForm> lstForms = new List<PropertyPageForm>();
            CreateForms(ref lstForms);
            handler.Forms = lstForms;

            int errors = 0;
            PropertyManagerPage2 page = (PropertyManagerPage2)swApp.CreatePropertyManagerPage(GetTitle(), 0, handler, ref errors);
            foreach (PropertyPageForm form in lstForms)
            {
                PropertyManagerPageWindowFromHandle ctrl = (PropertyManagerPageWindowFromHandle)page.AddControl2(form.ResourceId,
                    (short)swPropertyManagerPageControlType_e.swControlType_WindowFromHandle, "", 0, 0, "");
                ctrl.SetWindowHandlex64(form.Handle.ToInt64());
                form.PropertyPage = page;
            }
            page.Show2(0);
        }
    }
}
