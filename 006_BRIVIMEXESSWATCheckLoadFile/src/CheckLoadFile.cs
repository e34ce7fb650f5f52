/*
 * Lets the user pick a SolidWorks assembly file, warns if an already open document has the same
 * file name but a different path than a file the assembly references, and then opens the assembly.
 * CheckLoadFile.Run drives the sequence, and CommonProcess does each step. The calls must run in
 * this order: OpenFileDialogAssembly stores the chosen path, IsOpenedSamePartsFile reads that path
 * to build a name-to-path table, and OpenAssenmblyFile opens the same path. The Document Manager
 * objects are static, so they are shared by every CommonProcess and reset each time one is
 * constructed.
 */
using System.Collections;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.CheckLoadFile
{

    /// <summary>
    /// ｱｾﾝﾌﾞﾘ図読込ﾁｪｯｸﾏｸﾛ
    /// </summary>
    public class CheckLoadFile
    {
        /// <summary>
        /// Passed as the first argument to every message helper call and to the Document Manager
        /// utility calls.
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;

        private SolidWorks.Interop.sldworks.SldWorks swApp;
        private CommonProcess cProc;

        public CheckLoadFile(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;
            // The CommonProcess keeps its own reference to the same SolidWorks session.
            cProc = new CommonProcess(swApp);
        }

        public bool Run()
        {
            //ｱｾﾝﾌﾞﾘ図ﾌｧｲﾙを選択する。
            if (!cProc.OpenFileDialogAssembly())
            {
                // Run returns true on every path, so the caller cannot tell a cancelled selection
                // from a completed open.
                return true;
            }

            //ｱｾﾝﾌﾞﾘ中ｺﾝﾎﾟｰﾈﾝﾄで開かれているﾌｧｲﾙがあった。
            if (cProc.IsOpenedSamePartsFile())
            {       
                // OK goes on to open the assembly despite the name clash, and Cancel stops before
                // anything is opened.
                if (Common.Message.ShowOKCancelMessage(DLL_NAME, Properties.Resources.MSG_001) == DialogResult.Cancel)
                {
                    //ｷｬﾝｾﾙ処理
                    return true;
                }
            }
            //ｱｾﾝﾌﾞﾘ図ﾌｧｲﾙを開く。
            cProc.OpenAssenmblyFile();

            return true;
        }
    }

    /// <summary>
    /// 共通処理ｸﾗｽ
    /// </summary>
    class CommonProcess
    {
        #region 定数定義
        /// <summary>
        /// ｱｾﾝﾌﾞﾘ図拡張子
        /// </summary>
        private const string ASSM_EXT = "*.SLDASM";
        #endregion 定数定義

        /// <summary>
        /// ﾄﾞｷｭﾒﾝﾄ管理API (参照のみ可能)ｸﾗｽﾌｧｸﾄﾘｰ
        /// </summary>
        private static SolidWorks.Interop.swdocumentmgr.SwDMClassFactory swClassFact;
        /// <summary>
        /// ﾄﾞｷｭﾒﾝﾄ管理API (参照のみ可能)ｱﾌﾟﾘｹｰｼｮﾝ
        /// </summary>
        private static SolidWorks.Interop.swdocumentmgr.SwDMApplication swDocMgr;
        /// <summary>
        /// ﾄﾞｷｭﾒﾝﾄ管理API (参照のみ可能)ｻｰﾁｵﾌﾟｼｮﾝ
        /// </summary>
        private static SolidWorks.Interop.swdocumentmgr.SwDMSearchOption swSearchOpt;
        /// <summary>
        /// ｿﾘｯﾄﾞﾜｰｸｽｱｾﾝﾌﾞﾘｲﾝｽﾀﾝｽ
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;

        /// <summary>
        /// ｱｾﾝﾌﾞﾘ図ﾌｧｲﾙ名称
        /// </summary>
        private string ASSM_KIND = Properties.Resources.ASSM_KIND;               //ｱｾﾝﾌﾞﾘ図ﾌｧｲﾙ名称
        
        /// <summary>
        /// 選択したｱｾﾝﾌﾞﾘﾌｧｲﾙパス
        /// </summary>
        private string openAssemblyFileName;
        /// <summary>
        /// 読み込んでいるパスの一覧
        /// </summary>
        private Hashtable readAsemBomFileList = new Hashtable();


        /// <summary>
        /// 初期化処理
        /// </summary>
        public CommonProcess(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;

            // These static fields are reassigned on every construction, so the newest instance's
            // objects replace those of any earlier instance.
            swClassFact = new SolidWorks.Interop.swdocumentmgr.SwDMClassFactoryClass();
            swDocMgr = Common.DmUtility.GetDocumentManagerApplication(Properties.Resources.DLL_NAME);
            // The search option object is passed to GetAllExternalReferences when collecting
            // referenced files.
            swSearchOpt = ((SolidWorks.Interop.swdocumentmgr.ISwDMApplication)swDocMgr).GetSearchOptionObject(); 
        }        

        /// <summary>
        /// ｱｾﾝﾌﾞﾘ図を選択する。
        /// (Desktopから単一ファイルで検索開始する。)
        /// </summary>
        public bool OpenFileDialogAssembly()
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            //複数指定は認めない
            dialog.Multiselect = false;                            
            //対象ファイル(SLDASM)
            dialog.Filter = ASSM_KIND + "(*.SLDASM)|*.SLDASM";      
            //BOXの表示位置
            dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

            //ファイル選択BOXの表示
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Removing "*" from ASSM_EXT gives ".SLDASM", which is compared with the
                // upper-cased extension. For example, "Top.sldasm" passes, but "Top.sldprt" shows
                // an error.
                if (!ASSM_EXT.Replace("*", "").Equals(System.IO.Path.GetExtension(dialog.FileName).ToUpper()))
                {
                    Common.Message.ShowErrorMessage(CheckLoadFile.DLL_NAME, Properties.Resources.MSG_002);
                }
                else
                {
                    //選択したｱｾﾝﾌﾞﾘｽﾌｧｲﾙﾊﾟｽ
                    this.openAssemblyFileName = dialog.FileName;
                    return true;
                }
            }
            // Reached when the dialog is cancelled or the extension is wrong. The stored path is
            // left unchanged in either case.
            return false;
        }

        /// <summary>
        /// ﾌｧｲﾙ名が同じで、ﾊﾟｽが異なるｱｾﾝﾌﾞﾘﾌｧｲﾙが開かれているかをﾁｪｯｸする。
        /// </summary>
        public bool IsOpenedSamePartsFile()
        {
            //一度読み込んだﾊﾟｽ一覧を空にする。
            readAsemBomFileList.Clear();
            //読み込むｱｾﾝﾌﾞﾘﾌｧｲﾙのﾊﾟｽ一覧収集する
            CollectreadAsemFileBom(this.openAssemblyFileName);

            //収集したﾊﾟｽで比較対象とｱｾﾝﾌﾞﾘﾌｧｲﾙ名のみ一致でﾊﾟｽが異なる場合、TRUEを返す。
            return this.CheckOpenDifferPathSameAssembly();
        }

        /// <summary>
        /// 読み込み対象ｱｾﾝﾌﾞﾘのﾊﾟｽ一覧取得する。
        /// </summary>
        private void CollectreadAsemFileBom(string assemblyFileName)
        {
            SolidWorks.Interop.swdocumentmgr.SwDMDocument swDocument;
            //選択したｱｾﾝﾌﾞﾘﾌｧｲﾙのｻﾌﾞｱｾﾝﾌﾞﾘを参照可能にする(BOMやﾌｧｲﾙ情報が取れるようになる）
            //ｻﾌﾞｱｾﾝブリも処理する。
            swDocument = Common.DmUtility.GetSwDmDocument(Properties.Resources.DLL_NAME, swDocMgr, assemblyFileName, SolidWorks.Interop.swdocumentmgr.SwDmDocumentType.swDmDocumentAssembly, true);
            // If the document cannot be obtained, this assembly adds nothing to the list.
            if (swDocument != null)
            {
                Hashtable readFilesTable = new Hashtable();
                //選択したｱｾﾝﾌﾞﾘﾌｧｲﾙから参照しているすべてのﾌｧｲﾙを取得する。
                string[] refPathNames = (string[])((SolidWorks.Interop.swdocumentmgr.ISwDMDocument)swDocument).GetAllExternalReferences(swSearchOpt);
                if (refPathNames != null)
                {
                    foreach (string refPathName in refPathNames)
                    {
                        // An assembly reference is expanded recursively before it is recorded, so
                        // its children reach readAsemBomFileList before the parent's own
                        // references.
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(refPathName);
                        //拡張子がｱｾﾝﾌﾞﾘ図の場合
                        if (fileInfo.Extension.ToUpper().Equals(CommonProcess.ASSM_EXT.Replace("*", "")))
                        {
                            //参照しているｱｾﾝﾌﾞﾘﾌｧｲﾙを取得する。
                            CollectreadAsemFileBom(refPathName);
                        }
                        //読み込むｱｾﾝﾌﾞﾘのﾊﾟｽを保持(ﾌｧｲﾙ名：ﾊﾟｽ)
                        if (!readFilesTable.Contains(fileInfo.Name))
                        {
                            // The table is keyed by file name only, so a later reference with the
                            // same name but another path is dropped.
                            readFilesTable.Add(fileInfo.Name, fileInfo.FullName);
                        }
                    }
                    //参照したﾌｧｲﾙで重複を除去して、ﾊﾟｽ一覧に追加する。
                    if (readFilesTable.Count > 0)
                    {
                        foreach (DictionaryEntry read in readFilesTable)
                        {
                            //追加していない場合
                            if (!readAsemBomFileList.Contains(read.Key))
                            {
                                // The first path recorded for a name wins. If a sub-assembly
                                // references C:\A\bolt.sldprt and the parent references
                                // D:\B\bolt.sldprt, the entry for bolt.sldprt keeps C:\A.
                                readAsemBomFileList.Add(read.Key, read.Value);
                            }
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// 開いているﾌｧｲﾙのﾊﾟｽを収集した名称が同じだが、ﾊﾟｽが異なるｱｾﾝﾌﾞﾘﾌｧｲﾙが開かれているかをﾁｪｯｸする。
        /// </summary>
        private bool CheckOpenDifferPathSameAssembly()
        {
            // Walks every document open in the session, using GetFirstDocument and then GetNext.
            SolidWorks.Interop.sldworks.ModelDoc2 swModelDoc = ((SolidWorks.Interop.sldworks.ModelDoc2)(((SolidWorks.Interop.sldworks.ISldWorks)(swApp)).GetFirstDocument()));
            while(swModelDoc != null)
            {
                // A document that has never been saved returns an empty path and is skipped below.
                string fileFullName = ((SolidWorks.Interop.sldworks.IModelDoc2)swModelDoc).GetPathName();
                //SLDﾌｧｲﾙが存在する場合
                if (!string.IsNullOrEmpty(fileFullName))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileFullName);
                    //ﾌｧｲﾙ名が一致し、ﾌｧｲﾙのﾌﾙﾊﾟｽが一致しない場合はTRUE
                    if (readAsemBomFileList.ContainsKey(fileInfo.Name) && fileInfo.FullName != readAsemBomFileList[fileInfo.Name].ToString())
                    {
                        return true;
                    }
                }
                swModelDoc = (SolidWorks.Interop.sldworks.ModelDoc2)((SolidWorks.Interop.sldworks.IModelDoc2)(swModelDoc)).GetNext();
            }
            return false;
        }

        /// <summary>
        /// 選択したｱｾﾝﾌﾞﾘ図ﾌｧｲﾙを開く
        /// </summary>
        public bool OpenAssenmblyFile()
        {
            // OpenDoc6 fills these flags through its ref parameters. Any nonzero value means an
            // error or a warning occurred.
            int openErrFlag = 0;
			int openWarnFlag = 0;

            //選択したｱｾﾝﾌﾞﾘを開く
            SolidWorks.Interop.sldworks.ModelDoc2 swModelDoc = ((SolidWorks.Interop.sldworks.ModelDoc2)(((SolidWorks.Interop.sldworks.ISldWorks)(this.swApp)).OpenDoc6(this.openAssemblyFileName, (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocASSEMBLY, (int)SolidWorks.Interop.swconst.swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref openErrFlag, ref openWarnFlag)));
            //失敗の場合、FALSEを返す
            if (swModelDoc == null || openErrFlag != 0 || openWarnFlag != 0)
            {
                // A warning counts as failure here, just like a null document or an error.
                return false;
            }
            return true;
        }
    }
}
