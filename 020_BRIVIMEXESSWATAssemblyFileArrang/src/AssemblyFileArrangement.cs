/*
 * Copies a SolidWorks assembly, its dependencies and the drawings that reference them into a new
 * folder tree, re-points references to the copies, then deletes the originals.
 * AssemblyFileArrangement opens FrmMain without blocking and passes on the form's CommandFinished,
 * which the form raises when it closes, to its own subscribers. In FrmMain the user picks the top
 * assembly, a destination folder and, optionally, a parts folder. btnExe_Click checks these
 * inputs, then GetMoveFilePath walks the dependency tree recursively and fills moveFileList.
 * Matching drawings from the source folder are appended, and then every listed file is copied, its
 * references are replaced and its source is deleted, strictly in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using BRIVIMEX.ES.SWAT.AssemblyFileArrangement.Properties;

namespace BRIVIMEX.ES.SWAT.AssemblyFileArrangement
{
    /// <summary>
    /// Owns the form for one run; Dispose detaches the handler and drops the form reference but
    /// does not close the form.
    /// </summary>
    public class AssemblyFileArrangement
    {
        /// <summary>
        /// SolidWorks session handed on to the form, which uses it for every dependency query and
        /// reference replacement.
        /// </summary>
        private SldWorks swApp;
        private FrmMain frmMain;
        /// <summary>
        /// Read from resources once, when the class is initialized; every message box in FrmMain
        /// uses it as its caption.
        /// </summary>
        public static String APP_NAME = Resources.APP_NAME;

        public event CommandFinishedEventHandler CommandFinished;

        public AssemblyFileArrangement(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// メイン画面を表示する。画面を閉じるとCommandFinishedを通知する
        /// </summary>
        public void Run()
        {
            // Each call builds a new form, and frmMain keeps only the latest one, which is the one
            // Dispose later unsubscribes.
            this.frmMain = new FrmMain(swApp);
            this.frmMain.CommandFinished += rm_CommandFinished;
            // Show does not block, so Run returns at once; completion is reported only through
            // CommandFinished when the form closes.
            this.frmMain.Show();
        }

        public void Dispose()
        {
            if (this.frmMain != null)
            {
                this.frmMain.CommandFinished -= rm_CommandFinished;
                this.frmMain = null;
            }
        }

        /// <summary>
        /// Raises the form's close notification again, with this wrapper rather than the form as
        /// the sender.
        /// </summary>
        private void rm_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(EventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }
    }

    public partial class FrmMain : Form
    {
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// Session used for every dependency lookup and reference replacement in btnExe_Click and
        /// GetMoveFilePath.
        /// </summary>
        private SldWorks swApp;
        /// <summary>
        /// One entry per file, as "source|target folder|referencing file|target folder\referencing
        /// file name". The top assembly's last two fields are empty. A part reached again gets one
        /// more entry per further referencing file, with the same target and an empty last field.
        /// </summary>
        private List<string> moveFileList = new List<string>();

        public FrmMain(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
        }

        /// <summary>
        /// Fires on every close, whether from btnEnd or the window's close box, and passes the
        /// FormClosedEventArgs on as plain EventArgs.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnCommandFinished(e);
        }

        #region イベント通知

        protected void OnCommandFinished(EventArgs e)
        {
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }

        #endregion

        #region ｺﾝﾄﾛｰﾙ設定

        /// <summary>
        /// The chosen path goes into the read-only txtFolderName; btnExe becomes usable only once
        /// both this file and a destination folder are set.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                //フォルダ参照設定
                ofd.Multiselect = false; // 複数ファイルの同時選択
                ofd.FileName = "";	// 初期ﾌｧｲﾙ名
                ofd.Filter = Resources.OFD_001;
                ofd.Title = Resources.OFD_002;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Guards against an OK result that carries no file name.
                if (string.IsNullOrEmpty(ofd.FileName))
                {
                    return;
                }

                //ファイル名設定
                txtFolderName.Text = ofd.FileName;

                //ﾎﾞﾀﾝの非/活性化
                btnFolderRefer.Enabled = true;
                // btnExe stays disabled until a destination folder has also been chosen.
                if (txtMoveFolder.Text != "")
                {
                    btnExe.Enabled = true;
                }
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFolderRefer_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current destination, if one is set.
            folderBrowserDialog1.SelectedPath = txtMoveFolder.Text;
            folderBrowserDialog1.Description = Resources.MSG_007;

            //ﾌｫﾙﾀﾞが選択された時に実行
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                //選択フォルダを出力フォルダに登録
                txtMoveFolder.Text = folderBrowserDialog1.SelectedPath;

                //ﾎﾞﾀﾝの非/活性化
                if (txtFolderName.Text != "")
                {
                    // Enabled only if an assembly has already been selected.
                    btnExe.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Chooses the parts folder used in separate-folder mode; this button is enabled only while
        /// rdoMoveFolder is checked.
        /// </summary>
        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog2.SelectedPath = txtPartsFolder.Text;
            folderBrowserDialog2.Description = Resources.MSG_007;

            //ﾌｫﾙﾀﾞが選択された時に実行
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                //選択フォルダを出力フォルダに登録
                txtPartsFolder.Text = folderBrowserDialog2.SelectedPath;
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Starts from the reset state: empty paths, same-place mode, and only the select and
            // end buttons enabled.
            SetDisp();
        }

        #endregion

        #region 画面設定

        /// <summary>
        /// フォーム(メイン)表示処理
        /// </summary>
        private void SetDisp()
        {
            //ファイル名設定
            txtFolderName.Text = "";
            txtMoveFolder.Text = "";
            txtPartsFolder.Text = "";
            txtPartsFolder.Enabled = false;
            rdoMoveFolder.Checked = false;
            rdoMoveUsePlace.Checked = true;

            //ﾎﾞﾀﾝの非/活性化
            this.btnSelect.Enabled = true;
            this.btnFolderRefer.Enabled = false;
            this.btnMoveFolder.Enabled = false;
            this.btnExe.Enabled = false;
            this.btnEnd.Enabled = true;
        }
        
        #endregion

        #region ラジオボタンチェンジ

        /// <summary>
        /// Only this radio button is wired, but both sit in groupBox1, so checking rdoMoveFolder
        /// unchecks this one and still lands here in the else branch.
        /// </summary>
        private void rdoMoveUsePlace_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMoveUsePlace.Checked)
            {
                // Leaving separate-folder mode clears the parts folder, so it has to be chosen
                // again after switching back.
                this.txtPartsFolder.Text = "";
                this.txtPartsFolder.Enabled = false;
                this.btnMoveFolder.Enabled = false;
            }
            else
            {
                this.txtPartsFolder.Enabled = true;
                this.btnMoveFolder.Enabled = true;
            }
        }

        #endregion

        #region 処理実行

        private void btnExe_Click(object sender, EventArgs e)
        {

            // Each failed check shows a warning and returns before moveFileList or any file is
            // touched.
            if (!System.IO.File.Exists(txtFolderName.Text))
            {
                Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_008);
                return;
            }

            if (!System.IO.Directory.Exists(txtMoveFolder.Text))
            {
                Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_006);
                return;
            }

            if (rdoMoveFolder.Checked && !System.IO.Directory.Exists(txtPartsFolder.Text))
            {
                Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_006);
                return;
            }

            // Cuts at the last backslash, so "C:\src\Top.SLDASM" gives the source folder "C:\src".
            int liPos = txtFolderName.Text.LastIndexOf("\\");
            string lsFilePass = txtFolderName.Text.Substring(0, liPos);

            // Plain string comparison, so a difference in letter case or a trailing backslash is
            // not treated as the same folder.
            if (txtMoveFolder.Text == lsFilePass)
            {
                Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_002);
                return;
            }

            int iCnt = txtFolderName.Text.Length;
            // Compares the last six characters without regard to case, so "top.sldasm" passes.
            if (txtFolderName.Text.Substring(iCnt - 6).ToUpper() != "SLDASM")
            {
                Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_003);
                return;
            }

            if (rdoMoveFolder.Checked)
            {
                if (txtPartsFolder.Text.Trim() == "")
                {
                    Message.ShowWarningMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_004);
                    return;
                }
            }

            // Cleared so that entries from a previous run are not processed again.
            this.moveFileList.Clear();

            // Seeds the list with the top assembly and every dependency reached from it; this has
            // to run before the drawing scan, which matches against these entries.
            this.GetMoveFilePath(txtFolderName.Text, txtMoveFolder.Text, true, "");

            // Searches the source folder and all its subfolders, so unrelated drawings are found
            // too; only those that match an entry are added.
            string[] lsFilePathAll = System.IO.Directory.GetFiles(lsFilePass,
                                                                @"*.SLDDRW",
                                                                System.IO.SearchOption.AllDirectories);

            for (int li = 0; li < lsFilePathAll.Length; li++)
            {
                int dependenciesCount = swApp.GetDocumentDependenciesCount(lsFilePathAll[li], 1, 0);
                object[] vContents = (System.Object[])swApp.GetDocumentDependencies2(lsFilePathAll[li], false, true, false);
                if (dependenciesCount != 0)
                {
                    for (int li2 = 0; li2 < moveFileList.Count; li2++)
                    {
                        string[] lsSet2 = moveFileList[li2].Split('|');
                        // Only index 1, read as the drawing's first referenced path, is matched,
                        // and the first matching entry wins; for example, a drawing of
                        // C:\src\P.SLDPRT whose part targets D:\out\Sub yields
                        // "C:\src\P.SLDDRW|D:\out\Sub|C:\src\P.SLDPRT|D:\out\Sub\P.SLDPRT".
                        if (lsSet2[0] == (string)vContents[1])
                        {
                            string[] lsGetPath = (lsSet2[0]).Split('\\');
                            moveFileList.Add(lsFilePathAll[li] + "|" +
                                             lsSet2[1] + "|" +
                                             (string)vContents[1] + "|" +
                                             lsSet2[1] + "\\" + lsGetPath[lsGetPath.Length - 1]);
                            break;
                        }
                    }
                }
            }

            // Every target folder is created before any copy, because File.Copy needs the
            // destination directory to exist.
            for (int li = 0; li < moveFileList.Count; li++)
            {
                string[] lsSet = moveFileList[li].Split('|');
                if (!System.IO.Directory.Exists(lsSet[1]))
                {
                    System.IO.Directory.CreateDirectory(lsSet[1]);
                }
            }

            // All copies have to exist before the reference pass, because
            // ReplaceReferencedDocument edits the copied referencing documents.
            for (int li = 0; li < moveFileList.Count; li++)
            {
                string[] lsSet = moveFileList[li].Split('|');
                string lsFrPath = lsSet[0];
                string[] lsGetPath = (lsSet[0]).Split('\\');
                string lsToPath = lsSet[1] + "\\" + lsGetPath[lsGetPath.Length - 1];

                // Overwrites existing files, so a file listed more than once is simply copied to
                // the same target again.
                System.IO.File.Copy(lsFrPath, lsToPath, true);
            }

            for (int li = 0; li < moveFileList.Count; li++)
            {
                string[] lsSet = moveFileList[li].Split('|');

                string[] lsGetPath1 = (lsSet[0]).Split('\\');
                string lsFileName = lsGetPath1[lsGetPath1.Length - 1];

                // Files that the top assembly finds beside it in the destination top folder keep
                // their references untouched.
                if (lsSet[1] != txtMoveFolder.Text || (lsSet[2] != txtFolderName.Text && lsSet[2] != ""))
                {
                    // Field 2 is the referencing file; its name is looked up among the entry
                    // sources to find the folder its copy went to.
                    string[] lsGetPath2 = (lsSet[2]).Split('\\');
                    string lsOldFileName = lsGetPath2[lsGetPath2.Length - 1];

                    string lsPath = "";
                    // The first entry with that file name wins, so two sources with the same name
                    // in different folders both resolve to the first one listed.
                    for (int li2 = 0; li2 < moveFileList.Count; li2++)
                    {
                        string[] lsSet2 = moveFileList[li2].Split('|');
                        string[] lsGetPath3 = (lsSet2[0]).Split('\\');
                        if (lsGetPath3[lsGetPath3.Length - 1] == lsOldFileName)
                        {
                            lsPath = lsSet2[1];
                            break;
                        }
                    }
                    // The arguments are the referencing document at its new location, the old
                    // reference beside it (where the copy finds the file), and the new reference in
                    // its own folder.
                    swApp.ReplaceReferencedDocument(lsPath + "\\" + lsOldFileName,
                                                    lsPath + "\\" + lsFileName,
                                                    lsSet[1] + "\\" + lsFileName);
                }
            }

            // Runs only after every copy and reference change, and removes the original top
            // assembly too; repeated entries do no harm because File.Delete does not throw for a
            // missing file.
            for (int li = 0; li < moveFileList.Count; li++)
            {
                System.IO.File.Delete(moveFileList[li].Split('|')[0]);
            }

            //終了表示
            Message.ShowOKMessage(AssemblyFileArrangement.APP_NAME, Resources.MSG_005);
        }

        /// <summary>
        /// Appends entries for moveFileName and, through recursion, its dependencies; moveFilePath
        /// is the parent's target folder, fFlg marks the top assembly, and oldFileName is the
        /// referencing file.
        /// </summary>
        private void GetMoveFilePath(string moveFileName, string moveFilePath, bool fFlg, string oldFileName)
        {
            int iCnt = 0;
            object[] vContents = null;
            // Parts skip the dependency query, so iCnt stays 0 and they take the leaf branch.
            if (SwUtility.GetDocumentType(moveFileName) != swDocumentTypes_e.swDocPART)
            {
                vContents = (System.Object[])swApp.GetDocumentDependencies2(moveFileName, false, true, false);
                iCnt = swApp.GetDocumentDependenciesCount(moveFileName, 1, 0);
            }

            // Files with no dependencies are leaves. A file reached twice is copied to a single
            // target, and only in separate-folder mode is that target replaced by the parts
            // folder. Each further referencing file gets an entry with that target, to be
            // re-pointed too.
            if (iCnt == 0)
            {
                bool fBreak = false;
                for (int li = 0; li < this.moveFileList.Count; li++)
                {
                    string[] lsSet = this.moveFileList[li].Split('|');
                    if (moveFileName == lsSet[0])
                    {
                        if (this.rdoMoveFolder.Checked)
                        {
                            this.moveFileList[li] = lsSet[0] + "|" + this.txtPartsFolder.Text + "|" + lsSet[2] + "|" + lsSet[3];
                        }
                        // The target is read back after the possible rewrite, so the new entry
                        // shares the updated folder; its last field is left empty.
                        this.moveFileList.Add(moveFileName + "|" + this.moveFileList[li].Split('|')[1] + "|" + oldFileName + "|");
                        fBreak = true;
                        break;
                    }
                }
                if (!fBreak)
                {
                    string[] lsFileName = (oldFileName).Split('\\');
                    // For example, part C:\src\P.SLDPRT under Sub.SLDASM with target D:\out\Sub
                    // becomes
                    // "C:\src\P.SLDPRT|D:\out\Sub|C:\src\Sub.SLDASM|D:\out\Sub\Sub.SLDASM".
                    this.moveFileList.Add(moveFileName + "|" +
                                        moveFilePath + "|" +
                                        oldFileName + "|" +
                                        moveFilePath + "\\" + lsFileName[lsFileName.Length - 1]);
                }

            }
            else
            {
                if (fFlg)
                {
                    // The top entry keeps the destination folder itself and leaves its referencing
                    // fields empty.
                    this.moveFileList.Add(moveFileName + "|" +
                                        moveFilePath + "||");
                }
                else
                {
                    // Each subassembly gets its own subfolder named after the file minus its last
                    // seven characters, so "Sub.SLDASM" under D:\out gives D:\out\Sub; unlike
                    // leaves, subassemblies are not checked against earlier entries.
                    string[] lsAsmFileName = (moveFileName).Split('\\');
                    int fLen = lsAsmFileName[lsAsmFileName.Length - 1].Length;
                    string lsNewFolder = lsAsmFileName[lsAsmFileName.Length - 1].Substring(0, fLen - 7);
                    string[] lsFileName = (oldFileName).Split('\\');

                    // The extended path is passed down, so this subassembly's children land inside
                    // its folder.
                    moveFilePath = moveFilePath + "\\" + lsNewFolder;

                    this.moveFileList.Add(moveFileName + "|" +
                                          moveFilePath + "|" +
                                          oldFileName + "|" +
                                          moveFilePath + "\\" + lsFileName[lsFileName.Length - 1]);
                }
                // Visits the odd indices 1, 3 and so on below iCnt, reading each one as a
                // dependency path.
                for (int li = 1; li < iCnt; li += 2)
                {
                    if (vContents.Length >= li)
                    {
                        // Skips the top assembly, so a reference back to it is not recursed into
                        // again.
                        if (txtFolderName.Text != (string)vContents[li])
                        {
                            GetMoveFilePath((string)vContents[li], moveFilePath, false, moveFileName);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
