/*
 * Checks that a folder path is on a ready, fixed local drive and is not a UNC path. It then uses
 * the Document Manager to gather, recursively, the files that assemblies reference or are used by,
 * keeping only those under a chosen folder; it can also list every subfolder of a folder. The
 * static swDocMgr and swSearchOpt are shared by all instances and must be set by IniDocMgr before
 * GetRefFiles runs. GetRefFiles passes two caller-owned lists through its recursion: sDocFileList
 * of documents already opened, and swFiles of results.
 */
using System;
using System.Collections;
using System.IO;

using SolidWorks.Interop.swdocumentmgr;

using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    class CommonProcess
    {
        public  static SwDMClassFactory  swClassFact;
        /// <summary>
        /// Static, so one manager serves every instance; each IniDocMgr call replaces it.
        /// </summary>
        public static SwDMApplication swDocMgr;
        public  static SwDMSearchOption swSearchOpt;

        /// <summary>
        /// ドライブのチェック
        /// </summary>
        public bool chkDrive(string FolderPath) 
        {
            // The drive is the text up to the first colon, so the check applies to the path's own
            // drive letter.
            DriveInfo swDriveInfo = new DriveInfo(getDriveName(FolderPath));
            if (swDriveInfo.IsReady) 
            {
                // Any drive type other than Fixed is rejected with a warning.
                if (swDriveInfo.DriveType == DriveType.Fixed) 
                {
                    return true;
                }
                else
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_003);
                    return false;
                }
            }
            else
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_004);
                return false;
            }
        }


        /// <summary>
        /// ドライブ名の取得
        /// </summary>
        private string getDriveName(string PathName) 
        {
            string CheckName = "";

            // Grows the prefix one character at a time and stops at the first colon, so
            // "C:\Data\a" yields "C:"; a path with no colon yields an empty string.
            for(int i = 0; i < PathName.Length; i++)
            {
                CheckName = PathName.Substring(0, i + 1);

                if (CheckName.Substring(CheckName.Length - 1) == ":")
                {
                    return CheckName;
                }
            }

            CheckName = "";

            return CheckName;
        }


        /// <summary>
        /// ネットワーク上のパスのチェック
        /// </summary>
        public bool chkNetWorkPath(string PathName) 
        {
            // A path starting with two backslashes, as in "\\server\share", counts as a network
            // path.
            if (PathName.Substring(0, 2) == @"\\") 
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_005);
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// ドキュメントマネージャの初期化
        /// </summary>
        public void IniDocMgr()
        {
            swClassFact = null;
            swDocMgr = null;

            swClassFact = new SwDMClassFactoryClass();
            swDocMgr = DmUtility.GetDocumentManagerApplication(Properties.Resources.DLL_NAME);

            swSearchOpt = swDocMgr.GetSearchOptionObject();
        }


        /// <summary>
        /// 参照先の取得
        /// </summary>
        public ArrayList GetRefFiles(ref ArrayList swFiles, string sDocFileName, ref ArrayList sDocFileList, string FilePath)
        {
            //処理済みのドキュメントかチェック
            if (sDocFileList.Count != 0)
            {
                // chkSamePath returns false when the name is already listed, so an
                // already-processed document ends here; this stops cycles between documents that
                // point at each other.
                if (!chkSamePath(sDocFileList, sDocFileName))
                {
                    return swFiles;
                }
            }

            // Marked as visited before opening, so any path leading back to this document during
            // the recursion below returns at once.
            sDocFileList.Add(sDocFileName);

            //ドキュメントオブジェクトの取得
            SwDMDocument swDMDocument = DmUtility.GetSwDmDocument(Properties.Resources.DLL_NAME, swDocMgr, sDocFileName, SwDmDocumentType.swDmDocumentAssembly, true);

            //参照を取得
            if (swDMDocument != null)
            {
                //参照ファイルと兄弟ドキュメントの取得
                object[] obRefFile = (object[])swDMDocument.GetAllExternalReferences(swSearchOpt);
                // Where-used results are merged with the external references, so the walk spreads
                // both to referenced files and to documents that use this one.
                object[] obSisterFile = (object[])swDMDocument.WhereUsed(swSearchOpt);

                ArrayList swSublist = new ArrayList();

                //取得した参照ファイルと兄弟ドキュメントのArrayListへ格納
                if (obRefFile != null && obSisterFile != null)
                {
                    swSublist.AddRange(obRefFile);
                    swSublist.AddRange(obSisterFile);
                }
                //取得した参照ファイルのみArrayListへ格納
                else if (obRefFile != null && obSisterFile == null)
                {
                    swSublist.AddRange(obRefFile);
                }
                //取得した兄弟ドキュメントのみArrayListへ格納
                else if (obRefFile == null && obSisterFile != null)
                {
                    swSublist.AddRange(obSisterFile);
                }
                else
                {
                    swSublist = null;
                }

                if (swSublist != null)
                {
                    // The cast expects every returned entry to be a string.
                    string[] sRefFileList = (string[])swSublist.ToArray(typeof(string));

                    for (int i = 0; i < sRefFileList.Length; i++)
                    {
                        // A path is kept only if swFiles does not hold it yet (case ignored) and
                        // it lies under FilePath.
                        if (chkSamePath(swFiles, sRefFileList[i])
                        && chkFolderPath(sRefFileList[i], FilePath))
                        {
                            swFiles.Add(sRefFileList[i]);
                        }
                    }
                }

                // Closed before recursing, so this document is not held open while its children
                // are processed.
                swDMDocument.CloseDoc();

                //配下のアセンブリの参照まで取得する
                if (swSublist != null)
                {
                    // Every collected path is walked, including those outside FilePath that were
                    // not added to swFiles, so references reached through them are still found.
                    for (int i = 0; i < swSublist.Count; i++)
                    {
                        GetRefFiles(ref swFiles, swSublist[i].ToString(), ref sDocFileList, FilePath);
                    }
                }
            }

            return swFiles;
        }


        /// <summary>
        /// 作成したファイルパスリスト内に作成したファイルパスが存在するかチェック
        /// </summary>
        private bool chkSamePath(ArrayList Files, string swRefFile)
        {
            // An empty list has nothing to clash with, so any name counts as new.
            if (Files.Count == 0) 
            {
                return true;
            }

            foreach (string filePath in Files)
            {
                if (String.Compare(filePath, swRefFile, true) == 0)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 指定したフォルダの配下であるかチェック
        /// </summary>
        private bool chkFolderPath(string swRefFile, string FilePath) 
        {
            // With FilePath "C:\Work" (length 7), "C:\Work\a.sldasm" passes because character 7 is
            // a backslash, while "C:\Workshop\a.sldasm" fails because character 7 is 's'.
            int iLen = FilePath.Length;

            //作成したファイルパスの文字数が指定したフォルダパスより少ない場合はfalseを返す
            if (swRefFile.Length < iLen) 
            {
                return false;
            }

            // Prefix match ignoring case; the next character must be a separator unless FilePath
            // already ends with one.
            if (String.Compare(swRefFile.Substring(0, iLen),FilePath, true) == 0
            && (iLen == 0 || swRefFile.Length == iLen
                || FilePath[iLen - 1] == '\\' || FilePath[iLen - 1] == '/'
                || swRefFile[iLen] == '\\' || swRefFile[iLen] == '/'))
            {
                return true;
            }
            
            return false;
        }


        /// <summary>
        /// サブフォルダの取得
        /// </summary>
        public void GetSubfolders(string folderName, ref System.Collections.ArrayList subFolders)
        {
            // Depth-first: each folder is added before its own subfolders, so parents always
            // precede their descendants.
            foreach (string subFolderName in System.IO.Directory.GetDirectories(folderName))
            {
                subFolders.Add(subFolderName);
                GetSubfolders(subFolderName, ref subFolders);
            }
        }
    }
}
