/*
 * Lists the files referenced by the assembly open in SOLIDWORKS, lets the user give them new names
 * (typed, or by adding a prefix or suffix), checks the names for clashes, then renames the files
 * on disk and rewrites the references to them. The grid is bound to dsRF.TRFList, and each row's
 * ClmInfo holds the INF_* flags that drive colours and editability. Run works in this order:
 * select the renamed rows, CheckOverlap, CheckNowRef, GetChgAsms, CheckAndCloseSW, BackupAsmAll,
 * RenameAsmAll, RenameParts, then QuickReSave for virtual components. If a rename step fails, the
 * assemblies are copied back from their backups. bkup_apendix, errMsgLast and errMsgRecv are
 * shared state that btnRun_Click resets at the start of each run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Point = System.Drawing.Point;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    public partial class FrmFiles : Form
    {
        /// <summary>
        /// Application object passed to the constructor; used for dependency queries, reference
        /// replacement and closing documents.
        /// </summary>
        SldWorks swApp;
        /// <summary>
        /// Document that was active when the form was built; it may be null. Set Target and
        /// CheckLoad only act when it is non-null.
        /// </summary>
        ModelDoc2 swDoc;
        /// <summary>
        /// Timestamp text set at the start of each Run. It names the backup subfolder
        /// "backup\&lt;stamp&gt;" next to each assembly and is also handed to every clsCopyMgr.
        /// </summary>
        private string bkup_apendix;
        /// <summary>
        /// First exception message from the rename stage (errMsgLast) and from the recovery stage
        /// (errMsgRecv). SetExceptMsg reads their Length, so both must be set to "" before it runs,
        /// which btnRun_Click does.
        /// </summary>
        private string errMsgLast;
        private string errMsgRecv;

        /// <summary>
        /// Grid column indices; they must match the order of Columns.AddRange in
        /// InitializeComponent (part name, path, file name, new name, info, virtual, prefix,
        /// suffix).
        /// </summary>
        const int CLM_PARTS_NAME = 0;
        const int CLM_FILE_PATH = 1;
        const int CLM_FILE_NAME = 2;
        internal const int CLM_NEW_FILE_NAME = 3;
        const int CLM_INFO = 4;
        const int CLM_ISVIRTUAL = 5;
        const int CLM_NOW_PREFIX = 6;
        const int CLM_NOW_SUFFIX = 7;

        /// <summary>
        /// Bit flags kept in ClmInfo and combined with | and &amp;~. For example, a missing file
        /// that is also a duplicate holds INF_LINK | INF_DUPE = 3. LINK, ACCESS and VAULT block
        /// renaming; DUPE only colours the cell.
        /// </summary>
        private const int INF_LINK = 1;
        private const int INF_DUPE = 2;
        private const int INF_ACCESS = 4;
        private const int INF_VAULT = 8;


        /// <summary>
        /// Takes the active document at construction time, so a later change of active document in
        /// SOLIDWORKS is not seen by this form.
        /// </summary>
        public FrmFiles(SldWorks _swApp)
        {
            InitializeComponent();

            swApp = _swApp;
            // IActiveDoc2 gives null when no document is open, which leaves swDoc null and
            // disables Set Target in Load.
            swDoc = (ModelDoc2)swApp.IActiveDoc2;
        }

        /// <summary>
        /// Load prepares the form before it is shown. Without an active document the Set Target
        /// button stays disabled.
        /// </summary>
        private void FrmFiles_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.APP_NAME;

            btnSetTarget.Enabled = (swDoc != null);
            lblTargetPath.Text = Properties.Resources.MSG_NOTARGET;
            // The label is given its default text before LoadEnv, and the caption and button
            // states are computed after it, so both see whatever LoadEnv put into the form and its
            // table.
            RenameFiles.LoadEnv(this);
            resetBtnCaption();
            SetBtnEnable();

            // rbAll is not checked in the designer, so setting it here raises
            // rbAll_CheckedChanged, which applies the show-all filter to the grid.
            rbAll.Checked = true;
        }

        /// <summary>
        /// Shown runs after Load. It first refreshes the row flags for any rows already in the
        /// table, then closes the form when CheckLoad rejects the current state.
        /// </summary>
        private void FrmFiles_Shown(object sender, EventArgs e)
        {
            SetEditable();

            if (!CheckLoad())
                Close();
        }

        // ロード時の状態をチェックする
        private bool CheckLoad()
        {
            // CheckLoad fails when the active document is in a vault, or has unsaved changes, or
            // when the user declines to drop a list that belongs to a different target. On success
            // it reloads the references through btnSetTarget_Click. With no active document it
            // returns true and loads nothing.
            bool bResult = true;

            if (swDoc != null)
            {
                if (Utility.IsInVault(swDoc.GetPathName()))
                {
                    bResult = false;
                    Message.ShowWarningMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_VAULT);
                }

                if (bResult && swDoc.GetSaveFlag())
                {
                    bResult = false;
                    Message.ShowWarningMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_UPDATED);
                }

                if (bResult)
                {
                    // A list left from before whose target label differs from the active document
                    // path makes the user choose between clearing it (OK) and closing the form
                    // (Cancel).
                    if (dsRF.TRFList.Rows.Count > 0 && !IsTarget())
                    {
                        if (DialogResult.OK == Message.ShowOKCancelMessage(Properties.Resources.APP_NAME,
                            Properties.Resources.MSG_DIFF))
                        {
                            ClearData();
                        }
                        else
                        {
                            bResult = false;
                        }
                    }

                    if (bResult)
                    {
                        // After ClearData, SetBtnEnable has put MSG_NOTARGET into the label, so
                        // IsTarget is false. ClearConfirm then finds an empty table and returns
                        // true without asking, and the reload goes ahead.
                        btnSetTarget_Click(null, null);
                    }
                }
            }

            return bResult;
        }

        // 外部参照取得実行
        private void GetExtRefAll()
        {
            // GetDocumentDependencies2 is called with traversal off, so it returns only the direct
            // references. The code reads the flat array as pairs: each even entry is the name and
            // the following odd entry is the full path. For example, {"Bracket",
            // "D:\A\Bracket.sldprt"} gives a row with part name "Bracket", path "D:\A" and file
            // name "Bracket.sldprt".
            if (swDoc != null)
            {
                // 参照が見つかった状態でダイアログの表示状態を更新
                string[] pathes = (string[])swApp.GetDocumentDependencies2(swDoc.GetPathName(), false, false, false);

                DsRF.TRFListRow row = null;
                int i = 0;

                if (pathes != null)
                {
                    // A row is added only when its path entry arrives, so an array of odd length
                    // leaves its last name without a row.
                    foreach (String path in pathes)
                    {
                        if ((i % 2) == 0)
                        {
                            row = dsRF.TRFList.NewTRFListRow();
                            row.ClmPartName = path;
                        }
                        else
                        {
                            row.ClmFilePath = System.IO.Path.GetDirectoryName(path);
                            row.ClmFileName = System.IO.Path.GetFileName(path);
                            dsRF.TRFList.AddTRFListRow(row);
                        }
                        i++;
                    }

                    // Runs after every row is added. Rows that clsVirtualMgr finds as virtual
                    // components in the document get VIRTUAL_PATH_NAME as their path and the
                    // virtual flag, which SetEditable, CheckNowRef and CheckOverlapOnDisk all rely
                    // on.
                    foreach (DsRF.TRFListRow cRow in dsRF.TRFList.Rows)
                    {
                        clsVirtualMgr vMgr = new clsVirtualMgr(cRow);
                        if (vMgr.SearchVirtualComp(swDoc))
                        {
                            cRow.ClmFilePath = Properties.Resources.VIRTUAL_PATH_NAME;
                            cRow.ClmIsVirtual = true;
                        }
                    }
                }

                // Recomputes the flags so the new rows get their link, access or vault state.
                SetEditable();
            }
        }

        /// <summary>
        /// 現在の参照がリストの内容と一致しているかチェックする
        /// </summary>
        /// <returns>true：一致、false：不一致</returns>
        private bool CheckNowRef()
        {
            // CheckNowRef checks that every row's path plus file name is still among the
            // references of the target in lblTargetPath, ignoring case. Extra references that are
            // not in the list do not fail the check, and an empty table passes.
            bool bResult = true;
            // ToList makes the array editable so the temporary-folder entries can be rewritten in
            // place below.
            List<string> refPaths = ((string[])swApp.GetDocumentDependencies2(lblTargetPath.Text, false, false, false)).ToList<string>();

            for (int i = 0; i < refPaths.Count; i++)
            {
                // 一時フォルダ上の参照は仮想コンポーネントのパスに置き換える
                if (refPaths[i].Contains(System.IO.Path.GetTempPath()))
                {
                    // The directory part is replaced by VIRTUAL_PATH_NAME so that a virtual
                    // component's reference takes the same form as Path.Combine(VIRTUAL_PATH_NAME,
                    // name) used for its row.
                    refPaths[i] = refPaths[i].Replace(System.IO.Path.GetDirectoryName(refPaths[i]),
                        Properties.Resources.VIRTUAL_PATH_NAME);
                }
            }

            // Stops at the first row that is missing from the references.
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                string path = System.IO.Path.Combine(row.ClmFilePath, row.ClmFileName).ToUpper();
                if (refPaths.FindIndex(x => x.ToUpper() == path) == -1)
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 編集モードを変更する
        /// セルのBeginEditはできないので
        /// 編集可能にする場合はReadOnlyを外す
        /// </summary>
        private void SetEditable()
        {
            // Virtual rows are skipped and keep their ClmInfo unchanged. INF_DUPE is never touched
            // here, so duplicate marks survive a refresh.
            foreach (DsRF.TRFListRow cRow in dsRF.TRFList.Rows)
            {
                if (!cRow.ClmIsVirtual)
                {
                    int nInfo = cRow.ClmInfo;

                    // A vault path only gains INF_VAULT, and nothing in this method clears that
                    // bit. Outside a vault, INF_ACCESS is cleared first and then set again only if
                    // the existence test throws UnauthorizedAccessException.
                    if (!Utility.IsInVault(cRow.ClmFilePath))
                    {
                        string path = System.IO.Path.Combine(cRow.ClmFilePath, cRow.ClmFileName);
                        // Example: a row holding 4 (ACCESS) whose file now exists ends with 0; if
                        // the file is missing it ends with 1 (LINK).
                        nInfo &= ~INF_ACCESS;

                        try
                        {
                            if (System.IO.File.Exists(path))
                            {
                                nInfo &= ~INF_LINK;
                            }
                            else
                            {
                                nInfo |= INF_LINK;
                            }
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            nInfo |= INF_ACCESS;
                        }
                    }
                    else
                    {
                        nInfo |= INF_VAULT;
                    }

                    // BeginEdit and EndEdit group the flag change and the cleared name into one
                    // edit of the bound row.
                    cRow.BeginEdit();
                    cRow.ClmInfo = nInfo;
                    // Any blocking flag removes a typed new name, so a file that cannot be renamed
                    // never takes part in a Run.
                    if ((cRow.ClmInfo & (INF_LINK | INF_ACCESS | INF_VAULT)) > 0)
                    {
                        cRow.ClmNewFileName = null; // ReadOnly前にNullを設定しておかないと例外発生
                    }
                    cRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Set Targetボタンの表示を切り替え
        /// </summary>
        private void resetBtnCaption()
        {
            // Only the enabled button is relabelled. Caption 2 is used when the label already
            // shows the active document's path, and caption 1 otherwise.
            if (btnSetTarget.Enabled)
            {
                btnSetTarget.Text =
                    IsTarget() ? Properties.Resources.CapBtnSetTarget_2 : Properties.Resources.CapBtnSetTarget_1;
            }
        }

        /// <summary>
        /// アセンブリのバックアップを行う
        /// </summary>
        /// <param name="asmPath">アセンブリのロードパス</param>
        /// <param name="bRecover">戻し作業かどうか</param>
        /// <returns>処理結果</returns>
        private bool BackupAsm(string asmPath, bool bRecover)
        {
            // BackupAsm copies an assembly into "<its folder>\backup\<bkup_apendix>" or, when
            // bRecover is true, copies it back over the original. Any exception is recorded
            // through SetExceptMsg for its stage, and the method returns false.
            bool result = false;
            string backupFld = System.IO.Path.Combine(System.
                IO.Path.GetDirectoryName(asmPath), "backup", bkup_apendix);

            try
            {
                if (!bRecover)
                {
                    // The folder is created only on the backup pass. The first assembly to create
                    // it also writes the current settings into it with SaveEnv, so the backup set
                    // carries the list it was made from.
                    if (!Directory.Exists(backupFld))
                    {
                        System.IO.Directory.CreateDirectory(backupFld);

                        // 設定を保存
                        RenameFiles.SaveEnv(this, backupFld);
                    }
                }

                string backupFile = System.IO.Path.Combine(backupFld, System.IO.Path.GetFileName(asmPath));
                // Recovery overwrites the original only when a backup file exists. The backup copy
                // does not overwrite, so a file with the same name already in that folder makes
                // the copy throw, and the backup counts as failed.
                if (bRecover)
                {
                   if(System.IO.File.Exists(backupFile))
                        System.IO.File.Copy(backupFile, asmPath, true);
                }
                else
                {
                    // ファイルのコピー
                    System.IO.File.Copy(asmPath, backupFile);
                }

                result = true;
            }
            catch (Exception ex)
            {
                SetExceptMsg(ex, bRecover);
            }

            return result;
        }

        private void SetExceptMsg(Exception ex, bool bRecover)
        {
            // Only the first message of each stage is kept, and a null exception is ignored.
            if (ex != null)
            {
                if (bRecover)
                {
                    if (errMsgRecv.Length == 0)
                        errMsgRecv = ex.Message;
                }
                else
                {
                    if (errMsgLast.Length == 0)
                        errMsgLast = ex.Message;
                }
            }
        }

        /// <summary>
        /// 変更対象になるアセンブリのバックアップをすべて行う
        /// </summary>
        /// <param name="asmPaths">変更対象アセンブリのパス</param>
        /// <param name="bRecover">戻し作業かどうか</param>
        /// <returns>処理結果</returns>
        private bool BackupAsmAll(HashSet<string> asmPaths, bool bRecover)
        {
            // Backup stops at the first failure, because later steps must not run without a
            // complete backup. Recovery keeps going through every assembly so that as many as
            // possible are restored. Either way, any failure makes the result false.
            bool result = true;
            foreach (string path in asmPaths)
            {
                bool bRet = BackupAsm(path, bRecover);
                if (!bRet)
                {
                    result = false;
                    if (!bRecover)
                        break; // 処理続行不可能な状態
                }
            }
            return result;
        }

        private bool RenameAsm(string asmPath, List<clsCopyMgr> parts)
        {
            // RenameAsm rewrites the references inside one assembly in two passes: every original
            // path to its temporary path, then every temporary path to its new path. With a swap
            // (A to B, B to A), direct replacement would change A to B and then turn both B
            // references into A. The temporary step keeps the two apart. It stops at the first
            // call that returns false.
            bool bResult = true;

            try
            {
                foreach (clsCopyMgr cpMgr in parts)
                {
                    bResult = swApp.ReplaceReferencedDocument(
                        asmPath, cpMgr.orgPath, cpMgr.tmpPath);

                    if (!bResult) break;
                }

                if (bResult)
                {
                    foreach (clsCopyMgr cpMgr in parts)
                    {
                        bResult = swApp.ReplaceReferencedDocument(
                            asmPath, cpMgr.tmpPath, cpMgr.newPath);

                        if (!bResult) break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception counts as a rename-stage failure. References already replaced in
                // this assembly are not undone here; the caller restores the assembly files from
                // backup.
                SetExceptMsg(ex, false);
                bResult = false;
           }

            return bResult;
        }

        private List<clsCopyMgr> PickChgParts(string asmPath, List<clsCopyMgr> parts)
        {
            // PickChgParts selects the parts this assembly references directly. Every dependency
            // entry, names and paths alike, goes into an upper-case set, and an orgPath whose Add
            // returns false is already in the set, so it is referenced.
            string[] paths = (string[])swApp.GetDocumentDependencies2(asmPath, false, false, false);
            List<clsCopyMgr> pickup = new List<clsCopyMgr>();
            HashSet<string> hashPath = new HashSet<string>();

            foreach (string path in paths)
            {
                hashPath.Add(path.ToUpper());
            }

            foreach (clsCopyMgr cpMgr in parts)
            {
                if (!hashPath.Add(cpMgr.orgPath.ToUpper()))
                    pickup.Add(cpMgr);
            }

            return pickup;
        }

        /// <summary>
        /// 指定したアセンブリをすべて変更する
        /// </summary>
        /// <param name="asmPaths">アセンブリの変更対象パス</param>
        /// <param name="parts">変更対象のパーツ</param>
        /// <returns></returns>
        private bool RenameAsmAll(HashSet<string> asmPaths, List<clsCopyMgr> parts)
        {
            // Each assembly is given only the parts it references, and assemblies that reference
            // none are skipped. Processing stops at the first assembly whose rewrite fails.
            bool bResult = true;
            foreach (string asmPath in asmPaths)
            {
                List<clsCopyMgr> lstParts = PickChgParts(asmPath, parts);
                if (lstParts.Count > 0)
                {
                    bResult = RenameAsm(asmPath, lstParts);
                }

                if (!bResult) break;
            }

            return bResult;
        }

        /// <summary>
        /// パーツの変更を行う
        /// </summary>
        /// <returns></returns>
        private bool RenameParts(List<clsCopyMgr> parts)
        {
            // RenameParts moves the files through four stages: create backup folder, copy to
            // backup, delete original, copy from backup. Every entry finishes a stage before any
            // entry starts the next, and the first failure stops all later stages and records its
            // exception.
            bool bResult = true;

            foreach (clsCopyMgr cpMgr in parts)
            {
                bResult = cpMgr.CreateBackupFld();
                if (!bResult)
                {
                    SetExceptMsg(cpMgr.exLast, false);
                    break;
                }
            }

            if (bResult)
            {
                foreach (clsCopyMgr cpMgr in parts)
                {
                    bResult = cpMgr.CopyToBackup();
                    if (!bResult)
                    {
                        SetExceptMsg(cpMgr.exLast, false);
                        break;
                    }
                }

                if (bResult)
                {
                    foreach (clsCopyMgr cpMgr in parts)
                    {
                        bResult = cpMgr.DeleteOriginal();
                        if (!bResult)
                        {
                            SetExceptMsg(cpMgr.exLast, false);
                            break;
                        }
                    }

                    if (bResult)
                    {
                        foreach (clsCopyMgr cpMgr in parts)
                        {
                            bResult = cpMgr.CopyFromBackup();
                            if (!bResult)
                            {
                                SetExceptMsg(cpMgr.exLast, false);
                                break;
                            }
                        }
                    }
                }
            }

            // On any failure, Recovery is called on every entry, including those that never
            // reached the failing stage. Its failures are recorded as recovery-stage messages.
            if (!bResult)
            {
                foreach (clsCopyMgr cpMgr in parts)
                {
                    if (!cpMgr.Recovery())
                        SetExceptMsg(cpMgr.exRecv, true);
                }
            }

            return bResult;
        }

        /// <summary>
        /// 重複チェック実行
        /// </summary>
        /// <returns>true：正常終了、false：異常終了</returns>
        private bool CheckOverlap()
        {
            // CheckOverlap clears every duplicate mark, then runs the three checks in order: whole
            // list, related assemblies, then disk. A later check runs only if the earlier ones
            // passed, so only the first failing check's marks and message appear. The disk check
            // returns a count, or -1 on error, and only 0 passes.
            bool bResult;

            //リストのエラー表示状態を初期化
            foreach (DsRF.TRFListRow cRow in dsRF.TRFList.Rows)
            {
                cRow.ClmInfo &= ~INF_DUPE;
            }

            bResult = CheckOverlapOnAsm();
            if (bResult)
            {
                bResult = CheckOverlapOnSubAsm();
                if (bResult)
                {
                    bResult = (CheckOverlapOnDisk() == 0);
                }
            }

            // Only the rows visible under the current filter are repainted, one cell at a time,
            // through the formatting handler with a null sender.
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                for (int j = 0; j < dgvList.Columns.Count; j++)
                {
                    // 編集不可のセルの重複エラーが反映されないので、
                    // 表示は再描画して処理する
                    dgvList_CellFormatting(null,
                        new DataGridViewCellFormattingEventArgs(j, i, null, null, null));
                }
            }

            return bResult;
        }

        /// <summary>
        /// アセンブリのフォルダ内で重複があるかのチェックを行う
        /// </summary>
        /// <returns>true：重複なし、false：重複あり</returns>
        private bool CheckOverlapOnAsm()
        {
            // CheckOverlapOnAsm compares each row's final file name, the trimmed new name if set
            // and the current name otherwise, across the whole list regardless of folder and
            // ignoring case. The first occurrence stays unmarked and every later one gets
            // INF_DUPE. Example: with "A.sldprt" listed first, a row renamed to "a.SLDPRT" is
            // marked.
            bool result = true;

            HashSet<string> hash = new HashSet<string>();

            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                // IsNewFile is true only for rows shown under the current filter, so a hidden row
                // is checked under its current name even if it has a new one.
                string file_name = IsNewFile(row) ? 
                    row.ClmNewFileName.Trim() : row.ClmFileName;

                if (!hash.Add(file_name.ToUpper()))
                {
                    result = false;
                    row.ClmInfo |= INF_DUPE;
                }
            }

            if (!result)
            {
                Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_OVERLAP_ASM);
            }

            return result;
        }

        /// <summary>
        /// 関連するアセンブリの重複チェック
        /// </summary>
        /// <returns>true：重複なし、false：重複あり</returns>
        private bool CheckOverlapOnSubAsm()
        {
            // CheckOverlapOnSubAsm gathers every list row's full path and, for assembly rows,
            // every path they depend on at any depth. It swaps renamed rows for their new paths,
            // then requires file names to be unique across that whole set. Example: renaming
            // X.sldprt to Y.sldprt while a subassembly references another folder's Y.sldprt gives
            // two "Y.SLDPRT" names, and the row whose final name is Y.sldprt is marked.
            int idx;
            bool result = true;

            HashSet<string> hash = new HashSet<string>();

            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                string file_name = row.ClmFileName;
                string path = System.IO.Path.Combine(row.ClmFilePath, file_name);
                hash.Add(path);

                // .sldasmや.asmの場合は、配下のパーツをピックアップする
                string ext = System.IO.Path.GetExtension(file_name).ToUpper();
                // Only .SLDASM and .ASM rows are expanded. Parts add only their own path.
                if ((ext == ".SLDASM") || (ext == ".ASM"))
                {
                    // Traversal is on here, so nested references are included. The code keeps the
                    // odd entries of the pairs, which are the paths.
                    string[] dependencies = (string[])swApp.GetDocumentDependencies2(path, true, false, false);
                    idx = 0;
                    if (dependencies != null)
                    {
                        // 名前だけを表示しそうなのでパス付きの情報も報告
                        foreach (string sub_item in dependencies)
                        {
                            if ((idx % 2) == 1)
                            {
                                hash.Add(sub_item);
                            }
                            idx++;
                        }
                    }
                }
            }

            List<string> listPath = hash.ToList<string>();

            // 更新対象パスを名前変更後パスに差し替える
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                // Only the first path that matches the current path, ignoring case, is replaced by
                // the new path.
                if (IsNewFile(row))
                {
                    string path_now = System.IO.Path.Combine(row.ClmFilePath, row.ClmFileName).ToUpper();
                    idx = listPath.FindIndex(x => x.ToUpper() == path_now);
                    if (idx >= 0)
                    {
                        listPath[idx] = System.IO.Path.Combine(row.ClmFilePath, row.ClmNewFileName);
                    }
                }
            }

            hash.Clear();

            // When a name repeats, the first list row whose final name matches is marked, and
            // scanning goes on through all remaining paths, so several rows can be marked in one
            // pass.
            foreach (string path in listPath)
            {
                string file_name = System.IO.Path.GetFileName(path).ToUpper();
                bool bResult = hash.Add(file_name);

                // エラーでもとりあえずすべて追加
                // ASM専用のチェックのため、対象が局所的で、エラー量も少ないとみている
                if (!bResult)
                {
                    foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
                    {
                        string file_name2 = IsNewFile(row) ? 
                            row.ClmNewFileName.Trim() : row.ClmFileName;
                        if (file_name == file_name2.ToUpper())
                        {
                            result = false;
                            row.ClmInfo |= INF_DUPE;
                            break;
                        }
                    }
                }
            }

            if (!result)
            {
                Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_OVERLAP_ASM);
            }

            return result;
        }

        /// <summary>
        /// ファイル名変更後にディスク上で重複が起こっていないかをチェックする
        /// </summary>
        /// <returns>重複数</returns>
        private int CheckOverlapOnDisk()
        {
            // CheckOverlapOnDisk returns the number of renamed files whose new path collides in
            // their own folder, or -1 after showing an error. Example: a folder holds a.sldprt and
            // b.sldprt. Renaming a to b removes a, finds b and returns 1. Swapping a and b removes
            // both current paths, adds b, then adds a, and returns 0.
            int idx;
            int result = 0;
            HashSet<string> hash_path = new HashSet<string>();
            List<string> list_path;

            // Only the folders of renamed, non-virtual rows are listed, and the HashSet lists each
            // folder once.
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                // 仮想コンポーネントは除く
                // 新名称が設定されている場合のみ
                if (!row.ClmIsVirtual && IsNewFile(row))
                {
                    hash_path.Add(row.ClmFilePath);
                }
            }

            // 同名ファイル名チェックはフォルダ単位で行う
            // ディレクトリごとにHashで管理したかったが、細分化しすぎると処理負荷が大きくなるため
            // List＜文字列＞で管理して必要時にNewを実施する形で処理を実装した
            list_path = new List<string>();
            foreach (string directory in hash_path)
            {
                string error = "";

                try
                {
                    // All folders' files go into one list, which works because every entry is a
                    // full path.
                    string[] files = System.IO.Directory.GetFiles(directory);
                    list_path.AddRange(files.ToList<string>());
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    error = "\"" + directory + "\"" + Properties.Resources.MSG_NOOFLD;
                }
                catch (UnauthorizedAccessException)
                {
                    error = "\"" + directory + "\"" + Properties.Resources.MSG_ACCESS;
                }
                catch
                {
                    error = "\"" + directory + "\"" + Properties.Resources.MSG_ERR;
                }

                if (error.Length > 0)
                {
                    Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                        error);
                    return (-1);
                }
            }

            // Each renamed file's current path is removed so that its own name does not count as a
            // collision. A current file that is not on disk aborts the check with -1.
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                if (!row.ClmIsVirtual && IsNewFile(row))
                {
                    string nowPath = row.ClmFilePath + System.IO.Path.DirectorySeparatorChar
                        + row.ClmFileName;
                    idx = list_path.FindIndex(delegate(string x) { return (x.ToUpper() == nowPath.ToUpper()); });
                    if (idx >= 0)
                    {
                        list_path.RemoveAt(idx);
                    }
                    else
                    {
                        // 外部参照からファイルが見つからない場合には、エラーとして処理
                        string errMsg = "\"" + nowPath + "\"" + Properties.Resources.MSG_NOOFLD;
                        Message.ShowErrorMessage(Properties.Resources.APP_NAME, errMsg);
                        result = -1;
                        return result;
                    }
                }
            }

            // New paths are added as they are accepted, so two rows given the same new name in one
            // folder collide with each other and the second is counted.
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                if (!row.ClmIsVirtual && IsNewFile(row))
                {
                    string newPath = row.ClmFilePath + System.IO.Path.DirectorySeparatorChar
                        + row.ClmNewFileName.Trim();
                    idx = list_path.FindIndex(delegate(string x) { return x.ToUpper() == newPath.ToUpper(); });
                    if (idx >= 0)
                    {
                        result++;
                        row.ClmInfo |= INF_DUPE;
                    }
                    else
                    {
                        list_path.Add(newPath);
                    }
                }
            }

            if (result > 0)
            {
                Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_OVERLAP);
            }

            return result;
        }

        //----------------------
        // 変更が必要になるアセンブリのパスを取得
        //----------------------
        private HashSet<string> GetChgAsms()
        {
            // GetChgAsms collects the current full paths of the renamed rows shown in the grid,
            // then walks down from the target assembly to find every assembly that references one
            // of them directly.
            HashSet<string> asms;

            List<string> chgPaths = new List<string>();

            // 変更の対象になる参照の情報をすべて取得
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                if (IsNewFile(row))
                {
                    string chgPath = System.IO.Path.Combine(row.ClmFilePath, row.ClmFileName);
                    chgPaths.Add(chgPath);
                }
            }

            //ピックアップしたアセンブリを取得する
            asms = new HashSet<string>();
            GetChgAsmsSub(lblTargetPath.Text, chgPaths, ref asms);
            
            return asms;
        }

        private void GetChgAsmsSub(string asmPath, List<string> chgPaths, ref HashSet<string> asms)
        {
            // Non-existent paths, and array entries that are names rather than paths, fail
            // File.Exists and end the recursion there.
            if(System.IO.File.Exists(asmPath))
            {
                string[] folders = (string[])swApp.
                    GetDocumentDependencies2(asmPath, false, false, false);

                // An assembly is added when any of its direct dependency entries matches a changed
                // path. A subassembly reached along several branches is visited again, and the
                // HashSet keeps it only once.
                if (folders == null)
                    return;

                // 変更対象の参照と重複する場合には保存対象
                if (IsDupe(folders, chgPaths))
                    asms.Add(asmPath);

                // 下位のアセンブリを取得して再帰処理に渡す
                foreach (string folder in folders)
                {
                    // The recursion follows assembly entries only, so the search covers every
                    // reachable assembly level.
                    string ext = System.IO.Path.GetExtension(folder).ToUpper();
                    if ((ext == ".SLDASM") || (ext == ".ASM"))
                        GetChgAsmsSub(folder, chgPaths, ref asms);
                }
            }
        }

        /// <summary>
        /// リストAの項目がリストBに重複していないか調べる
        /// </summary>
        /// <param name="lstA">リストA</param>
        /// <param name="lstB">リストB</param>
        /// <returns>true:重複あり、false:重複なし</returns>
        private bool IsDupe(string[] lstA, List<string> lstB)
        {
            // IsDupe puts lstA into an upper-case set and returns true on the first lstB entry
            // that Add rejects, so the match ignores case.
            bool result = false;

            HashSet<string> hash = new HashSet<string>();

            foreach (string folder in lstA)
            {
                hash.Add(folder.ToUpper());
            }

            foreach (string path in lstB)
            {
                if (!hash.Add(path.ToUpper()))
                {
                    result = true;
                    break;// 重複見つかったのでOK
                }
            }

            return result;
        }

        /// <summary>
        /// 接頭語接尾語を追加する
        /// </summary>
        /// <param name="addprefix">接頭語を追加するかどうか</param>
        /// <param name="addsuffix">接尾語を追加するかどうか</param>
        private void AddPrefixAndSuffix(bool addprefix, bool addsuffix)
        {
            // Does nothing when the requested affix text is empty. When both flags are set, the
            // suffix assignment overwrites the prefix result, so callers pass only one flag at a
            // time.
            if (addprefix && txtPrefix.Text == "")
                return;

            if (addsuffix && txtSuffix.Text == "")
                return;

            // The base name is the new name if one is set, otherwise the current file name, with
            // VirtualPath.GetFileNameWithoutEndAsmName applied. An empty cell holding DBNull gives
            // "" from ToString, so it falls back to the file name.
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                // Read-only cells, those with link, access or vault problems, are skipped.
                if (!row.Cells[CLM_NEW_FILE_NAME].ReadOnly)//編集不可項目ならエラーの原因になるので参照しない
                {
                    //名前が設定されている行のみ追加
                    String name = (row.Cells[CLM_NEW_FILE_NAME].Value.ToString() == "") ? VirtualPath.GetFileNameWithoutEndAsmName(
                            row.Cells[CLM_FILE_NAME].Value.ToString()) : VirtualPath.GetFileNameWithoutEndAsmName
                            (row.Cells[CLM_NEW_FILE_NAME].Value.ToString());

                    // Example: "Bracket.sldprt" with no new name and prefix "X_" becomes
                    // "X_Bracket..." here, then "X_Bracket.sldprt" after the CellLeave below, with
                    // "X_" recorded in the prefix column.
                    if (addprefix)
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Value = txtPrefix.Text + name;
                        row.Cells[CLM_NOW_PREFIX].Value = txtPrefix.Text;
                    }

                    if (addsuffix)
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Value = name + txtSuffix.Text;
                        row.Cells[CLM_NOW_SUFFIX].Value = txtSuffix.Text;
                    }

                        // CellLeave restores the extension, and it clears the recorded affix when
                        // the normalised name no longer starts or ends with it.
                        dgvList_CellLeave(null, new DataGridViewCellEventArgs(CLM_NEW_FILE_NAME, row.Index));


                    // A cleared record means the affix did not survive normalisation. The row is
                    // put back to the plain name and the whole method returns, so later rows keep
                    // their names.
                    bool addcell = false;
                    if (addprefix && row.Cells[CLM_NOW_PREFIX].Value.ToString().Equals(""))
                        addcell = true;
                    if (addsuffix && row.Cells[CLM_NOW_SUFFIX].Value.ToString().Equals(""))
                        addcell = true;

                    //変更されなかったら
                    if (addcell)
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Value = name;
                        dgvList_CellLeave(null, new DataGridViewCellEventArgs(CLM_NEW_FILE_NAME, row.Index));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 接頭語接尾語を削除する
        /// </summary>
        /// <param name="delprefix">接頭語を削除するかどうか</param>
        /// <param name="delsuffix">接尾語を削除するかどうか</param>
        private void DeletePrefixAndSuffix(bool delprefix, bool delsuffix)
        {
            // DeletePrefixAndSuffix strips the recorded affix from every visible row that has a
            // new name and clears the record. Example: "X_Bracket.sldprt" with "X_" recorded loses
            // its first two characters, and CellLeave then makes it "Bracket.sldprt" again.
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                String name = VirtualPath.GetFileNameWithoutEndAsmName(row.Cells[CLM_NEW_FILE_NAME].Value.ToString());
            
                if(name != "")
                {
                    // An empty record matches StartsWith and EndsWith, removes nothing and is
                    // cleared to null.
                    if (delprefix && name.StartsWith(row.Cells[CLM_NOW_PREFIX].Value.ToString()))
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Value = name.Remove(0, row.Cells[CLM_NOW_PREFIX].Value.ToString().Length);
                        row.Cells[CLM_NOW_PREFIX].Value = null;
                    }

                    if (delsuffix && name.EndsWith(row.Cells[CLM_NOW_SUFFIX].Value.ToString()))
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Value = name.Remove(name.Length - row.Cells[CLM_NOW_SUFFIX].Value.ToString().Length,
                            row.Cells[CLM_NOW_SUFFIX].Value.ToString().Length);
                        row.Cells[CLM_NOW_SUFFIX].Value = null;
                    }

                    // Normalises the name again after removal, for example putting back the
                    // extension.
                    dgvList_CellLeave(null, new DataGridViewCellEventArgs(CLM_NEW_FILE_NAME, row.Index));
                }

            }
        }

        /// <summary>
        /// リストのフィルタリング
        /// </summary>
        /// <param name="filter">フィルタ値</param>
        public void FilteringList(string filter)
        {
            int row_count;

            // The current cell is cleared before filtering so the grid does not hold a current
            // cell in a row the filter hides.
            dgvList.ClearSelection();
            dgvList.CurrentCell = null;

            CurrencyManager cm = (CurrencyManager)dgvList.BindingContext[dgvList.DataSource];
            // Binding is suspended while the filter changes. It is resumed only when the filtered
            // grid still has rows; with none, it stays suspended.
            cm.SuspendBinding();

            ((BindingSource)dgvList.DataSource).Filter = filter;
            row_count = dgvList.Rows.Count;

            if (row_count > 0)
            {
                cm.ResumeBinding();
                dgvList.CurrentCell = dgvList.Rows[0].Cells[1];

                // 移動は、可視セルであれば良い
                //CLM_FILE_PATHは可視セル
                dgvList.FirstDisplayedCell = dgvList.CurrentCell;

                // Re-runs the name check on each visible row to refresh names and prefix or suffix
                // colours after filtering.
                for (int i = 0; i < dgvList.RowCount; i++)
                {
                    //書き加えられたパスと拡張子が同じかどうか判定
                    dgvList_CellLeave(null, new DataGridViewCellEventArgs(CLM_NEW_FILE_NAME, i));
                }
            }
        }

        private bool compPath(string path1, string path2)
        {
            // compPath compares the two paths after full-path expansion, ignoring case. Any
            // exception from expansion gives false.
            bool result = false;

            try
            {
                string path1_full = System.IO.Path.GetFullPath(path1).ToUpper();
                string path2_full = System.IO.Path.GetFullPath(path2).ToUpper();
                result = (path1_full == path2_full);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 選択したパスが現在のファイルパスと一致しているかチェックする
        /// </summary>
        /// <returns>比較結果</returns>
        private bool IsTarget()
        {
            // False with no active document, or while the label holds non-path text such as
            // MSG_NOTARGET.
            bool result = false;
            if (swDoc != null)
                result = compPath(lblTargetPath.Text, swDoc.GetPathName());
            return result;
        }

        /// <summary>
        /// 未入力チェック
        /// （Null or Zero）
        /// </summary>
        /// <param name="value">チェック対象</param>
        private bool IsNullZero(Object value)
        {
            // IsNullZero returns true for null and for any value whose text is empty, including
            // DBNull. A string of spaces counts as filled, so callers trim first.
            bool result = true;

            if (value != null)
            {
                if (value.ToString().Length > 0)
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// リスト内の参照ファイルが新ファイルかどうかチェック
        /// </summary>
        /// <param name="row">チェック対象</param>
        /// <returns>true:新ファイル、false:新ファイルではない</returns>
        private bool IsNewFile(DsRF.TRFListRow row)
        {
            bool result = false;

            // IsNewFile requires the row to be shown in the grid under the current filter and to
            // carry a non-blank trimmed new name. Rows hidden by the filter count as not renamed
            // in the checks and in Run.
            if (dgvList.Rows.Cast<DataGridViewRow>().FirstOrDefault(dgvr => (dgvr.Cells[CLM_FILE_PATH].Value.Equals(row.ClmFilePath)
                && dgvr.Cells[CLM_FILE_NAME].Value.Equals(row.ClmFileName))) != null)
                if (!row.IsClmNewFileNameNull() && !IsNullZero(row.ClmNewFileName.Trim()))
                    result = true;
            
                return result;
        }

        // Set Taget実行
        private void btnSetTarget_Click(object sender, EventArgs e)
        {
            // If the label does not name the active document, the user must first agree to clear
            // the list. Cancel leaves everything unchanged.
            bool bRet = true;
            if (!IsTarget())
            {
                bRet = ClearConfirm();
            }
            if (bRet)
            {
                // Rows確認と名称補完用にデータをバックアップ
                var query = from row in dsRF.TRFList
                            where !row.IsClmNewFileNameNull()
                            select row;
                DataTable tblSv = null;
                // CopyToDataTable throws on an empty sequence, so the snapshot is taken only when
                // some row has a new name.
                if(query.Count() > 0)
                    tblSv = query.CopyToDataTable();
                
                // 外部参照取得実行
                dsRF.TRFList.Clear();
                // The table is emptied first so the reload does not add duplicate rows next to the
                // old ones.
                GetExtRefAll();
                    // Rows確認用のバックアップデータと比較し、名称補完を実施
                if (tblSv != null)
                {
                    // Typed names are carried over to reloaded rows with the same path and file
                    // name; rows that no longer exist lose theirs.
                    RestoreNewFileName(tblSv);
                    tblSv.Clear();
                }

                // 1行目の名称にフォーカスする
                if (dgvList.Rows.Count > 0)
                {
                    dgvList.Rows[0].Cells[CLM_NEW_FILE_NAME].Selected = true;
                }

                // The label is set only after the reload, and IsTarget, the caption and
                // SetBtnEnable all read it.
                lblTargetPath.Text = swDoc.GetPathName();
                resetBtnCaption();

                SetBtnEnable();
            }
        }

        private void RestoreNewFileName(DataTable tblSv)
        {
            // For each new row the first snapshot row with an equal path and name wins. The
            // comparison is case-sensitive, and virtual rows match on VIRTUAL_PATH_NAME.
            foreach (DsRF.TRFListRow newRow in dsRF.TRFList.Rows)
            {
                foreach (DataRow oldrow in tblSv.Rows)
                {
                    if (newRow.ClmFilePath.Equals(oldrow["ClmFilePath"].ToString())
                        && newRow.ClmFileName.Equals(oldrow["ClmFileName"].ToString()))
                    {
                        newRow.ClmNewFileName = oldrow["ClmNewFileName"].ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// サブファイル名編集画面のフォーカスが外れた後の処理
        /// 文字チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The name is normalised when the user leaves the new-name cell and whenever other
            // methods call this with a null sender. The pending edit is committed first so the
            // cell value holds the typed text.
            if (e.ColumnIndex == CLM_NEW_FILE_NAME)
            {
                //入力した値をコミットする
                dgvList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                DataGridViewRow row = dgvList.Rows[e.RowIndex];

                // 新オブジェクト名が未入力の場合は処理しない
                // Nullの入った行への参照でDBNull変換エラーが発生するので、
                // dsRF.TRListで参照できるように処理を分けて実行する
                if (!IsNullZero(row.Cells[CLM_NEW_FILE_NAME].Value))
                {
                    // Example for a row whose file is "Part.sldprt": "New.txt" becomes
                    // "New.sldprt", "New" becomes "New.sldprt", and ".sldprt" alone has a blank
                    // base name and becomes null.
                    string file_name = row.Cells[CLM_NEW_FILE_NAME].Value.ToString().Trim();
                    try
                    {
                        //プレフィックスサフィックスに挿入されているときはファイル名か判定しない
                        string tmp = file_name;
                        // The invalid-character test below uses the untrimmed-of-folder text in
                        // tmp, not this result.
                        file_name = System.IO.Path.GetFileName(file_name);

                        // Text containing any invalid file-name character is rejected with a
                        // message and the new name is cleared.
                        if (tmp.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
                        {
                            if (file_name.Length > 0)
                            {
                                if (System.IO.Path.GetFileNameWithoutExtension(file_name).Trim().Length <= 0)
                                {
                                    file_name = null;
                                }
                                else
                                {
                                    // For a virtual row, the trailing part given by
                                    // VirtualPath.GetEndAsmName is taken from the current file
                                    // name, so that part cannot be changed by editing, ignoring
                                    // case.
                                    if ((bool)row.Cells[CLM_ISVIRTUAL].Value)
                                    {
                                        String orgEndAsm = VirtualPath.GetEndAsmName(row.Cells[CLM_FILE_NAME].Value.ToString());
                                        String newEndAsm = VirtualPath.GetEndAsmName(file_name);
                                        if (orgEndAsm.ToUpper() != newEndAsm.ToUpper())
                                        {
                                            file_name = VirtualPath.GetFileNameWithoutEndAsmName(file_name) + orgEndAsm;
                                        }
                                    }

                                    // The new name always takes the current file's extension,
                                    // compared case-insensitively, so a rename never changes the
                                    // file type.
                                    String ext = System.IO.Path.GetExtension(row.Cells[CLM_FILE_NAME].Value.ToString());
                                    if (System.IO.Path.GetExtension(file_name).ToUpper() != ext.ToUpper())
                                    {
                                        file_name = System.IO.Path.GetFileNameWithoutExtension(file_name) + ext;
                                    }
                                }
                            }

                            row.Cells[CLM_NEW_FILE_NAME].Value = file_name;
                        }
                        else
                        {
                            Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                                Properties.Resources.MSG_INVALIDNAME);
                            row.Cells[CLM_NEW_FILE_NAME].Value = null;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Path methods can throw ArgumentException on malformed text; that case is
                        // treated the same as an invalid character.
                        Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                            Properties.Resources.MSG_INVALIDNAME);
                        row.Cells[CLM_NEW_FILE_NAME].Value = null;
                    }

                    //プレフィックスサフィックスの色を変える
                    bool bChg = false;
                    // A cleared cell reads as DBNull, whose text is empty, so both affix records
                    // are cleared in that case.
                    if (row.Cells[CLM_NEW_FILE_NAME].Value.ToString().Length > 0)
                    {

                        // The name stays green while it still starts with the recorded prefix or
                        // ends with the recorded suffix; a record that no longer matches is
                        // dropped.
                        if (row.Cells[CLM_NOW_PREFIX].Value.ToString() != "" &&
                            VirtualPath.GetFileNameWithoutEndAsmName(file_name).StartsWith(row.Cells[CLM_NOW_PREFIX].Value.ToString()))
                        {
                            bChg = true;
                        }
                        else
                            row.Cells[CLM_NOW_PREFIX].Value = null;

                        if (row.Cells[CLM_NOW_SUFFIX].Value.ToString() != "" &&
                            VirtualPath.GetFileNameWithoutEndAsmName(file_name).EndsWith(row.Cells[CLM_NOW_SUFFIX].Value.ToString()))
                        {
                            bChg = true;
                        }
                        else
                            row.Cells[CLM_NOW_SUFFIX].Value = null;
                    }
                    else
                    {
                        row.Cells[CLM_NOW_PREFIX].Value = null;
                        row.Cells[CLM_NOW_SUFFIX].Value = null;                        
                    }

                    if (bChg)
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Style.ForeColor = Color.Green;
                    }
                    else
                    {
                        row.Cells[CLM_NEW_FILE_NAME].Style.ForeColor = dgvList.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// Save and Closeの実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            // Saving happens in FrmFiles_FormClosing, which every Close goes through.
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearConfirm();
        }

        /// <summary>
        /// データクリア時の確認
        /// </summary>
        /// <returns>OK:true、Cancel:false</returns>
        private bool ClearConfirm()
        {
            // An empty table returns true without a prompt. Otherwise OK clears the data and
            // Cancel returns false.
            bool bRet = true;
            if (dsRF.TRFList.Rows.Count > 0)
            {
                if (DialogResult.OK == Message.ShowOKCancelMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_CLEAR))
                {
                    ClearData();
                }
                else
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        private void ClearData()
        {
            // Clears every table in the dataset. SetBtnEnable then finds no rows and puts
            // MSG_NOTARGET back into the label.
            dsRF.Clear();
            SetBtnEnable();
        }

        // ボタンの活性＆非活性状態を更新する
        private void SetBtnEnable()
        {
            // Run, Clear and Check are usable only while the list has rows.
            bool bEnb = (dsRF.TRFList.Rows.Count > 0);
            btnRun.Enabled = btnClear.Enabled = btnCheck.Enabled = bEnb;
            if(!bEnb)
                lblTargetPath.Text = Properties.Resources.MSG_NOTARGET;
        }

        /// <summary>
        /// 重複チェックボタンの実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Each failing check shows its own error, so only success needs a message here.
            if (CheckOverlap())
            {
                Message.ShowOKMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_CHK_OK);
            }
        }

        /// <summary>
        /// セルの値変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Editing a new name clears its duplicate mark until the next check. Writing the info
            // cell raises this event again for column 4, which the column test ignores.
            if ((e.RowIndex >= 0) && e.ColumnIndex == CLM_NEW_FILE_NAME)
            {
                DataGridViewRow row = dgvList.Rows[e.RowIndex];
                int nInfo = int.Parse(row.Cells[CLM_INFO].Value.ToString());
                nInfo &= ~INF_DUPE;
                row.Cells[CLM_INFO].Value = nInfo;
            }
        }

        /// <summary>
        /// Runボタン実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // btnRun_Click does the renaming. Run is disabled while it works, and SetBtnEnable at
            // the end enables it again if rows remain.
            bool bResult = false;

            btnRun.Enabled = false;

            errMsgLast = "";
            errMsgRecv = "";
            // ディレクトリOverlapの可能性のあるDateTimeでバックアップファイルを作成すると
            // 戻し作業に方法がないので、DateTimeから文字列に変更
            bkup_apendix = DateTime.Now.ToString("yyyyMMddHHmmss");
            List<clsCopyMgr> parts = new List<clsCopyMgr>(); // 実パーツPartDoc（バックアップ対象）
            List<clsVirtualMgr> virParts = new List<clsVirtualMgr>();//仮想コンポーネント
            // A row is renamed only if it is shown under the current filter and has a non-null,
            // non-empty new name that differs from its current name in a case-sensitive
            // comparison. Virtual rows go to clsVirtualMgr and the others to clsCopyMgr.
            foreach (DsRF.TRFListRow row in dsRF.TRFList.Rows)
            {
                if (dgvList.Rows.Cast<DataGridViewRow>().FirstOrDefault(
                    dgvr => dgvr.Cells[CLM_FILE_PATH].Value.Equals(row.ClmFilePath)
                    && dgvr.Cells[CLM_FILE_NAME].Value.Equals(row.ClmFileName)) != null
                    && !row[CLM_NEW_FILE_NAME].Equals(System.DBNull.Value)
                    && row.ClmNewFileName.Length > 0
                    && row.ClmNewFileName != row.ClmFileName)
                {
                    if (!row.ClmIsVirtual)
                    {
                        parts.Add(new clsCopyMgr(row, bkup_apendix));
                    }
                    else
                    {
                        virParts.Add(new clsVirtualMgr(row));
                    }
                }
            }

            // With nothing to rename, only MSG_NOITEM is shown and no check runs.
            if (parts.Count + virParts.Count > 0)
            {
                // リストの重複チェック
                bResult = CheckOverlap();

                if (bResult)
                {
                    // サブアセンブリ参照保持チェック
                    bResult = CheckNowRef();
                    if (bResult)
                    {
                        // 名称変更する参照を含むアセンブリのリストを作成
                        HashSet<String> chgRefs = GetChgAsms();
                        // When more than one assembly must be rewritten, the user sees the ones
                        // other than the target and must confirm with OK. Cancel stops the run
                        // without an error message.
                        if (chgRefs.Count > 1)
                        {
                            string errMsg = Properties.Resources.MSG_UPSUB;
                            foreach (string path in chgRefs)
                            {
                                if (path.ToUpper() != lblTargetPath.Text.ToUpper())
                                {
                                    errMsg += "\r\n・" + path;
                                }
                            }
                            bResult = (DialogResult.OK == Message.ShowOKCancelMessage(Properties.Resources.APP_NAME, errMsg));
                        }

                        if (bResult)
                        {
                            // アセンブリで開いているファイルを閉じる
                            string asmPath = String.Empty;
                            if (swDoc != null)
                                asmPath = swDoc.GetPathName();
                            // The path was read above because this step closes every open
                            // document; QuickReSave reopens the assembly from that path. Unsaved
                            // changes in any document abort the run.
                            bResult = CheckAndCloseSW();

                            if (bResult)
                            {
                                // アセンブリのバックアップを取る
                                bResult = BackupAsmAll(chgRefs, false);

                                //パーツを名称変更する
                                if (bResult)
                                {
                                    bResult = RenameAsmAll(chgRefs, parts);

                                    if (bResult)
                                    {
                                        bResult = RenameParts(parts);
                                        if (bResult)
                                        {
                                            //仮想コンポーネントを変更して再保存
                                            QuickReSave(asmPath, virParts);                                            

                                            Message.ShowOKMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_RENAME);

                                            ClearData();

                                            // 結果をレジストリに保存する
                                            // バックアップフォルダを含めて1セットの状態で保存
                                            RenameFiles.SaveEnv(this, null);
                                        }
                                    }

                                    // Any failure after a complete backup copies every assembly
                                    // back from it. If the backup itself failed, nothing is
                                    // restored, and only the error below is shown.
                                    if (!bResult)
                                    {
                                        BackupAsmAll(chgRefs, true);
                                    }
                                }

                                // The message adds the first rename-stage exception, and the first
                                // recovery exception when recovery also failed.
                                if (!bResult)
                                {
                                    string errMsg = Properties.Resources.MSG_RENAME_ERR;
                                    if (errMsgLast.Length > 0)
                                    {
                                        errMsg += "\r\n(" + errMsgLast + ")";
                                    }
                                    if (errMsgRecv.Length > 0)
                                    {
                                        errMsg += "\r\n" + Properties.Resources.MSG_RECOVER;
                                        errMsg += "\r\n(" + errMsgRecv + ")";
                                    }
                                    Message.ShowErrorMessage(Properties.Resources.APP_NAME, errMsg);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when a listed file is no longer referenced by the target,
                        // meaning the references changed since the list was loaded.
                        Message.ShowErrorMessage(Properties.Resources.APP_NAME,
                            Properties.Resources.MSG_REF_CHG);
                    }
                }
            }
            else
            {
                Message.ShowOKMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_NOITEM);
            }

            // Runs on every path, including success, where ClearData has emptied the list and the
            // buttons stay disabled.
            SetBtnEnable();
        }

        /// <summary>
        /// SOLIDWORKSで開いているファイルを閉じる
        /// 変更が保存されていないファイルがあれば閉じない
        /// </summary>
        /// <returns>true：閉じた、false：中止</returns>
        private bool CheckAndCloseSW()
        {
            // If any open document has unsaved changes, a warning is shown and nothing is closed.
            // Otherwise the result of CloseAllDocuments is returned.
            foreach (ModelDoc2 doc in (object[])swApp.GetDocuments())
            {
                if (doc.GetSaveFlag())
                {
                    Message.ShowWarningMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_UPDATED);
                    return false;
                }
            }

            return swApp.CloseAllDocuments(true);
        }

        private void QuickReSave(string filePath, List<clsVirtualMgr> vComps)
        {
            // QuickReSave reopens the target assembly silently, renames its virtual components,
            // rebuilds, saves and closes it. The results of the save are not checked.
            swDocumentTypes_e fileType = SwUtility.GetDocumentType(filePath);
            int oErrs = 0, oWrns = 0;
            // Lightweight loading is requested only when there are no virtual components; a full
            // load is used when they must be found and renamed.
            int openOpt = (vComps.Count > 0) ? (int)swOpenDocOptions_e.swOpenDocOptions_Silent
                : (int)(swOpenDocOptions_e.swOpenDocOptions_Silent
                    | swOpenDocOptions_e.swOpenDocOptions_OverrideDefaultLoadLightweight
                    | swOpenDocOptions_e.swOpenDocOptions_LoadLightweight);
            ModelDoc2 mDoc = SwUtility.SldApp.OpenDoc6(filePath, (int)fileType, openOpt, "", ref oErrs, ref oWrns);

            if (vComps.Count > 0)
            {
                // Managers whose component is not found in the reopened document are dropped
                // before any rename.
                vComps.RemoveAll(vMgr => !vMgr.SearchVirtualComp(mDoc));

                // All components take temporary names first, then final names, so a swap between
                // two components does not collide in the middle. The first final rename that fails
                // makes every manager call RenameVirtualComp(true).
                foreach (clsVirtualMgr vMgr in vComps)
                {
                    vMgr.RenameTmpVirtualComp();
                }

                foreach (clsVirtualMgr vMgr in vComps)
                {
                    if (!vMgr.RenameVirtualComp(false))
                    {
                        foreach (clsVirtualMgr vMgrAll in vComps)
                        {
                            vMgrAll.RenameVirtualComp(true);
                        }
                        break;
                    }
                }
            }

            mDoc.EditRebuild3();
            mDoc.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref oErrs, ref oWrns);
            // The document is closed by its file name, because that is what QuitDoc takes.
            SwUtility.SldApp.QuitDoc(Path.GetFileName(filePath));
        }

        private void dgvList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the new-name cell starts editing at once. The false argument leaves the
            // text unselected.
            if (e.ColumnIndex == CLM_NEW_FILE_NAME)
            {
                dgvList.BeginEdit(false);
            }
        }

        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The new-name cell's ReadOnly is assigned only here, replacing the column's designer
            // ReadOnly = true. A cell becomes editable only once this handler has run for it,
            // which also decides whether AddPrefixAndSuffix treats the row as editable.
            if ((e.RowIndex >= 0))
            {
                DataGridViewRow row = dgvList.Rows[e.RowIndex];

                // Both columns read the ClmInfo flags, which are parsed from the cell text.
                if (e.ColumnIndex == CLM_FILE_NAME || e.ColumnIndex == CLM_NEW_FILE_NAME)
                {
                    int nInfo = int.Parse(row.Cells[CLM_INFO].Value.ToString());
                    bool bLnkOrAcs = ((nInfo & (INF_LINK | INF_ACCESS | INF_VAULT)) != 0);
                    bool bDupe = ((nInfo & INF_DUPE) != 0);

                    switch (e.ColumnIndex)
                    {
                        case CLM_FILE_NAME:
                            // LinkResult
                            if ((nInfo & INF_VAULT) == INF_VAULT)
                            {
                                // A vault row is painted Tomato across the whole row. Otherwise
                                // the row is reset to white and only the file-name cell turns
                                // yellow for a link or access problem.
                                row.DefaultCellStyle.BackColor = Color.Tomato;
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.White;
                                row.Cells[CLM_FILE_NAME].Style.BackColor = (bLnkOrAcs ? Color.Yellow : Color.White);
                            }
                            break;
                        // The new name turns yellow for a duplicate unless the row is in a vault,
                        // and it is locked by any link, access or vault flag.
                        case CLM_NEW_FILE_NAME:
                            // UpdateName
                            if ((nInfo & INF_VAULT) != INF_VAULT)
                            {
                                row.Cells[CLM_NEW_FILE_NAME].Style.BackColor = (bDupe ? Color.Yellow : Color.White);
                            }

                            //名前が変更できない環境なら編集不可
                            row.Cells[CLM_NEW_FILE_NAME].ReadOnly = bLnkOrAcs;
                            break;
                    }
                }
            }
        }

        private void FrmFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close saves the settings. If saving fails, OK closes anyway and Cancel keeps
            // the form open.
            if (!RenameFiles.SaveEnv(this, null))
            {
                if (Message.ShowOKCancelMessage(Properties.Resources.APP_NAME,
                    Properties.Resources.MSG_SAVE_ERR) == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        #region プレフィックスサフィックス

        private void cbPrefix_CheckedChanged(object sender, EventArgs e)
        {
            // Checking applies the prefix text, which does nothing while the text is empty.
            // Unchecking strips the recorded prefix from every row and empties the box.
            txtPrefix.Enabled = cbPrefix.Checked;

            if (cbPrefix.Checked)
                AddPrefixAndSuffix(cbPrefix.Checked, false);

            if (!cbPrefix.Checked)
            {
                DeletePrefixAndSuffix(true, false);
                txtPrefix.Clear();
            }
        }

        private void txtPrefix_Leave(object sender, EventArgs e)
        {
            // The old prefix is stripped before the new one is added, so editing the text replaces
            // the prefix instead of stacking a second one.
            DeletePrefixAndSuffix(true, false);
            AddPrefixAndSuffix(true, false);
        }

        private void cbSuffix_CheckedChanged(object sender, EventArgs e)
        {
            // Same behaviour as the prefix box, for suffixes.
            txtSuffix.Enabled = cbSuffix.Checked;

            if (cbSuffix.Checked)
                AddPrefixAndSuffix(false, cbSuffix.Checked);

            if (!cbSuffix.Checked)
            {
                DeletePrefixAndSuffix(false, true);
                txtSuffix.Clear();
            }
        }

        private void txtSuffix_Leave(object sender, EventArgs e)
        {
            // Strip, then re-add, so a changed suffix replaces the old one.
            DeletePrefixAndSuffix(false, true);
            AddPrefixAndSuffix(false, true);
        }

        #endregion

        #region フィルター

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Both the radio button being unchecked and the one being checked raise
            // CheckedChanged; the Checked test applies each filter once.
            if (rbAll.Checked)
                FilteringList(Properties.Resources.FILTER_SHOW_ALL);
        }

        private void rbVirtual_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVirtual.Checked)
                FilteringList(Properties.Resources.FILTER_SHOW_VIRTUAL);
        }

        private void rbNonVirtual_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNonVirtual.Checked)
                FilteringList(Properties.Resources.FILTER_SHOW_NONVIRTUAL);
        }
        #endregion
    }
}
