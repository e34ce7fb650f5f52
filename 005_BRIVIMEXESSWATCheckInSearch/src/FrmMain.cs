/*
 * Lists the SolidWorks files (names containing .SLD) that the logged-in PDM user has checked out,
 * and checks the ticked ones back in. Started with dispType "MENU", the form waits for a folder
 * picked in the browse dialog. CreateVault logs in to the vault that owns that folder, and
 * SetCheckInInfoFromMenu appends that vault's matching files to the grid. Started any other way,
 * SetCheckInInfo searches every local vault view at load. Grid rows and edmFileList are always
 * filled together, so grid row i pairs with file i. btnCheckIn_Click unlocks files by that index
 * and then reruns the same search; on close a display flag is saved to an ini file and
 * CommandFinished is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EPDM.Interop.epdm;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.CheckInSearch.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CheckInSearch
{
    public partial class FrmMain : Form
    {
        #region "構造体"
        public struct CheckInFileInfo
        {
            public string checkInFileName;
            public string checkInFolderName;
        }
        #endregion

        #region "定義"
        /// <summary>
        /// Current vault connection, shared by the methods. CreateVault, SetCheckInInfo and
        /// btnCheckIn_Click replace it with a fresh EdmVault5, and CreateVault's callers then pass
        /// it to SetCheckInInfoFromMenu.
        /// </summary>
        private EdmVault5 vault;
        private SldWorks swApp;
        private List<CheckInFileInfo> rCheckInList = new List<CheckInFileInfo>();
        /// <summary>
        /// Launch mode. Only the exact string "MENU" selects the folder-browse flow in FrmMain_Load
        /// and after a check-in; any other value selects the search over all vaults.
        /// </summary>
        private string dispType;
        /// <summary>
        /// File objects kept in the same order as the grid rows. btnCheckIn_Click looks up
        /// edmFileList[i] for grid row i, so a row must never be added or removed without the
        /// matching list change.
        /// </summary>
        private List<IEdmFile5> edmFileList = new List<IEdmFile5>();
        /// <summary>
        /// Distinct vault names that CreateVault has logged in to. After a menu-mode check-in, each
        /// name is logged in to again and searched again.
        /// </summary>
        private List<string> vaultNameList = new List<string>();
        /// <summary>
        /// Folder paths the user has run a search on. When searches are rerun with Type 2, a file
        /// is kept if its folder starts with any of these paths.
        /// </summary>
        private List<string> checkVaultNameList = new List<string>();
        /// <summary>
        /// Command folder path returned by AppFolder; the ini file CheckInSearch.ini is stored in
        /// it.
        /// </summary>
        private string commnadFolder = "";
        #endregion

        #region "イベント"

        /// <summary>
        /// コマンド終了イベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        #endregion
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        public FrmMain(SldWorks _swApp, string _dispType)
        {
            // A null SldWorks argument leaves swApp at its default null.
            if (_swApp != null)
            {
                this.swApp = _swApp;
            }
            //メニューから起動か、SolidWorksから起動かのフラグ
            this.dispType = _dispType;

            //コンポーネント初期化
            InitializeComponent();
            // Replaces the header of the check column with a custom header cell. Its click handler
            // ticks or unticks every row, and the header text is blanked so only the box shows.
            DataGridViewCheckBoxHeaderCell objTmp = new DataGridViewCheckBoxHeaderCell();
            objTmp.OnCheckBoxClicked += new DataGridViewCheckBoxHeaderCell.CheckBoxClickedHandler(objTmp_OnCheckBoxClicked);
            chkcol.HeaderCell = objTmp;
            chkcol.HeaderText = string.Empty;
        }    
        #endregion

        #region "フォームイベント"

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //メニューから起動
            if (this.dispType == "MENU")
            {
                // Resets the form and clears any earlier results before the ini file is read.
                this.SetDisp();
                //コマンドフォルダー作成
                AppFolder objAppFolder = new AppFolder();
                // Builds the path to the ini file that persists the display checkbox between runs.
                commnadFolder = objAppFolder.CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch);

                string inifileFullPath = commnadFolder + "\\CheckInSearch.ini";
                // With no ini file yet, the display box defaults to ticked.
                if (System.IO.File.Exists(inifileFullPath) == false)
                {
                    chkDisp.Checked = true;
                }
                else
                {
                    // The stored flag is inverted when read: "T" unticks chkDisp and any other
                    // value ticks it, the reverse of what FrmMain_FormClosed writes.
                    if (Utility.GetIniFileString("DISP", "DispFlg", inifileFullPath) == "T")
                    {
                        chkDisp.Checked = false;
                    }
                    else
                    {
                        chkDisp.Checked = true;
                    }
                }
            }
            else
            {
                //SolidWorksから起動
                grpSel.Enabled = false;
                // SolidWorks launch: the folder controls are disabled and the display box is
                // forced off, then every vault is searched at once.
                chkDisp.Checked = false;
                this.SetCheckInInfo();
            }
        }

        /// <summary>
        /// フォームを閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //コマンドフォルダー作成
            AppFolder objAppFolder = new AppFolder();
            // The command folder path is fetched again here because the SolidWorks launch path
            // never sets commnadFolder.
            commnadFolder = objAppFolder.CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch);

            string inifileFullPath = commnadFolder + "\\CheckInSearch.ini";
            //iniファイルがあるか報チェック
            if (System.IO.File.Exists(inifileFullPath) == false)
            {
                //iniファイルを作成
                using (System.IO.FileStream sw = System.IO.File.Create(inifileFullPath))
                {
                    // An empty ini file is created first, so SetIniFileString has an existing file
                    // to write into.
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
            
            // Ticked stores "F" and unticked stores "T", so the next menu launch restores the same
            // tick. After a SolidWorks launch the box was forced off, so "T" is written unless the
            // user ticks it.
            if (this.chkDisp.Checked)
            {
                Utility.SetIniFileString("DISP", "DispFlg", "F", inifileFullPath);
            }
            else
            {
                Utility.SetIniFileString("DISP", "DispFlg", "T", inifileFullPath);
            }
            
            //コマンド完了イベント
            OnCommandFinished(e);
        }

        /// <summary>
        /// コマンド完了イベント
        /// </summary>
        /// <param name="e"></param>
        protected void OnCommandFinished(EventArgs e)
        {
            // Notifies subscribers only if any are attached; this runs after the ini file has been
            // written.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        #endregion

        #region "画面イベント"

        /// <summary>
        /// 終了するボタンのイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フォルダー参照ボタンのイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFolderRefer_Click(object sender, EventArgs e)
        {
            // Opens the dialog at the folder chosen last time.
            this.folderBrowserDialog1.SelectedPath = this.txtFolderName.Text;
            //フォルダー選択用ダイアログ表示
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // A folder counts as valid only if CreateVault can find its vault and log in. A
                // folder outside any vault clears the text box and disables the search button.
                if (this.CreateVault(this.folderBrowserDialog1.SelectedPath, 1))
                {
                    this.txtFolderName.Text = this.folderBrowserDialog1.SelectedPath;
                    btnCheck.Enabled = true;
                }
                else
                {
                    this.txtFolderName.Text = "";
                    btnCheck.Enabled = false;
                }
            }
        }

        /// <summary>
        /// チェックするボタンのイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The check-in button is disabled while a search runs and enabled again on every exit
            // path shown below.
            this.btnCheckIn.Enabled = false;

            try
            {
                //リストにあるか報チェック
                if (dgvList.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        // Column 2 holds each row's folder path. If an existing row's path starts
                        // with the chosen folder, the search is refused: it would list those
                        // locked files a second time. For example, a row in C:\Vault\A\B blocks a
                        // new search on C:\Vault\A. The test is a plain string prefix, so
                        // C:\Vault\AB also counts as under C:\Vault\A.
                        if (dgvList.Rows[i].Cells[2].Value.ToString().IndexOf(txtFolderName.Text) == 0)
                        {
                            //表示された一覧にパスがあります
                            //一覧のファイルからチェックを外して下さい
                            Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_002);
                            btnCheckIn.Enabled = true;
                            return;
                        }
                    }
                }
            }
            catch (COMException comEx)
            {
                //Edmエラー：xxxxxx
                //Edmエラー[ 5]：アクセスが拒否されました。
                //18310  保護された Vault HOME FOLDER を参照することはできません。
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
            }

            //情報取得(前の検索で解放した Vault は使わず、接続しなおす)
            if (this.CreateVault(this.txtFolderName.Text, 1))
            {
                // Type 1 limits results to the folder in the text box. Rows are appended, not
                // cleared, so the results of several folders add up in the grid.
                this.SetCheckInInfoFromMenu(vault, 1);
            }
            // The folder is recorded even when the login fails; the Type 2 reruns after a check-in
            // filter on this list.
            checkVaultNameList.Add(txtFolderName.Text);
            btnCheckIn.Enabled = true;
        }

        /// <summary>
        /// チェックインボタンのイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            // Vault name of the last row that caused a login. It lets consecutive rows from the
            // same vault reuse one session.
            string backVault = "";
            bool isSelect = false;
            bool isAllSelect = false;

            try
            {
                for (int i = 0; i <= dgvList.Rows.Count - 1; i++)
                {
                    //チェックがある場合
                    if (Convert.ToBoolean((dgvList.Rows[i].Cells[0]).Value) == true)
                    {
                        // Column 3 holds the vault name. A new login happens only when it differs
                        // from the previous ticked row. For example, ticked rows from vaults A, A,
                        // B log in twice: once for A and once for B.
                        if (backVault != dgvList.Rows[i].Cells[3].Value.ToString())
                        {
                            backVault = dgvList.Rows[i].Cells[3].Value.ToString();

                            //VaultにLoginする(共通)
                            vault = new EdmVault5();
                            // The window handle is passed as the parent for any login dialog.
                            vault.LoginAuto(backVault, this.Handle.ToInt32());
                        }

                        //チェックインするファイルの取得
                        IEdmFile5 iEdmFile = (IEdmFile5)edmFileList[i];

                        // A failed unlock is ignored so the loop can go on; the file may already
                        // have been checked in from another computer.
                        try
                        {
                            //ファイルのチェックイン
                            iEdmFile.UnlockFile(this.Handle.ToInt32(), string.Empty,
                                (int)EdmUnlockFlag.EdmUnlock_Simple | (int)EdmUnlockFlag.EdmUnlock_Silent, null);
                            // isSelect becomes true only after at least one unlock succeeds. If
                            // every ticked file fails, the message for "nothing selected" is
                            // shown.
                            isSelect = true;
                        }
                        catch
                        {
                            //継続処理(別PCでチェックインしたﾌｧｲﾙも存在する)
                        }
                    }
                }
            }
            catch (COMException comEx)
            {
                //Edmエラー：xxxxxx
                //Edmエラー[ 5]：アクセスが拒否されました。
                //18310  保護された Vault HOME FOLDER を参照することはできません。
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
                // A COM failure stops the whole check-in before any result message is shown or any
                // search is rerun.
                return;
            }

            try
            {
                //１つもチェックがない場合
                if (isSelect == false)
                {
                    //対象一覧のチェックを外してください
                    Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_003);
                    // Nothing was checked in, so the list is left as it is.
                    return;
                }
                else
                {
                    //一部失敗
                    if (isAllSelect == true)
                    {
                        //一部チェックをしないファイルがあります
                        Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_009);
                    }
                    else
                    {
                        //チェックインを完了しました
                        Message.ShowOKMessage(Resources.DLL_NAME, Resources.MSG_004);
                    }

                    //メニューから起動している場合はもう一度再検索する
                    if (dispType == "MENU")
                    {
                        //DatagridViewをクリアする
                        dgvList.Rows.Clear();
                        // The grid and the file list are cleared together so their indexes stay
                        // paired. Then every vault logged in to so far is searched again with Type
                        // 2 filtering.
                        edmFileList.Clear();

                        //データベースへ入る
                        for (int i = 0; i < vaultNameList.Count; i++)
                        {
                            // Type 2 means the entry is already a vault name, not a folder path.
                            if (CreateVault(vaultNameList[i], 2))
                            {
                                SetCheckInInfoFromMenu(vault, 2);
                            }
                        }
                    }
                    else
                    {
                        // SolidWorks launch: SetCheckInInfo clears the list itself and searches
                        // every vault again.
                        SetCheckInInfo();
                    }
                }
            }
            catch (COMException comEx)
            {
                //Edmエラー：xxxxxx
                //Edmエラー[ 5]：アクセスが拒否されました。
                //18310  保護された Vault HOME FOLDER を参照することはできません。
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
                return;
            }
        }

        /// <summary>
        /// ヘッダーのチェックボタンの色々処理
        /// </summary>
        /// <param name="status"></param>
        private void objTmp_OnCheckBoxClicked(bool status)
        {

            // Ticks or unticks the check column of every row to match the header box.
            foreach (DataGridViewRow r in dgvList.Rows) //行を特定しています
            {
                ((DataGridViewCheckBoxCell)r.Cells[chkcol.Index]).Value = status;
            }
            // Commits any cell still in edit mode, so the grid shows the new values straight away.
            dgvList.EndEdit();
        }

        /// <summary>
        /// データベースパスからVaultを作成する(共通)
        /// </summary>
        /// <returns></returns>
        private bool CreateVault(string vaultPath, int Type)
        {
            // Logs in to a vault and records its name. Type 1 takes a folder path and looks up the
            // vault that owns it; any other Type takes the vault name as given. On success the
            // vault field holds the logged-in connection for the caller. Each failure shows a
            // warning and returns false.
            try
            {
                //Vaultのインスタンス変数作成
                vault = new EdmVault5();
                // Stays empty until one of the two branches below fills it.
                string vaultName = "";

                //Vaultの作成に失敗した場合
                if (vault == null)
                {
                    //Vaultのインスタンスに失敗しました。
                    Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_005);
                    // Failure to create the vault object shows MSG_005.
                    return false;
                }

                // Type 1 is used by the browse and search buttons; Type 2 is used by the rerun
                // after a check-in.
                if (Type == 1)
                {
                    //ファイルパス(形状を選択した場合)
                    try
                    {
                        // A trailing backslash is added before the path is passed in. A folder
                        // outside any vault throws here and is reported as MSG_006.
                        vaultName = vault.GetVaultNameFromPath(vaultPath + "\\");
                    }
                    catch
                    {
                        //処理継続
                        Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_006);
                        return false;
                    }
                }
                else
                {
                    vaultName = vaultPath;
                }

                //Vaultに接続
                try
                {
                    // A login failure is reported with the same message as a path that is not in a
                    // vault.
                    vault.LoginAuto(vaultName, this.Handle.ToInt32());
                }
                catch
                {
                    //ファイルパス(形状を選択した場合)
                    Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_006);
                    return false;
                }

                // Adds the name only if it is not already listed, so vaultNameList never holds
                // duplicates and each vault is searched once on rerun.
                bool isAdd = true;
                if (vaultNameList.Count > 0)
                {
                    for (int i = 0; i < vaultNameList.Count; i++)
                    {
                        if (vaultNameList[i] == vaultName)
                        {
                            isAdd = false;
                            break;
                        }
                    }
                    if (isAdd == true) vaultNameList.Add(vaultName);
                }
                else if (vaultNameList.Count == 0)
                {
                    vaultNameList.Add(vaultName);
                }
            }
            catch (COMException comEx)
            {
                //通常発生しない
                //なんかおかしい
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
                return false;
            }

            // Reached only after both the vault-name lookup and the login have succeeded.
            return true;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void SetDisp()
        {
            // Puts the controls back to their first state. Search and check-in stay disabled until
            // a valid folder is chosen, and the subfolder box starts unticked even though the
            // designer ticks it.
            this.txtFolderName.Text = "";
            this.chkSubFolder.Checked = false;
            this.btnFolderRefer.Enabled = true;
            this.btnCheck.Enabled = false;
            this.btnCheckIn.Enabled = false;
            this.btnEnd.Enabled = true;

            // All three lists are cleared together, so stale rows or file objects cannot pair with
            // new ones.
            this.dgvList.Rows.Clear();
            this.edmFileList.Clear();
            this.vaultNameList.Clear();
        }

        /// <summary>
        /// 一覧表示用情報取得
        /// </summary>
        private void SetCheckInInfoFromMenu(EdmVault5 Vault, int Type)
        {
            // Searches one vault for locked SolidWorks files, filters them by folder and by lock
            // owner, and appends matching rows together with their file objects. Type 1 filters on
            // the text-box folder; Type 2 filters on every folder in checkVaultNameList.
            try
            {
                //チェックしているファイルを全て取得する
                IEdmSearch5 search = Vault.CreateSearch();
                // Only files that are checked out are returned, and folders are skipped; Recursive
                // covers the whole vault tree.
                search.FindLockedFiles = true;
                search.FindUnlockedFiles = false;
                search.FindFiles = true;
                search.FindFolders = false;
                search.Recursive = true;
                // % is the PDM search wildcard, so any name containing .SLD matches, such as
                // part.SLDPRT or asm.SLDASM.
                search.FileName = "%.SLD%"; //という形状ファイルを全部抜き出す

                IEdmSearchResult5 result = search.GetFirstResult();

                // Lock owners are compared by name with this user, so only the current user's own
                // checkouts are listed.
                IEdmUser5 user = (Vault as IEdmUserMgr5).GetLoggedInUser();

                while (result != null)
                {
                    //形状情報
                    IEdmFolder5 folder;

                    //ファイルのパスを取得
                    string filePath = result.Path;
                    // Resolves the search hit to a file object; this is the object stored for the
                    // later unlock.
                    IEdmFile5 file = (Vault as IEdmVault7).GetFileFromPath(filePath, out folder);

                    // Splits the full path at the last backslash. C:\Vault\A\part.SLDPRT gives the
                    // file name part.SLDPRT and the folder path C:\Vault\A.
                    string[] sPath = filePath.Split('\\');
                    string fileName = sPath[sPath.Length - 1];

                    int length = filePath.LastIndexOf("\\");
                    string folderPath = filePath.Substring(0, length);

                    // With subfolders ticked, any folder that starts with the target path matches.
                    // Unticked, the folder must equal the text-box path exactly.
                    if (this.chkSubFolder.Checked)
                    {
                        //サブフォルダーを表示するにチェックが入っている場合
                        //パスに指定したパスが含まれていたらデータを追加
                        int strIndex = 0;
                        //メニューから起動
                        if (Type == 1)
                        {
                            // A result of 0 means the folder path starts with the chosen folder.
                            strIndex = folderPath.IndexOf(this.txtFolderName.Text);
                        }
                        //既存の物
                        if (Type == 2)
                        {
                            // The loop stops at the first recorded path that is a prefix. If none
                            // matches, strIndex keeps the last IndexOf result. If the list is
                            // empty, strIndex stays 0 and every file matches.
                            for (int i = 0; i < checkVaultNameList.Count; i++)
                            {
                                strIndex = folderPath.IndexOf(checkVaultNameList[i]);
                                if (strIndex == 0) break;
                            }
                        }
                        if (strIndex == 0)
                        {
                            // Rows are added only for files locked by the logged-in user; other
                            // users' checkouts are skipped.
                            string lockUser = file.LockedByUser.Name;
                            if (user.Name == lockUser)
                            {
                                this.dgvList.Rows.Add();
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[1].Value = fileName;
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[2].Value = folderPath;
                                // Column 3 is filled from the folder last picked in the browse
                                // dialog, not from this search hit. btnCheckIn_Click uses this
                                // value to choose which vault to log in to.
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[3].Value = Vault.GetVaultNameFromPath(this.folderBrowserDialog1.SelectedPath + "\\");

                                //ファイル情報登録
                                this.edmFileList.Add(file);
                            }
                        }
                    }
                    else
                    {
                        //パスが等しかったらデータを追加
                        if (folderPath == this.txtFolderName.Text)
                        {
                            // Same owner check as the subfolder branch above.
                            string lockUser = file.LockedByUser.Name;
                            if (user.Name == lockUser )
                            {
                                this.dgvList.Rows.Add();
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[1].Value = fileName;
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[2].Value = folderPath;
                                // Column 3 gets the same value as in the subfolder branch.
                                this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[3].Value = Vault.GetVaultNameFromPath(this.folderBrowserDialog1.SelectedPath + "\\");

                                //ファイル情報登録
                                this.edmFileList.Add(file);
                            }
                        }
                    }
                    // Moves to the next hit; the loop ends when the search returns null.
                    result = search.GetNextResult();
                }

                // File name and folder columns are made read-only, while the check column stays
                // editable.
                this.dgvList.Columns[1].ReadOnly = true;
                this.dgvList.Columns[2].ReadOnly = true;

                // Counts every row in the grid, including rows left from earlier searches. The
                // empty message appears only when the grid holds no rows at all.
                if (this.dgvList.Rows.Count == 0)
                {
                    //該当するものがなかった場合は進まない
                    Message.ShowOKMessage(Resources.DLL_NAME, Resources.MSG_007);
                    // This early return skips the COM release below.
                    return;
                }

                //VaultをMemoryに残さないようにする
                if (Vault != null)
                {
                    // Releases the vault COM object and forces a collection, so the connection is
                    // not kept in memory between searches.
                    Marshal.FinalReleaseComObject(Vault);
                    Vault = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (COMException comEx)
            {
                //Edmエラー：xxxxxx
                //Edmエラー[ 5]：アクセスが拒否されました。
                //18310  保護された Vault HOME FOLDER を参照することはできません。
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
                return;
            }
        }

        /// <summary>
        /// 一覧表示用情報取得
        /// </summary>
        private void SetCheckInInfo()
        {
            // Logs in to every local vault view and lists the current user's locked SolidWorks
            // files found in all of them, then enables check-in if any were found.
            try
            {
                //VaultをLoginするためのインスタンスを生成
                vault = new EdmVault5();

                //VaultのインターフェースIEdmVault5からIEdmVault8を取得する。
                IEdmVault8 iVault = (IEdmVault8)vault;

                // The list and the file objects are cleared together, and check-in stays disabled
                // until at least one row is found.
                dgvList.Rows.Clear();
                btnCheckIn.Enabled = false;
                edmFileList.Clear();

                //vaultビューを全部取る
                EdmViewInfo[] views;
                // The views are read through IEdmVault8 before any login. The object used for this
                // is released straight away, and a new one is created for each view.
                iVault.GetVaultViews(out views, true);

                // Releases the object used only to list the views.
                if (vault != null)
                {
                    Marshal.FinalReleaseComObject(vault);
                    vault = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                //Arrayの中が0ではないかチェック
                if (views.Length != 0)
                {
                    // Each vault view gets its own login, search and release.
                    foreach (EdmViewInfo view in views)
                    {
                        //ログイン用のインスタンスを再度生成
                        try
                        {
                            // A failed login is ignored, and the loop goes on with this view.
                            vault = new EdmVault5();
                            vault.LoginAuto(view.mbsVaultName, this.Handle.ToInt32());
                        }
                        catch
                        {
                            //処理継続
                        }

                        //ユーザー名を取得する
                        string userName = (vault as IEdmUserMgr5).GetLoggedInUser().Name;

                        //チェックしているファイルを全て取得する
                        IEdmSearch5 search = vault.CreateSearch();
                        // Same search settings as in SetCheckInInfoFromMenu: locked files only,
                        // all subfolders, and names containing .SLD.
                        search.FindLockedFiles = true;
                        search.FindUnlockedFiles = false;
                        search.FindFiles = true;
                        search.FindFolders = false;
                        search.Recursive = true;
                        search.FileName = "%.SLD%"; //形状を取得する

                        IEdmSearchResult5 result = search.GetFirstResult();
                        while (result != null)
                        {
                            //ファイルパス
                            string filePath = result.Path;

                            //ファイル名
                            string[] sPath = filePath.Split('\\');
                            // Splits the path into file name and folder the same way as the menu
                            // search.
                            string fileName = sPath[sPath.Length - 1];

                            //フォルダー名
                            int length = filePath.LastIndexOf("\\");
                            string folderPath = filePath.Substring(0, length);

                            //編集対象のパス限定
                            int strIndex = folderPath.IndexOf(txtFolderName.Text);

                            //IEdmFolder5変数作成
                            IEdmFolder5 folder;

                            //ファイルのIEdmFile5取得
                            IEdmFile5 file = (vault as IEdmVault7).GetFileFromPath(filePath, out folder);
                            // Name of the user who holds the lock, compared below with the
                            // logged-in user.
                            string lockUser = file.LockedByUser.Name;
                            string lockPath = file.LockPath;

                            //編集対象のパス 取り出し
                            if (strIndex == 0)
                            {
                                // Rows are added only when the folder starts with the text-box
                                // path and the file is locked by the logged-in user.
                                if (lockUser == userName)
                                {
                                    dgvList.Rows.Add();
                                    dgvList.Rows[dgvList.Rows.Count - 1].Cells[1].Value = fileName;
                                    dgvList.Rows[dgvList.Rows.Count - 1].Cells[2].Value = folderPath;
                                    // Here column 3 holds this view's own vault name, so
                                    // btnCheckIn_Click logs in to the vault each file came from.
                                    dgvList.Rows[dgvList.Rows.Count - 1].Cells[3].Value = view.mbsVaultName;
                                    edmFileList.Add(file);
                                }
                            }
                            // Moves to the next hit of this vault's search.
                            result = search.GetNextResult();
                        }

                        // Freezes the name and folder columns, as the menu search does.
                        dgvList.Columns[1].ReadOnly = true;
                        dgvList.Columns[2].ReadOnly = true;

                        //VaultをMemoryに残さないようにする
                        if (vault != null)
                        {
                            // Releases this view's connection before the next view is logged in
                            // to.
                            Marshal.FinalReleaseComObject(vault);
                            vault = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }

                    // 全Vaultを検索したあとで判定する
                    if (dgvList.Rows.Count == 0)
                    {
                        //該当するものがなかった場合は進まない
                        Message.ShowOKMessage(Resources.DLL_NAME, Resources.MSG_007);
                        // An empty result across all vaults shows a message and leaves check-in
                        // disabled.
                        return;
                    }
                    // チェックインボタンを活性化する
                    btnCheckIn.Enabled = true;
                }
                else
                {
                    //該当するVaultがなかった場合
                    Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_008);
                }
            }
            catch (COMException comEx)
            {
                //Edmエラー：xxxxxx
                //Edmエラー[ 5]：アクセスが拒否されました。
                //18310  保護された Vault HOME FOLDER を参照することはできません。
                Message.ShowWarningMessage(Resources.DLL_NAME, "ErrorCode;" + comEx.ErrorCode + Environment.NewLine + comEx.Message);
                // A COM failure leaves any rows already added in place but keeps check-in
                // disabled.
                return;
            }
        }

        #endregion
    }
}
