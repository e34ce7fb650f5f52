/*
 * Shows an assembly's referenced files and lets the user point each reference at a different
 * folder, or give it a new file name, before the assembly is rewritten. On load, LoadPartsList
 * builds Results from the assembly's references and searches the application's search folders and
 * the assembly's own folder. RemakeList then turns Results into grouped rows in dgvList: one
 * parent row per reference, followed by one row per alternative folder. Folders the user adds to
 * dsFind.TFind are searched by btnFindAll_Click, which keeps checked rows through SelectSave and
 * IsSelected. btnSaveOpen_Click checks names, backs up the assembly, redirects the checked
 * references through clsRefFilesMgr and restores the backup when rewriting fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    public partial class FrmMatchList : Form
    {
        /// <summary>
        /// dgvList_CellPainting treats first-column text starting with this two-space prefix as an
        /// indented row, and draws no checkbox in the new-path column for it.
        /// </summary>
        const string STR_INDENT = "  ";
        /// <summary>
        /// Upper-cased vault root with a trailing separator, set in Form1_Load only for an assembly
        /// inside the vault; while it is empty, IsInRoot and IsParentRoot return true for every
        /// path.
        /// </summary>
        string findRoot = "";
        //
        string AsmPath;
        SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>
        /// Filter used by the last RemakeList call; btnFindAll_Click compares it with cbAll to
        /// decide whether to warn before clearing.
        /// </summary>
        bool bAll=false;
        /// <summary>
        /// Set only after BackupAsm copies the file, so RecoverAsm never copies back from a backup
        /// that was not made.
        /// </summary>
        bool bBackuped=false;
        /// <summary>
        /// Taken from the assembly on the first depth-0 InitFindResult call and reused afterwards,
        /// so names changed through SetNewFileName survive later searches.
        /// </summary>
        List<clsRefFile> RefFiles;
        /// <summary>
        /// One clsFindResult per reference, rebuilt by InitFindResult; the search methods add
        /// candidate folders to its entries, and RemakeList displays them.
        /// </summary>
        List<clsFindResult> Results;
        //
        bool bSelected=false;
        /// <summary>
        /// Full paths (folder + file name) of rows checked in column 3, captured by SelectSave
        /// before the grid is cleared and looked up by IsSelected during the rebuild.
        /// </summary>
        List<string> Selecteds;
        /// <summary>
        /// Location of the copy made by BackupAsm; RecoverAsm copies it back, and the recovery
        /// error message shows it.
        /// </summary>
        string BackupPath;
        /// <summary>
        /// Set when a first-column edit changes a file name; btnSaveOpen_Click refuses to save
        /// while it is true, and RemakeList clears it.
        /// </summary>
        bool bRenamed=false;
        //
        clsListCtrl ctl;
        /// <summary>
        /// Supplies the file and folder existence checks and listings used by the search methods;
        /// its cEf decides whether vault handling applies.
        /// </summary>
        clsFileCtl cFc;

        //データグリッドのカラムインデックス（固定）
        const int CLM2_txtPATH=1;
        /// <summary>
        /// Indexes follow the order of the AddRange call for dgvFindPath's columns, where index 0
        /// is the enable checkbox; they must change if the columns are reordered.
        /// </summary>
        const int CLM2_cbFOLLOW=2;
        const int CLM2_cbFIRSTONLY=3;

        /// <summary>
        /// 起動時にやること
        /// 引数を変数に格納する
        /// 起動時の初期化
        /// </summary>
        /// <param name="asmPath"></param>
        /// <param name="_swApp"></param>
        /// <param name="bAll"></param>
        public FrmMatchList(string asmPath, SolidWorks.Interop.sldworks.SldWorks _swApp, bool bAll)
        {
            // Must run first, because every statement below uses controls it creates, such as
            // cbAll and dgvList.
            InitializeComponent();
            // Mono: 初期化中に設定した入れ子の BindingSource は表(TFind)を解決しないので、解決しなおす
            tFindBindingSource.DataMember = "TFind";
            AsmPath=asmPath;
            swApp=_swApp;
            bBackuped=false;
            Results = new List<clsFindResult>();
            Selecteds = new List<string>();
            BackupPath="";
            // The parameter bAll hides the field of the same name, so only the checkbox is set
            // here; the field takes cbAll's value when RemakeList runs in Form1_Load.
            cbAll.Checked=bAll;
            findRoot = "";
            // clsListCtrl is given dgvList here, so it works on the same grid that RemakeList
            // clears and refills.
            ctl = new clsListCtrl(swApp,asmPath,dgvList, -1, this);
            // The shared OpenAssemblyEx.cEf may be null; Form1_Load checks for this before using
            // vault features.
            cFc = new clsFileCtl(OpenAssemblyEx.cEf, this);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Restores saved settings before the vault checks below, which may then overwrite
            // cbGetLast.
            OpenAssemblyEx.LoadEnv(this);

            if ((cFc.cEf != null) && cFc.cEf.IsEPDM) 
            {
                cbGetLast.Checked = (OpenAssemblyEx.bGetLastest == true);

                if (cFc.cEf.IsInVault(AsmPath))
                {
                    // For example, a VaultRootLast of c:\vault\proj becomes C:\VAULT\PROJ\, the
                    // case-folded form with a trailing separator that IsInRoot and IsParentRoot
                    // compare against by prefix.
                    findRoot = (cFc.cEf.VaultRootLast + Path.DirectorySeparatorChar).ToUpper();
                }
            }
            else
            {
                // Outside vault mode the latest-version option is forced off and cannot be
                // changed.
                cbGetLast.Checked = false;
                cbGetLast.Enabled = false;
            }

          
            this.Text = Properties.Resources.APP_NAME+" ("+AsmPath+")";
            // Must come before RemakeList, which only displays what Results already holds.
            LoadPartsList(AsmPath, 0);
            RemakeList(cbAll.Checked);
        }

        
        //参照フォルダ選択
        private void btnRef_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the typed path only when that folder exists.
            if ((txtPath.Text.Length > 0) && Directory.Exists(txtPath.Text))
            {
                DlgRefFld.SelectedPath = txtPath.Text;
            }
            DlgRefFld.Description = Properties.Resources.MSG_REF_DESC;
            if (DlgRefFld.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = DlgRefFld.SelectedPath;
            }
            // Vault information is read again after the dialog closes, whether or not a folder was
            // chosen.
            if (OpenAssemblyEx.cEf != null)
            {
                OpenAssemblyEx.cEf.ReGetVInfos();
            }
        }

        //リストへの検索パス追加
        private void btnAdd_Click(object sender, EventArgs e)
        {

            // Trailing separators are removed so that D:\parts\ and D:\parts give the same row; a
            // drive such as D:\ is trimmed to D:, and the check below puts its separator back.
            string dir=txtPath.Text.Trim().TrimEnd(Path.DirectorySeparatorChar);
            
            if (dir.EndsWith(":"))
            {
                dir += Path.DirectorySeparatorChar;
            }
            
            if (dir.Length > 0)
            {
                char[] invalid = Path.GetInvalidPathChars();
                if(dir.IndexOfAny(invalid) < 0) //不正文字が無い
                {
                    // The new search row starts enabled only if the folder exists now; its follow
                    // and first-only flags are copied from the checkboxes.
                    DsFind.TFindRow data = dsFind.TFind.NewTFindRow();
                    data.ClmCbEnable = (Directory.Exists(dir));
                    data.ClmTxtFindPath = dir;
                    data.ClmCbFollow = cbFollow.Checked;
                    data.ClmCbFirstOnly = cbFirstOnly.Checked;
                    //
                    try
                    {
                        // FindFiles looks rows up with TFind.Rows.Find(path), so the path is the
                        // table's key, and adding a path that is already listed throws the
                        // ConstraintException caught below.
                        dsFind.TFind.Rows.Add(data);
                        // The new row is found through the binding source and selected, which
                        // raises dgvFindPath_SelectionChanged and enables Delete.
                        int id=tFindBindingSource.Find("ClmTxtFindPath", dir);
                        if (id >= 0)
                        {
                            dgvFindPath.Rows[id].Selected = true;
                        }
                    }
                    catch (ConstraintException)
                    {
                        Common.Message.ShowWarningMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_DUPE);
                    }
                }
                else
                {
                    Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_INVALID_PATH);
                }
            }
            else
            {
                Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_NULL_PATH);
            }
        }

        //検索パス削除
        private void btnDel_Click(object sender, EventArgs e)
        {
            // MultiSelect is off on this grid, so this loop removes at most one row.
            foreach(DataGridViewRow row in dgvFindPath.SelectedRows)
            {
                dgvFindPath.Rows.Remove(row);
            }
        }

        //中止
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell an abort apart from a save, which closes with OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        //保存して終了
        private void btnSaveOpen_Click(object sender, EventArgs e)
        {
            // Starts as No, so the form stays open unless a branch below sets Yes.
            DialogResult res = DialogResult.No;
            // A name edit in the grid blocks saving until RemakeList runs again and clears
            // bRenamed.
            if (!bRenamed){
                // When there are changes, the steps are: unique-name check, confirmation, backup,
                // rewrite; any failure sets res back to No so the form stays open.
                if (IsRenewalNeeded())
                {
                    if (CheckDupe())
                    {
                        res = Common.Message.ShowYesNoMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_CHANGE);
                        if (res == DialogResult.Yes)
                        {
                            if (BackupAsm())
                            {
                                // SaveAsm sets this when at least one reference had already been
                                // redirected before the failure; only in that case is the backup
                                // copied back.
                                bool bErrChanged = false;//変更してからのエラーかどうか。
                                if (!SaveAsm(out bErrChanged))
                                {
                                    res = DialogResult.No;
                                    if (bErrChanged)
                                    {
                                        Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_ERR_CHG);
                                        if (!RecoverAsm())
                                        {
                                            string msg = Properties.Resources.MSG_ERR_RECOV.Replace("$bakpath$", BackupPath);
                                            Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, msg);
                                        }
                                    }
                                    else
                                    {
                                        Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_ERR_CHG2);
                                    }
                                }
                            }
                            else
                            {
                                res = DialogResult.No;
                                Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_ERR_BAK);
                            }
                        }
                    }
                    else
                    {
                        Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_DUPE_FNAME);
                    }
                    
                }
                else
                {
                    // With nothing to change, the user is asked whether to close anyway; Yes
                    // closes with OK.
                    res = Common.Message.ShowYesNoMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_NO_CHANGE);
                }
                if (res == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                Common.Message.ShowWarningMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_RENAME);
            }
        }
        private bool CheckDupe()
        {
            // Stops at the first name met twice ignoring case, for example Part1 and PART1, and
            // returns false; an empty Results gives true.
            bool rc = true;
            HashSet<string> hs=new HashSet<string>();
            foreach (var r in Results)
            {
              rc = hs.Add(r.rf.fname.ToUpper());//すでに存在したらfalse
              if (!rc)
              {
                  break;
              }
            }
            return rc;
        }

        //検索して一覧作成
        private void btnFindAll_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the synchronous search, so a second click cannot
            // start another one; it is enabled again at the end of the handler.
            btnFindAll.Enabled = false;
            tsslMsg.Text = "";  
            //追加表示から標準検索に切り替えたら追加登録をクリアしていいかワーニングだす
            DialogResult res = System.Windows.Forms.DialogResult.Yes;
            // The warning appears only when leaving the show-all view (bAll true, cbAll now off)
            // while IsChanged finds a checked row.
            if ((bAll)&&(!cbAll.Checked)&& (IsChanged()))
            {
                res = BRIVIMEX.ES.SWAT.Common.Message.ShowYesNoMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_CLEAR);
            }
            if(res == System.Windows.Forms.DialogResult.Yes)
            {
                // Must run before Rows.Clear, because it reads the checked rows from the grid so
                // that RemakeList can check them again.
                SelectSave();
                dgvList.Rows.Clear();
                //新検索リスト
                LoadPartsList(AsmPath, 0);
                //
                List<clsFindParam> findParas = new List<clsFindParam>();
                // Only enabled search rows become parameters; disabled rows stay in the table but
                // are skipped.
                foreach (DsFind.TFindRow row in dsFind.TFind.Rows)
                {
                    if (row.ClmCbEnable)
                    {
                        clsFindParam para = new clsFindParam( row.ClmTxtFindPath, row.ClmCbFollow, row.ClmCbFirstOnly );
                        findParas.Add(para);
                    }
                }
                //参照ファイル検索
                FindFiles(findParas, clsFindResult.Find_Type_e.USR);
                RemakeList(cbAll.Checked);
            }
            btnFindAll.Enabled = true;
        }

        /// <summary>
        /// Returns early unless the cell is in the new-path column of a data row; RowIndex is -1
        /// for the header.
        /// </summary>
        private void dgvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if(e.ColumnIndex == clsListCtrl.CLM_cbNEWPATH)
            {
                if (e.RowIndex >= 0)
                {
                    string file = Val2Str(dgvList.Rows[e.RowIndex].Cells[0].Value);//1列目
                    if ((file.Length > 0) && ( file.StartsWith(STR_INDENT)))
                    {
                        // Only the background is painted and e.Handled is set, so the default
                        // checkbox is not drawn on indented rows.
                        bool selected = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
                        e.PaintBackground(e.CellBounds, selected);
                        //
                        e.Handled = true;//描画済みにする
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a search row copies its path and flags into the edit controls so they can be
        /// reused for Add; the casts expect the checkbox cells to hold bools.
        /// </summary>
        private void dgvFindPath_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvFindPath.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvFindPath.SelectedRows[0];
                //
                txtPath.Text = row.Cells[CLM2_txtPATH].Value.ToString();
                cbFollow.Checked = (bool)row.Cells[CLM2_cbFOLLOW].Value;
                cbFirstOnly.Checked = (bool)row.Cells[CLM2_cbFIRSTONLY].Value;
            }
            // Delete is enabled only while a search row is selected.
            btnDel.Enabled = (dgvFindPath.SelectedRows.Count > 0);
        }

        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            // A click in the new-path column makes that row the single checked row of its group
            // through SelectUniq.
            if (col == clsListCtrl.CLM_cbNEWPATH)
            {
                SelectUniq(e.RowIndex);
            }
        }

        private void dgvList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // oldName is read before CommitEdit, and the committed text is read after it, so a
                // rename can be detected.
                if (dgvList.IsCurrentCellDirty)//修正された
                { 
                    string oldName = Val2Str(dgvList.Rows[e.RowIndex].Cells[0].Value);
                    dgvList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    //
                    string new_fname = Val2Str(dgvList.Rows[e.RowIndex].Cells[clsListCtrl.CLM_txtFNAMEORG].Value);
                    if (new_fname.Length > 0)
                    {
                        string parent_fname = Val2Str(dgvList.Rows[e.RowIndex].Cells[0].Value);
                        // The original name is combined with the folder in column 4 to get the key
                        // of a clsRefFile; for example, folder D:\a and name b.x give D:\a\b.x,
                        // which must equal its fpath_org.
                        string fpath_org = Path.Combine(Val2Str(dgvList.Rows[e.RowIndex].Cells[4].Value), new_fname);

                        int id = RefFiles.FindIndex(x =>  ( x.fpath_org == fpath_org ));
                        if (id >= 0)
                        {
                            // The typed name goes through SetNewFileName, and the cell is then
                            // reset to whatever name the object keeps.
                            RefFiles[id].SetNewFileName(parent_fname);
                            dgvList.Rows[e.RowIndex].Cells[0].Value = RefFiles[id].fname;
                            //
                            if (RefFiles[id].fname != oldName)
                            {
                                // Any real name change blocks saving until the list is rebuilt.
                                bRenamed = true;
                            }
                            // Red marks a reference whose name now differs from the original, as
                            // reported by IsRename.
                            Color col = (RefFiles[id].IsRename()) ? Color.Red : Color.Black;
                            dgvList.Rows[e.RowIndex].Cells[0].Style.ForeColor = col;
                        }
                     
                    }
                }
            }
        }

        private void FrmMatchList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written back on every close, including Cancel.
            OpenAssemblyEx.SaveEnv(this);
        }

        private string Val2Str(object val)
        {
            // Both null and an empty value become "", so callers can test Length without a null
            // check.
            string rc = "";
            if ((val != null) && (val.ToString().Length > 0))
            {
                rc = val.ToString();
            }
            return rc;
        }
        private bool IsNull(object o)
        {
            // An empty first column is how the grid marks a non-parent row in a group;
            // GetFilesRange and SelectSave depend on it.
            return ((o == null) || (o.ToString().Length == 0));
        }

        private string GetPathByRow(DataGridViewRow row)
        {
            string rc="";
            // Column 7 holds the file name and column 4 the folder; a row without a name gives "".
            if (!IsNull(row.Cells[7].Value))
            {
                rc = System.IO.Path.Combine(row.Cells[4].Value.ToString(), row.Cells[7].Value.ToString());
            }
            return rc;
        }

        /// <summary>
        /// asmpath内の参照情報より結果リスト
        /// </summary>
        /// <param name="asmPath"></param>
        /// <returns></returns>
        private bool InitFindResult(string asmPath,int depth)
        {
            // Opens the assembly through clsRefFilesMgr, reads its references and closes it again.
            // At depth 0, Results is cleared, and on every call after the first the stored
            // RefFiles replace the list just read. Each reference becomes a clsFindResult with the
            // given depth. Returns false, leaving Results untouched, when the document cannot be
            // opened.
            bool rc = false;
            //
            clsRefFilesMgr refMgr = new clsRefFilesMgr(swApp, asmPath);
            rc = refMgr.OpenDoc();
            if(rc)
            {
                List<clsRefFile> refs = refMgr.GetRefFiles();
                refMgr.CloseDoc();
                //
                if (depth == 0)
                {
                    Results.Clear();
                    if (RefFiles == null) 
                    {
                        RefFiles = refs;
                    }
                    else 
                    {
                        // On later calls the freshly read list is discarded, so renames recorded
                        // in RefFiles are kept.
                        refs = RefFiles;
                    }
                }

                foreach (var ref_item in refs)
                {
                    clsFindResult res = new clsFindResult(swApp, ref_item, depth,this,cFc);
                    Results.Add(res);
                }
            }
            return rc;
        }

        private int FindFilesRecursive(List<string> findPaths,clsFindResult.Find_Type_e typ)
        {
            // For each result and each folder, the candidate paths from ctl.GetRecursiveSerchPaths
            // are checked, and the folder of each existing file is recorded under typ. The return
            // value counts these hits.
            int cnt=0;
            string cur_parent_fld = "";
            foreach (var find in Results)
            {
                foreach (var fld in findPaths)
                {
                    var f = ctl.GetRecursiveSerchPaths(fld, find.rf.fpath);
                    
                    foreach (var fpath in f)
                    {
                        if (cFc.ExistFile(fpath))
                        {
                            find.AddFld(Path.GetDirectoryName(fpath), typ);
                            cnt++;
                        }
                    }
                }
                //１と２は（上）その場に存在するファイルを検索、３は親ファイルが使っていたフォルダを再帰検索
                if (typ == clsFindResult.Find_Type_e.PRI)
                {
                    // With PRI, each result is also searched in the folder that the result before
                    // it reported through FldUseSW; the first result has none, so it skips this
                    // step.
                    if (cur_parent_fld.Length > 0)
                    {
                        var f = ctl.GetRecursiveSerchPaths(cur_parent_fld, find.rf.fpath);
                        foreach (var fpath in f)
                        {
                            if (cFc.ExistFile(fpath))
                            {
                                find.AddFld(Path.GetDirectoryName(fpath), typ);
                                cnt++;
                            }
                        }
                    }
                    //参照フォルダ付け替えチェック版
                    if (find.FldUseSW != null)
                    {
                        // Updated after the search, so this folder applies to the next result, not
                        // to the current one.
                        cur_parent_fld = find.FldUseSW;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// アセンブリのパスから、参照ファイルを検索しリストに設定
        /// </summary>
        /// <param name="findParas">検索対象のフォルダと検索条件</param>
        private int FindFiles(List<clsFindParam> findParas, clsFindResult.Find_Type_e typ)
        {
            // For each parameter whose folder exists, lists its files (including subfolders when
            // bFollow is set), and for each file whose name matches a depth-0 reference ignoring
            // case, records the file's folder under typ. A USR folder that does not exist is
            // disabled in TFind and reported afterwards. Returns the number of matches.
            int findcnt = 0;
            bool erase = false;
            bool bErr = false;//特にサーバーのグループポリシーで認可されてないやつ
            tsslMsg.Text = "";
            ssStatus.Update();

            foreach (var para in findParas)
            {
                //find.findPaths に入るものがフォルダではないことがある SLustMxを開いて実行すると該当
                if (cFc.ExistFolder(para.path))
                {
                    //SubDir含めて検索してもＯＫなら検索、参照渡しに対応
                    string[] sFiles = GetFilesEx(para.path, para.bFollow,ref bErr);
                    if ((sFiles != null)&&(sFiles.Count() > 0))
                    {
                        foreach (var src in sFiles)
                        {
                            //ファイル名そのもの
                            string fname = Path.GetFileName(src);
                            //フォルダパス
                            string dir = Path.GetDirectoryName(src);

                            //参照として登録登録済みであれば追加する
                            int id = Results.FindIndex(x => x.rf.fname.ToUpper() == fname.ToUpper());
                            // Files match by name only, ignoring case, and FindIndex returns the
                            // first match; a file D:\x\Bolt.x matches a reference Bolt.x wherever
                            // that reference lives.
                            if (id >= 0)
                            {
                                if (Results[id].depth == 0)//複数階層の参照は検索対象外
                                {
                                    Results[id].AddFld(dir, typ);
                                    findcnt++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (typ == clsFindResult.Find_Type_e.USR)
                    {
                        // Finds the row by its key path; unchecking it excludes the folder from
                        // later searches without deleting the row.
                        DataRow existRow = dsFind.TFind.Rows.Find(para.path);
                        if (existRow != null)
                        {
                            existRow["ClmCbEnable"] = false;
                            erase = true;
                        }
                    }
                }
            }
            //
            tsslMsg.Text = bErr ? Properties.Resources.MSG_FLD_AUTH : "Search End";
            if (erase)
            {
                Common.Message.ShowWarningMessage(Properties.Resources.APP_NAME,Properties.Resources.MSG_DISABLED);
            }
            return findcnt;
        }

        private string[] GetFilesEx(string fld, bool bFollow,ref bool bErr)
        {
            // Recursive listing limited by findRoot. Files are listed only for folders inside the
            // root. A folder outside it is still descended only when it is an ancestor of the
            // root, so the search can reach the root without collecting files above it. For
            // example, with root C:\V\P\, C:\V is skipped but descended, while C:\V\Q stops there.
            // An exception sets bErr and returns the files gathered so far.
            string[] sFiles = new string[0];
            
            if (cFc.ExistFolder(fld))
            {
                try{    
                        if (IsInRoot(fld))
                        {
                            tsslMsg.Text = "Searching : "+fld;
                            ssStatus.Update();
                            sFiles = cFc.GetFiles(fld); 
                        }
                        else
                        {
                            tsslMsg.Text = "Skipping : "+fld;
                            ssStatus.Update();
                            // Changes only the local copy; children of an ancestor folder inherit
                            // bFollow and are tested the same way.
                            bFollow &= IsParentRoot(fld);
                        }
                        
                        if (bFollow){
                           foreach(var d in cFc.GetFolders(fld) )
                           {
                               string[] sFiles2 = GetFilesEx(d, bFollow,ref bErr);
                               if ((sFiles2 != null)&&(sFiles2.Length > 0)) {
                                   // Each subfolder's files are appended by building a new array
                                   // from the old one and the new one.
                                   string[] cpLists = new string[sFiles.Length + sFiles2.Length];
                                   sFiles.CopyTo(cpLists, 0);
                                   sFiles2.CopyTo(cpLists, sFiles.Length);
                                   sFiles = cpLists;
                               }
                           }
                       }
                   }
                   catch
                   {
                           bErr = true;
                   }
            }
            return sFiles;
        }
        /// <summary>
        /// 検索範囲のルートかどうか
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsInRoot(string path)
        {
            // True when findRoot is empty; otherwise true when the upper-cased path, with a
            // separator added, starts with findRoot. For example, c:\v\p\sub becomes C:\V\P\SUB\,
            // which matches C:\V\P\. The added separator keeps C:\V\PX from matching C:\V\P\.
            bool rc = true;
            if (findRoot.Length > 0)
            {
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar;
                }
                rc = path.ToUpper().StartsWith(findRoot);
            }
            return rc;
        }
        /// <summary>
        /// 上層にサーチルートが存在するかどうか
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsParentRoot(string path)
        {
            // The reverse prefix test: c:\v becomes C:\V\, which starts C:\V\P\, so the folder
            // lies above the root and returns true.
            bool rc = true;
            if (findRoot.Length > 0)
            {
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path +=  Path.DirectorySeparatorChar;
                }
                rc = findRoot.StartsWith(path.ToUpper());
            }
            return rc;
        }

        private void RemakeList(bool ball)
        {
            // Rebuilds dgvList from Results. For each result that passes the IsList filter, a
            // parent row is added for the original folder, followed by rows for the option,
            // priority and user folders. A row is checked when its full path is in Selecteds.
            bAll = ball;
            dgvList.Rows.Clear();
            foreach (var find in Results)
            {
                //フィルタリング
                if (find.IsList(ball))
                {
                    // Reset for each group, so it reflects only this group's rows.
                    bSelected = false;//このリスト以下のファイルが追加されているかどうか
                    //親ファイル
                    DataGridViewRow rowp = ctl.AddListRow(clsFindResult.Find_Type_e.ORG, find.rf, find.rf.fld, find.depth, IsSelected(find.rf.fname, find.rf.fld), find.bexist);
                    //その他ファイル
                    foreach (string fld_opt in find.flds_opt)
                    {
                        ctl.AddListRow(clsFindResult.Find_Type_e.OPT, find.rf, fld_opt, find.depth, IsSelected(find.rf.fname, fld_opt), true);
                    }
                    //優先ファイル
                    foreach (string fld_pri in find.flds_pri)
                    {
                        ctl.AddListRow(clsFindResult.Find_Type_e.PRI, find.rf, fld_pri, find.depth, IsSelected(find.rf.fname, fld_pri), true);
                    }
                    //ユーザ指定
                    foreach (string fld_usr in find.flds_usr)
                    {
                        ctl.AddListRow(clsFindResult.Find_Type_e.USR, find.rf, fld_usr, find.depth, IsSelected(find.rf.fname, fld_usr), true);
                    }
                    //固定行にする
                    if (!bSelected)
                    {
                        // If no row of the group was restored as checked, the parent row is
                        // checked and locked, so every group keeps one choice.
                        rowp.Cells[3].Value = true;
                        rowp.Cells[3].ReadOnly = true;
                    }
                }
            }
            ctl.UpdateInfoColumn();
            dgvList.ClearSelection();
            //
            bRenamed = false;
        }

        /// <summary>
        /// アセンブリファイル名から再帰的に参照解決するので、
        /// 参照関係に不具合があると、ここが再帰的に呼ばれておち行ることに要注意
        /// </summary>
        /// <param name="asmPath"></param>
        private void LoadPartsList(string asmPath,int depth)
        {
            // Always starts at depth 0, which clears Results, so the searches below fill a fresh
            // list.
            InitFindResult(asmPath,0);
            //
            if (swApp.GetUserPreferenceToggle(0))
            {
                List<string> findPaths = GetOptionPath();
                // Runs only when the application's user preference toggle 0 is on; the assembly's
                // own folder is searched as PRI in every case.
                FindFilesRecursive(findPaths, clsFindResult.Find_Type_e.OPT);//推奨的な優先度
            }
            List<string> findPaths2 = new List<string> ();
            findPaths2.Add(Path.GetDirectoryName(asmPath));
            FindFilesRecursive(findPaths2, clsFindResult.Find_Type_e.PRI);//本気の最優先度

        }
        /// <summary>
        /// 変更されているかどうか
        /// </summary>
        /// <returns></returns>
        private bool IsChanged()
        {
            // True as soon as a row whose CLM_txtFNAMEORG cell is empty has its column 3 checkbox
            // set; the cast expects that cell to hold a bool.
            bool rc = false;
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                if (Val2Str(row.Cells[clsListCtrl.CLM_txtFNAMEORG].Value).Length == 0)
                {
                    if ((bool)row.Cells[3].Value)
                    {
                        rc = true;
                        break;
                    }
                }
            }
            return rc;
        }
        /// <summary>
        /// ランチャーに登録されている参照フォルダ
        /// </summary>
        /// <returns></returns>
        private List<string> GetOptionPath()
        {
            // Splits the application's search-folder string on ';', so D:\a;D:\b gives two
            // entries; an empty string gives an empty list.
            List<string> findPaths = new List<string>();
            string findFlds = swApp.GetSearchFolders(0);
            if (findFlds.Length > 0)
            {
                findPaths = findFlds.Split(';').ToList<string>();
            }
            return findPaths;
        }

        private void button7_Click(object sender, EventArgs e)
        {

        }
        private bool IsRenewalNeeded()
        {
            // Also true when any stored reference reports IsRename, even though no other row is
            // checked.
            bool rc = IsChanged();
            if (!rc)
            {
                foreach (var file in RefFiles)
                {
                    rc = file.IsRename();
                    if (rc)
                    {
                        break;
                    }
                }
            }
            return rc;
        }
        private bool SaveAsm(out bool bRewrited)
        {
            // Opens the assembly and walks the grid rows in order. A row with a name in column 0
            // starts a group and sets the current new name, the original name (column 1) and the
            // original folder (column 4); rows without a name inherit them. The first failed
            // rename stops the loop.
            bool rc = true;
            bRewrited = false;
            string ChgName="";
            string ChgPath="";
            string Path_chked="";
            clsRefFilesMgr refMgr = new clsRefFilesMgr(swApp, AsmPath);
            rc = refMgr.OpenDoc();
            if (rc)
            {
                foreach (DataGridViewRow row in dgvList.Rows)
                {
                    string objname = Val2Str(row.Cells[0].Value);
                    if (objname.Length > 0)
                    {
                        ChgName = objname;
                        ChgPath = Val2Str(row.Cells[1].Value);
                        Path_chked = Val2Str(row.Cells[4].Value);
                    }
                    bool check=ToB(row.Cells[3].Value);
                    //
                    string fld_org = Val2Str(row.Cells[4].Value);

                    if (check)
                    {
                        // For example, a parent row with folder D:\old, original name P.x and new
                        // name Q.x, plus a checked row with folder D:\new, redirects D:\old\P.x to
                        // D:\new\Q.x.
                        string path_org = Path.Combine(Path_chked, ChgPath);
                        string path_new = Path.Combine(fld_org, ChgName);
                        if (path_org != path_new)
                        {
                            rc = refMgr.RenameRefFile(path_org, path_new);
                            if (!rc)
                            {
                                break;
                            }
                            // Set only after a rename succeeds, so the caller restores the backup
                            // only when the document was actually changed.
                            bRewrited = true;
                        }
                    }
                }
                // The document is saved only when something was redirected and every rename
                // succeeded; it is closed either way.
                if (bRewrited && rc)
                {
                    rc =refMgr.Save();
                }
                refMgr.CloseDoc();
            }
            return rc;
        }

        private bool BackupAsm()
        {
            bool rc = true;
            // One backup folder per second, named with yyyyMMddHHmmss, under backup beside the
            // assembly.
            string dir = Path.Combine(Path.GetDirectoryName(AsmPath),"backup", DateTime.Now.ToString("yyyyMMddHHmmss"));
            try
            {
                //入ってなけりゃ作る
                if(!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                BackupPath=Path.Combine(dir, Path.GetFileName(AsmPath));
                // File.Copy does not overwrite here, so a backup that already exists at this path
                // makes the copy throw and BackupAsm return false.
                File.Copy(AsmPath, BackupPath);
                rc = true;//success
                bBackuped = true;
            }
            catch 
            {
                rc = false;
            }
            return rc;
        }
        /// <summary>
        /// 置き換えられたら、バックアップしたパスから引っかけてくる
        /// </summary>
        /// <returns></returns>
        private bool RecoverAsm()
        {
            bool rc = true;
            // Returns true without copying anything when no backup was made.
            if (bBackuped)
            {
                //とりあえず反転させる
                try
                {
                    File.Copy(BackupPath, AsmPath, true);//上書き
                }
                catch 
                {
                    rc = false;
                }
            }
            return rc;
        }

        private bool ToB(object o)
        {
            // Null gives false; the cast expects any other value to be a bool.
            return ((o != null)&& ((bool)o));
        }

        private void SelectSave()
        {
            // The file name for a row comes from the nearest row above it with a non-empty column
            // 0, so group rows get their parent's name.
            Selecteds.Clear();
            string fname = null;
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                if (!IsNull(row.Cells[0].Value))
                {
                    fname = row.Cells[0].Value.ToString();
                }
                if ((bool)row.Cells[3].Value)
                {
                    string newStr = Path.Combine(row.Cells[4].Value.ToString(), fname);
                    Selecteds.Add(newStr);
                }
            }
        }
        private bool IsSelected(string fname, string fld)
        {
            // Uses an exact, case-sensitive comparison with the paths stored by SelectSave.
            string fpath = Path.Combine(fld, fname);
            bool rc=(Selecteds.FindIndex(x => x==fpath) >= 0);
            bSelected |= rc;
            return rc;
        }

        /// <summary>
        /// 検索結果ごとに更新する優先フォルダを定める
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectUniq(int rowIndex)
        {
            // Checks and locks only the clicked row within its group, and unchecks and unlocks the
            // others. For example, for a group in rows 5 to 8, clicking row 7 checks row 7 and
            // clears rows 5, 6 and 8. CommitEdit pushes the change at once.
            if (rowIndex >= 0) {
                int stt = 0;
                int end = 0;
                GetFilesRange(rowIndex, ref stt, ref end);
                for (int i = stt; i <= end; i++)
                {
                    dgvList.Rows[i].Cells[3].Value = (i == rowIndex);
                    dgvList.Rows[i].Cells[3].ReadOnly = (i == rowIndex);//選択済みラジオは固定
                }
                dgvList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// 親、（子群）、子郡の範囲を求める
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void GetFilesRange(int rowIndex, ref int start, ref int end)
        {
            // Scans up from rowIndex to the nearest row with a name in column 0 (start), then down
            // to the last row before the next named row or the end of the grid. For example, with
            // row 5 named, rows 6 to 8 empty and row 9 named, index 7 gives 5 to 8.
            int i = rowIndex;
            //親ファイルを探す
            while (IsNull(dgvList.Rows[i].Cells[0].Value))
            {
                i--;
            }
            //このファイルへの参照を探す
            start = i;
            i = rowIndex + 1;
            while ((i < dgvList.Rows.Count) && IsNull(dgvList.Rows[i].Cells[0].Value))
            {
                i++;
            }
            end = i - 1;
        }

        //参照リスト
        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            // The sub-list button is enabled only for a selected row that has a file name, whose
            // extension passes IsAsm, and whose full path exists.
            bool bEnable = false;
            if (dgvList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvList.SelectedRows[0];
                //選択された行のパスとファイル名（その参照で使われてるモノ）
                //アセンブリを検索するため、パス名に直す
                string selparts = GetPathByRow(row);
                if (selparts.Length > 0)
                {
                    //選んだリストがアセンブリである
                    bEnable = clsListCtrl.IsAsm(Path.GetExtension(row.Cells[7].Value.ToString()));
                    if (bEnable)
                    {
                        //ファイルがちゃんとあるならして
                        bEnable = cFc.ExistFile(selparts);
                    }
                }
            }
            btnSubList.Enabled = bEnable;
        }
        //サブパーツリスト
        private void btnSubList_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvList.SelectedRows[0];
                //選択された行のパスとファイル名（その参照で使われてるモノ）
                //アセンブリを検索するため、パス名に直す
                string selparts = GetPathByRow(row);

                // numDepth ranges from 1 to 99 with a default of 3, so FrmSubList receives a depth
                // from 0 to 98, with 2 by default.
                FrmSubList frmSub = new FrmSubList(swApp, selparts,(int)numDepth.Value-1);//深さの調整
                frmSub.ShowDialog();
                frmSub.Dispose();
            }
        }

        private void cbGetLast_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the shared flag as soon as the box changes, not only when the form is saved.
            OpenAssemblyEx.bGetLastest = cbGetLast.Checked;
        }

        private void DlgRefFld_HelpRequest(object sender, EventArgs e)
        {

        }
    }
}
