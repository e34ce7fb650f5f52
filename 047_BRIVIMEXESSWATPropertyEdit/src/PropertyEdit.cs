using System.Collections.Generic;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PropertyEdit.Properties;

namespace BRIVIMEX.ES.SWAT.PropertyEdit
{
    /// <summary>
    /// プロパティ編集
    /// アクティブなドキュメント(開いていなければ選択したファイル)のユーザー定義プロパティを、
    /// ファイルと構成ごとに一覧で編集する。公開メソッドはRun()のみ
    /// </summary>
    public class PropertyEdit
    {
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PropertyEdit(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 編集画面を表示する(閉じるまで戻らない)。ドキュメントが開いていなければファイルを選択させて開き、終わると閉じる
        /// </summary>
        public void Run()
        {
            List<ModelDoc2> docs = new List<ModelDoc2>();
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            bool opened = swModel == null;
            if (opened)
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = Resources.FILE_FILTER;
                    ofd.Multiselect = true;
                    if (ofd.ShowDialog() != DialogResult.OK) return;
                    foreach (string file in ofd.FileNames)
                    {
                        int err = 0;
                        int warn = 0;
                        swModel = swApp.OpenDoc6(file, (int)SwUtility.GetDocumentType(file), (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref err, ref warn);
                        if (swModel != null) docs.Add(swModel);
                    }
                }
            }
            else
            {
                docs.Add(swModel);
            }

            using (FrmPropertyEdit frmMain = new FrmPropertyEdit(docs))
            {
                frmMain.ShowDialog();
            }

            // 開いたファイルを閉じる
            if (opened)
            {
                foreach (ModelDoc2 doc in docs) swApp.CloseDoc(doc.GetTitle());
            }
        }
    }
}
