/*
 * Starts the similar-copy tool from inside SolidWorks. It first checks that the active document is
 * an assembly. It then checks that no open document has unsaved changes. If either check fails it
 * shows an error and returns false. Otherwise it runs the SimilarCopyList form on the same
 * SldWorks object and returns true once that form closes.
 */
using System;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// SimilarCopy のクラスです。
    /// </summary>
    public class SimilarCopy
    {
        #region プライベート変数

        private SldWorks swApp;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="_swApp">Add-Inのアクティブオブジェクト</param>
        public SimilarCopy(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 実行します。
        /// </summary>
        /// <returns>実行結果</returns>
        public bool Run()
        {
            // Position for the enumerator, passed by ref to each Next call.
            int Index = 0;
            ModelDoc2 swModelDoc;

            //アクティブドキュメントを取得します。
            ModelDoc2 swActiveDoc = (ModelDoc2)swApp.ActiveDoc;

            // アクティブドキュメントをチェックします。
            if ((swActiveDoc == null) || (swActiveDoc.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY))
            {
                //アセンブリファイル以外の場合
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_001);
                return false;
            }

            // すべてのドキュメントが保存済みかチェックします
            EnumDocuments2 swEnumDoc = (EnumDocuments2)swApp.EnumDocuments2();

            // If SolidWorks returns no enumerator, the save check is skipped and the form still
            // opens.
            if (swEnumDoc != null)
            {
                swEnumDoc.Reset();

                // Fetches one document at a time, and a null document ends the loop.
                swEnumDoc.Next(1, out swModelDoc, ref Index);

                while ((swModelDoc != null))
                {
                    // A true save flag means unsaved changes, so the first such document stops the
                    // run before the form opens.
                    if (swModelDoc.GetSaveFlag())
                    {
                        //保存していない場合
                        Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_002);
                        return false;
                    }
                    else
                    {
                        swEnumDoc.Next(1, out swModelDoc, ref Index);
                    }
                }
                swEnumDoc = null;
            }

            //WindowsFormを立ち上げる
            Application.Run(new SimilarCopyList(swApp));
            // Reached only after the form closes, because Application.Run blocks until then.
            return true;
        }
        #endregion
    }
}
