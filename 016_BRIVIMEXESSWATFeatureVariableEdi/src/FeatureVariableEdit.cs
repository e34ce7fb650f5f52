/*
 * Guards the start of variable editing for the SolidWorks session: the active document must have
 * an active configuration, and every open document must already be saved. Only then is the
 * EditVariable dialog shown. Each failed check shows an error message and returns false.
 */
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.FeatureVariableEdit.Properties;

namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit
{
    public class FeatureVariableEdit
    {
        private SldWorks swApp;
        private static string APP_NAME = Resources.APP_NAME;

        public FeatureVariableEdit(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public bool Run()
        {
            // The active document's path is the key for the configuration lookup; with no
            // document open, editing is refused.
            ModelDoc2 activeDoc = (ModelDoc2)swApp.ActiveDoc;
            if (activeDoc == null)
            {
                Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_007);
                return false;
            }
            string path = activeDoc.GetPathName();
            // A null configuration name is handled like a missing document and shows the same
            // message.
            if (swApp.GetActiveConfigurationName(path) == null)
            {
                Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_007);
                return false;
            }

            //新規のモデルがないかチェック
            object[] arrAryModelDoc = (object[])swApp.GetDocuments();
            // All open documents are checked, not just the active one, so one unsaved document
            // anywhere blocks editing.
            foreach (ModelDoc2 modDocElement in arrAryModelDoc)
            {
                if (modDocElement.GetPathName() == "")
                {
                    Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_008);
                    return false;
                }
            }

            EditVariable ev = new EditVariable(swApp);
            // The dialog is modal, and Run returns true after it closes, whatever the user did in
            // it.
            ev.ShowDialog();

            return true;
        }

    }//クラスの終了
}//内部ネームスペースを閉じる
