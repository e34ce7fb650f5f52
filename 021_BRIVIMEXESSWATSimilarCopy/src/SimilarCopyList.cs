/*
 * Copies the active SolidWorks assembly, its components and the drawings found under its folder to
 * new names and folders, then re-links the copies to each other. On Load, LoadAssemblyDoc flattens
 * the assembly tree into ListAssmInfo, LoadDrawingDoc collects drawings that reference listed
 * documents, Load inserts each drawing after its model row, and DispAssemblyInfo turns the list
 * into grid rows. From then on the grid is the shared state: the checkbox, prefix, suffix, folder,
 * rename and search handlers edit its cells by fixed column index, and the count boxes are kept in
 * step by parsing and rewriting their text. btnSave_Click reads the grid back, validates it, calls
 * CopyDocument, replaces references between the copies and re-saves. Whenever rows exist, row 0
 * holds the top assembly, and several handlers read its folder and destination from there.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    public partial class SimilarCopyList : System.Windows.Forms.Form
    {
        /// <summary>
        /// The SolidWorks application handed in by the caller. Every open, close, copy, save and
        /// reference replacement in this form goes through this one object.
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;

        /// <summary>
        /// Read and replaced only through the pStringList property.
        /// </summary>
        private ArrayList StringList = new ArrayList();
        /// <summary>
        /// Prefix currently applied to the names in column 3, or empty when none is applied.
        /// EditFileNamePrefix compares it with the trimmed text box to choose between adding,
        /// swapping and stripping.
        /// </summary>
        private string SetPrefix = "";
        /// <summary>
        /// Suffix currently applied in front of the extension of the names in column 3, or empty
        /// when none is applied. EditFileNameSuffix uses it in the same way as SetPrefix.
        /// </summary>
        private string SetSuffix = "";

        /// <summary>
        /// Flat document list with the top assembly at index 0, then the components in depth-first
        /// tree order and, after the Load merge, the drawings. The grid rows are built from it in
        /// the same order, so the shadow step in btnSave_Click can read a row's document type from
        /// this list using the row index.
        /// </summary>
        List<StructAssemblyInfo> ListAssmInfo;
        /// <summary>
        /// Drawings found by LoadDrawingDoc before they are merged into ListAssmInfo. Load clears
        /// it once the merge is done.
        /// </summary>
        List<StructAssemblyInfo> ListDrawInfo;

        /// <summary>
        /// Empty style, put back on column 3 when a name again equals its default name in column
        /// 10, case ignored.
        /// </summary>
        private DataGridViewCellStyle DefaultCellStyle;
        /// <summary>
        /// Light green text that marks a file name in column 3 that differs from the default name
        /// of its row.
        /// </summary>
        private DataGridViewCellStyle NewCellStyle;

        /// <summary>
        /// Gate for grdCopyList_CellValueChanged. It stays false (its default) until Load has built
        /// the rows, and code that sets checkboxes in bulk turns it off for the duration so the
        /// per-cell count arithmetic does not run again for each cell.
        /// </summary>
        private bool CellChangeFlg;
        /// <summary>
        /// Last accepted state of chkDirKeep. When the handler reverts the checkbox, the event is
        /// raised again, and this value lets that second call return at once.
        /// </summary>
        private bool CBkeepDir;

        /// <summary>
        /// Stores the application and creates the empty lists; the lists and the grid are filled
        /// later by SimilarCopyList_Load, not here.
        /// </summary>
        public SimilarCopyList(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            //-----------------------
            //--初期化
            //-----------------------
            swApp = _swApp;
            // Both lists must exist before Load, because LoadAssemblyDoc and LoadDrawingDoc add to
            // them directly.
            ListAssmInfo = new List<StructAssemblyInfo>();
            ListDrawInfo = new List<StructAssemblyInfo>();

            // The designer code also sets TopMost, and Load sets it again.
            InitializeComponent();  // ※InitializeComponent⇒TopMost=true;
        }


        /// <summary>
        /// Builds the whole view when the form opens. With no active document it returns with an
        /// empty grid. With a document that has no path it warns, disables the copy controls and
        /// puts resource text in the count boxes. Otherwise it records the top document, reads
        /// components and drawings, merges the drawings into the list, renumbers it and shows it
        /// with drawings hidden.
        /// </summary>
        private void SimilarCopyList_Load(object sender, EventArgs e)
        {
            //----------------------------------------
            //    変数
            //----------------------------------------
            bool copyFlg = false;          // コピー可
            // Size in kilobytes, rounded up. A file of 1025 bytes gives Ceiling(1.0009…) = 2, and
            // an empty file gives 0.
            long size = 0;               // ファイルサイズ
            string partFileName = "";      // 部品ドキュメント名
            string partPathName = "";      // 部品ドキュメントファイル名
            string folderName = "";        // フォルダー名
            string fileName = "";          // ファイル名
            string lastWriteTime = "";     // 最終更新日時

            // StructAssemblyInfo is a struct, so adding it to a list stores a copy, and later
            // changes to this local do not reach the list.
            StructAssemblyInfo stcAssmInfo = new StructAssemblyInfo();
            List<StructAssemblyInfo> _ListAssmInfo = new List<StructAssemblyInfo>();

            //----------------------------------------
            //    複正コピーリストフォーム初期化
            //----------------------------------------
            //--チェックボックス
            chkDraw.Checked = false;
            // chkDraw is enabled only later, and only when at least one drawing was merged into
            // the list.
            chkDraw.Enabled = false;
            chkDeleteRef.Checked = false;
            chkDirKeep.Checked = false;
            //--テキストボックス
            txtFolder.Text = "";
            //--チェックボックス
            chkPrefix.Checked = false;
            chkSuffix.Checked = false;
            //--テキストボックス
            txtPrefix.Text = "";
            // The prefix and suffix boxes are enabled only while their checkbox is checked; the
            // CheckedChanged handlers toggle them.
            txtPrefix.Enabled = false;
            txtSuffix.Text = "";
            txtSuffix.Enabled = false;
            //--テキストボックス
            txtFolder.ReadOnly = true;
            //--フォーム
            this.TopMost = true;

            // Both styles must exist before DispAssemblyInfo or any rename handler assigns them to
            // cells.
            DefaultCellStyle = new DataGridViewCellStyle();
            NewCellStyle = new DataGridViewCellStyle();
            NewCellStyle.ForeColor = Color.LightGreen;

            //----------------------------------------
            //    アクティブ部品ドキュメント
            //----------------------------------------
            ModelDoc2 swModelDoc = (ModelDoc2)swApp.ActiveDoc;
            // No active document: nothing is listed, the grid stays empty and the counts are not
            // filled in.
            if (swModelDoc == null)       // 部品ファイルではない
            {
                return;
            }
            // The returned title is not used.
            swModelDoc.GetTitle();       // アクティブドキュメントタイトル名
            partPathName = swModelDoc.GetPathName(); // アクティブドキュメントファイル名
            // A document that was never saved has an empty path. There is then no file to copy and
            // no folder to scan for drawings, so the copy controls are disabled and the method
            // stops before any list is filled.
            if (partPathName.Length == 0 || partPathName == "") // アセンブルファイルではない
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_008);
                btnSave.Enabled = false;
                btnSelect.Enabled = false;
                btnFolder.Enabled = false;
                txtFolder.Enabled = false;
                chkAllGrid.Enabled = false;
                chkPrefix.Enabled = false;
                chkSuffix.Enabled = false;
                //--構成情報表示 
                txtCntAssembly.Text = Properties.Resources.TXT_001;
                txtCntPart.Text = Properties.Resources.TXT_002;
                txtCntDrawing.Text = Properties.Resources.TXT_003;
                txtCntAll.Text = Properties.Resources.TXT_004;
                return;
            }
            //--アセンブルドキュメント名
            string[] pathNameBuf = partPathName.Split('\\');
            // The name is taken from the last backslash segment. It is replaced by FileInfo.Name
            // below when the file exists.
            partFileName = pathNameBuf[pathNameBuf.Length - 1];

            // ドキュメント情報
            FileInfo pf = new FileInfo(partPathName);
            // When the file does not exist, copyFlg stays false and the folder and file names stay
            // empty, so DispAssemblyInfo gives this row a read-only checkbox.
            if (pf.Exists)
            {
                copyFlg = true;
                size = (long)Math.Ceiling(pf.Length / 1024.0);
                partFileName = pf.Name;
                folderName = pf.DirectoryName;
                fileName = partFileName;
                lastWriteTime = pf.LastWriteTime.ToString();
            }
            // Releases the reference; FileInfo holds no open handle that would need closing.
            pf = null;
            //--構造体にセットする。
            stcAssmInfo.CopyFlg = copyFlg; // コピー可否セット
            // Index 1 and Level 0 mark the top document. Components start at Level 1, and the Save
            // reference loop uses these levels to find descendants.
            stcAssmInfo.Index = 1;          // インデックス
            stcAssmInfo.Level = 0;          // レベル
            stcAssmInfo.CompName = partFileName;        // 部品名
            stcAssmInfo.PathName = partPathName;        // メモリ上のドキュメント名
            // Type 2 matches swDocASSEMBLY. Column 12 uses the same numbering: 1 part, 2 assembly,
            // 3 drawing, and 0 when GetFileType does not recognise the extension.
            stcAssmInfo.FileType = 2;          // ファイルの種類
            stcAssmInfo.FileTypeName = "SolidWorks Assembly Document";          // ファイルの種類
            stcAssmInfo.FileName = fileName;        // ファイル名
            stcAssmInfo.FolderName = folderName;      // フォルダー名
            stcAssmInfo.FileSize = size.ToString();    // ファイルサイズ
            stcAssmInfo.LastWriteTime = lastWriteTime; // 最終更新日時
            // The top document has no parent. Only drawing entries are matched by ParentName
            // during the merge.
            stcAssmInfo.ParentName = "";          // 親ドキュメント名
            stcAssmInfo.CompVirtual = false;      // 仮想部品フラグ
            // Adding this entry first keeps the top assembly at index 0. Every later insert lands
            // at index 1 or beyond, so it stays there.
            ListAssmInfo.Add(stcAssmInfo);

            //----部品情報読込み処理
            LoadAssemblyDoc(swModelDoc, 1, partPathName); // コピー数1

            //----図面情報解析処理
            LoadDrawingDoc(stcAssmInfo.FolderName);

            //---図面ファイルが存在した場合
            if (ListDrawInfo.Count > 0)
            {
                // 図面配列に格納されていた情報を部品表配列にマージする為に、部品表配列をソートする。
                foreach (StructAssemblyInfo drawInfo in ListDrawInfo)
                {
                    // For each drawing, the loop finds the first row whose source path equals the
                    // drawing's referenced model, ignoring case.
                    for (int i = 0; i < ListAssmInfo.Count; i++)
                    {
                        if (drawInfo.ParentName.Equals(ListAssmInfo[i].PathName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The insert point is the first non-drawing row after the model, so
                            // the drawing goes after the model and after any drawings already
                            // placed under it. Example: [Asm, P1, Da(P1), P2] and a new drawing
                            // for P1 give i=1, j=3, so the result is [Asm, P1, Da, Dnew, P2]. A
                            // model in the last row gives j=Count, so the drawing is appended.
                            // When only drawings follow the model, j stays at i+1.
                            int j = i + 1;
                            if (j < ListAssmInfo.Count)
                            {
                                for (int k = j; k < ListAssmInfo.Count; k++)
                                {
                                    if (ListAssmInfo[k].FileType != 3)
                                    {
                                        j = k;
                                        break;
                                    }
                                }
                            }
                            ListAssmInfo.Insert(j, drawInfo);
                            // Each drawing is inserted once, under the first row with a matching
                            // path. When a document appears several times in the tree, only its
                            // first occurrence gets the drawing row.
                            break;
                        }
                    }
                }

                // インデックス調整
                StructAssemblyInfo wkInfo = new StructAssemblyInfo();
                // Renumbers Index by final position. Inserted drawings still carry indexes counted
                // within ListDrawInfo. Because wkInfo is a struct copy, changing it leaves the
                // original element untouched; the new list holds the renumbered copies.
                foreach (StructAssemblyInfo info in ListAssmInfo)
                {
                    wkInfo = info;
                    wkInfo.Index = _ListAssmInfo.Count + 1;
                    _ListAssmInfo.Add(wkInfo);
                }
                //　全部品情報
                ListAssmInfo.Clear();
                // The renumbered list becomes the one used by the grid and by btnSave_Click.
                // Without any drawings this block is skipped, and the indexes from LoadAssemblyDoc
                // are already sequential.
                ListAssmInfo = _ListAssmInfo;
                // The drawing entries now live in ListAssmInfo, so the separate list is emptied.
                ListDrawInfo.Clear();
                //　画面初期化
                this.chkDraw.Enabled = true;
            }
            // Drops the reference to the active document; the document itself stays open in
            // SolidWorks.
            swModelDoc = null;
            //----画面表示
            this.chkAllGrid.Checked = true;
            // Because the grid is empty, this first call builds every row, hides the drawing rows
            // and writes all four counts.
            DispAssemblyInfo(false); // 図面以外を表示
            // Enabled only now, so building the rows does not trigger the per-cell count updates.
            CellChangeFlg = true;
        }


        /// <summary>
        /// Lets the user pick a destination folder. Only txtFolder changes; the destinations in
        /// column 4 are updated later by btnReplace or chkDirKeep.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            //----------------------------
            //　フォルダー選択
            //----------------------------
            FolderBrowserDialog cfDialog = new FolderBrowserDialog();
            cfDialog.Description = Properties.Resources.DLG_005;
              cfDialog.RootFolder = Environment.SpecialFolder.Desktop;
            cfDialog.SelectedPath = @"C:\";		//とりあえずCドライブ
            cfDialog.ShowNewFolderButton = true;	//新規作成は可にしておく
					//呼び出し
			if (cfDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Set only on OK; cancelling keeps the previous folder text.
                txtFolder.Text = cfDialog.SelectedPath;
            }
        }


        /// <summary>
        /// Opens the search/select/replace dialog modally. Each request it raises runs sr_Selected
        /// against the grid, and its Finished event detaches both handlers again.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            //--選択複正ボタン
            SelectReplace sr = new SelectReplace();
            sr.Selected += new SelectEventHandler(sr_Selected);
            sr.Finished += new FinishEventHandler(sr_Finished);
            sr.StartPosition = FormStartPosition.CenterParent;
            sr.ShowDialog(this);
        }


        /// <summary>
        /// Enables the prefix box while checked. EditFileNamePrefix then applies the prefix, or
        /// strips it when the box was unchecked or is empty.
        /// </summary>
        private void chkPrefix_CheckedChanged(object sender, EventArgs e)
        {
            //--テキストボックスの有効・無効
            if (chkPrefix.Checked)
                txtPrefix.Enabled = true;
            else
                txtPrefix.Enabled = false;

            //--フォーム変更
            EditFileNamePrefix();
        }


        /// <summary>
        /// Leaving the box applies the text. If it differs from SetPrefix, the prefix already on
        /// flagged rows is swapped for the new one.
        /// </summary>
        private void txtPrefix_Leave(object sender, EventArgs e)
        {
            EditFileNamePrefix();	//--切り替え処理
        }


        /// <summary>
        /// Suffix counterpart of chkPrefix_CheckedChanged: toggles the box, then applies or strips
        /// through EditFileNameSuffix.
        /// </summary>
        private void chkSuffix_CheckedChanged(object sender, EventArgs e)
        {
            //--テキストボックスの有効・無効
            if (chkSuffix.Checked)
                txtSuffix.Enabled = true;
            else
                txtSuffix.Enabled = false;

            EditFileNameSuffix();
        }


        /// <summary>
        /// Applies the suffix text when focus leaves the box, swapping it if it differs from
        /// SetSuffix.
        /// </summary>
        private void txtSuffix_Leave(object sender, EventArgs e)
        {
            //--フォーム変更
            EditFileNameSuffix();
        }
        
        
        /// <summary>
        /// Leaves every file untouched: it only empties both lists and closes the form with Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ListAssmInfo.Clear();
            ListDrawInfo.Clear();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Runs the copy in order: validate the checked rows, ask about sketch references, close
        /// open documents, copy with CopyDocument, re-point the parent↔child and drawing→model
        /// references in the copies, then optionally strip sketch relations, rebuild and save, and
        /// optionally re-save each file in place. Validation failures select the offending cell and
        /// return before anything is closed or copied.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //---------------------------------------------
            //  ファイルコピー処理
            //---------------------------------------------
            int dummyInt1 = 0, dummyInt2 = 0;
            string copyPath = "", fileName = "", srcFilePathName = "", destFilePathName = "";
            string srcRefDoc = "", destRefDoc = "";
            List<string> srcFileList = new List<string>();
            List<string> destFileList = new List<string>();
            List<StructReplaceReference> structWork = new List<StructReplaceReference>();
            string openDoc = "";
            int docType = 0;
            // One timestamp for the whole run, used only to build the temporary names of the
            // shadow step.
            string dateTime = DateTime.Now.ToString("yyyyMMddHHmmssffff");

            //---------------------------------------------
            //　データベリファイ
            //---------------------------------------------
            // コピー対象チェック
            if (!grdCopyList.Rows[0].Visible || (bool)grdCopyList.Rows[0].Cells[0].Value == false)
            {
                // Reached when the top assembly row is hidden or unchecked. Copying always starts
                // from row 0, so without it nothing is copied.
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_009);
                return;
            }
            // copyPath holds the source folder of the top assembly here; the destination of each
            // row is checked against it.
            copyPath = (string)grdCopyList.Rows[0].Cells[2].Value;
            // First pass: the destination folder (column 4) of each visible checked row goes
            // through ClassCheck.FilePathCheck. The first failure selects that cell and ends the
            // save.
            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                if (!grdCopyList.Rows[i].Visible)
                    continue;
                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                    continue;

                //---相対パス
                string srcpath = (string)grdCopyList.Rows[i].Cells[4].Value;
                if (!ClassCheck.FilePathCheck(ref srcpath, copyPath))
                {
                    grdCopyList.Rows[i].Cells[4].Selected = true;
                    return;
                }
            }

            //--ファイル名、ファイルサイズチェック
            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                // Second pass over the same rows: the new name in column 3 must be non-empty, at
                // most 100 characters, accepted by InputCheckText, and must have both a base name
                // and an extension.
                if (!grdCopyList.Rows[i].Visible)
                    continue;
                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                    continue;

                //--ファイル名
                fileName = (string)grdCopyList.Rows[i].Cells[3].Value;
                if (fileName.Length == 0 || fileName == "")
                {
                    BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_010);
                    grdCopyList.Rows[i].Cells[3].Selected = true;
                    return;
                }
                //--ファイル名桁数チェック
                if (fileName.Length > 100)
                {
                    // The 100-character limit here matches the MaxInputLength of the name columns
                    // in the designer code.
                    BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_011);
                    grdCopyList.Rows[i].Cells[3].Selected = true;
                    return;
                }
                //--ファイル名チェック
                if (!BRIVIMEX.ES.SWAT.Common.InputCheck.InputCheckText(BRIVIMEX.ES.SWAT.Common.InputCheck.CheckTextType.Alfabet, fileName))
                {
                    BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_012);
                    grdCopyList.Rows[i].Cells[3].Selected = true;
                    return;
                }
                // Both parts are required. ".SLDPRT" alone has an extension but an empty base
                // name, so it gets MSG_010. "abc" has no extension, so it gets MSG_013.
                string fileExt = Path.GetExtension(fileName);
                string fileNameOnly = Path.GetFileNameWithoutExtension(fileName);
                //--ファイル名
                if (fileNameOnly.Length == 0 || fileNameOnly == "")
                {
                    BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_010);
                    grdCopyList.Rows[i].Cells[3].Selected = true;
                    return;
                }
                //--拡張子
                if (fileExt.Length == 0 || fileExt == "")
                {
                    BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_013);
                    grdCopyList.Rows[i].Cells[3].Selected = true;
                    return;
                }
                // Always true at this point, because an empty extension has already returned.
                if (fileExt.Length > 0)
                {
                    // The extension must match the row's type in column 12, compared ignoring
                    // case, so "a.sldprt" passes for a part. Type 0 matches no case and is not
                    // checked.
                    switch ((int)grdCopyList.Rows[i].Cells[12].Value)
                    {
                        case 1: // 部品ドキュメント
                            if (!fileExt.Equals(".SLDPRT", StringComparison.InvariantCultureIgnoreCase))
                            {
                                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_014);
                                grdCopyList.Rows[i].Cells[3].Selected = true;
                                return;
                            }
                            break;
                        case 2: // アセンブリ
                            if (!fileExt.Equals(".SLDASM", StringComparison.InvariantCultureIgnoreCase))
                            {
                                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_014);
                                grdCopyList.Rows[i].Cells[3].Selected = true;
                                return;
                            }
                            break;
                        case 3: // 図面
                            if (!fileExt.Equals(".SLDDRW", StringComparison.InvariantCultureIgnoreCase))
                            {
                                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_014);
                                grdCopyList.Rows[i].Cells[3].Selected = true;
                                return;
                            }
                            break;
                    }
                }
            }
            //--スケッチ参照の削除処理の事前確認
            bool dspMessage = false;
            // dspMessage decides whether external sketch relations are deleted; dspMessageFlg
            // decides whether under-defined sketches are reported afterwards. OK means delete and
            // report, No means delete silently, and Cancel ends the save before any document is
            // closed. Any other result keeps deletion on without the report.
            bool dspMessageFlg = false;
            if (this.chkDeleteRef.Checked == true)
            {
                dspMessage = true;
                // The using block disposes the dialog once its answer has been read.
                using (SelectFullyDefine sfd = new SelectFullyDefine())
                {
                    DialogResult dr = sfd.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        dspMessageFlg = true;
                    }
                    else if (dr == DialogResult.No)
                    {
                        dspMessageFlg = false;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            //---0:未開 1:.prt 2:.sldasm, 3:.slddrw
            openDoc = (string)grdCopyList.Rows[0].Cells[11].Value;
            destFilePathName = (string)grdCopyList.Rows[0].Cells[4].Value + "\\" + (string)grdCopyList.Rows[0].Cells[3].Value;
            //---一旦、開かれているドキュメントをすべて閉じる。
            ModelDoc2 swModelDoc = (ModelDoc2)swApp.ActiveDoc;
            // Closes documents by path, one at a time, while SolidWorks still reports an active
            // one. This runs before CopyDocument, so nothing is open during the copy and the
            // reference replacement.
            while (swModelDoc != null)
            {
                swApp.QuitDoc(swModelDoc.GetPathName());
                swModelDoc = (ModelDoc2)swApp.ActiveDoc;
            }

            // DispStatusStrip repaints the form immediately, so the status shows while the long
            // calls below run.
            DispStatusStrip(Properties.Resources.STR_001);	//--ステータス「コピー中」

            // Starts at 1 because row 0 goes to CopyDocument separately as the main source and
            // destination. The remaining visible, checked, non-virtual rows become the parallel
            // source/destination arrays; virtual components (column 16) have no file of their own.
            for (int i = 1; i < grdCopyList.RowCount; i++)
            {
                //---表示されているものでチェックがあるものを対象とする！
                //---コピー不可(空ファイル等)の物も図面が実質無い事になる。
                if (grdCopyList.Rows[i].Visible == false)
                    continue;
                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                    continue;
                //--コピーチェック
                if ((bool)grdCopyList.Rows[i].Cells[16].Value)
                    continue;

                // Source is the original full path (column 11); destination is column 4 + "\" +
                // column 3. For example, "D:\New" and "P1_v2.SLDPRT" give "D:\New\P1_v2.SLDPRT".
                srcFilePathName = (string)grdCopyList.Rows[i].Cells[11].Value;
                srcFileList.Add(srcFilePathName);
                destFilePathName = (string)grdCopyList.Rows[i].Cells[4].Value + "\\" + (string)grdCopyList.Rows[i].Cells[3].Value;
                destFileList.Add(destFilePathName);
            }
            string[] _srcFileName = srcFileList.ToArray();
            string[] _destFileName = destFileList.ToArray();
            // One call copies the top assembly and all listed dependents, overwriting existing
            // files and creating missing folders. Any non-zero result is treated as failure: an
            // error is shown and the method returns before any reference is replaced.
            if (swApp.CopyDocument(openDoc, (string)grdCopyList.Rows[0].Cells[4].Value + "\\" + (string)grdCopyList.Rows[0].Cells[3].Value, _srcFileName, _destFileName,
                (int)(swMoveCopyOptions_e.swMoveCopyOptionsOverwriteExistingDocs | swMoveCopyOptions_e.swMoveCopyOptionsCreateNewFolder))
                != 0)
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_015);
                DispStatusStrip("");
                return;
            }
            // References between the copies are fixed next, starting with each copied parent and
            // the children below it.
            DispStatusStrip(Properties.Resources.STR_002);	//--ステータス「置換え中」
            //-- ドキュメント参照の置き換え処理（子の張替え）
            //---置換情報セット
            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                // A fresh struct per parent row. The inner loop fills in the child fields and adds
                // one list entry per descendant; the parent fields are shared.
                StructReplaceReference stcRepFileName = new StructReplaceReference();
                if (grdCopyList.Rows[i].Visible == false)
                    continue;
                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                    continue;
                // Only parts and assemblies act as parents here. Drawing rows are handled by the
                // later drawing loop.
                if ((int)grdCopyList.Rows[i].Cells[12].Value != 1 && (int)grdCopyList.Rows[i].Cells[12].Value != 2)
                    continue; // 部品ドキュメント、アセンブリ以外

                stcRepFileName.SrcDoc = (string)grdCopyList.Rows[i].Cells[11].Value;
                stcRepFileName.DestDoc = (string)grdCopyList.Rows[i].Cells[4].Value + "\\" + (string)grdCopyList.Rows[i].Cells[3].Value;

                //---参照ドキュメントの置換え
                if (stcRepFileName.DestDoc.Length == 0 || stcRepFileName.DestDoc == "")  // 是正漏れ
                    continue;

                // Descendants are the rows that follow with a greater level. The inner loop stops
                // at the first row whose level is not greater. Example: Asm(0), Sub(1), P1(2),
                // P2(1) gives Sub→P1 and stops at P2. The top assembly at level 0 collects every
                // later row, grandchildren included, because only the level test ends the scan.
                int tmpLevel = (int)grdCopyList.Rows[i].Cells[9].Value; // そのアセンブリ

                for (int j = i + 1; j < grdCopyList.RowCount; j++)
                {
                    if (tmpLevel >= (int)grdCopyList.Rows[j].Cells[9].Value)
                        break;

                    // Drawing rows are skipped, but they do not end the scan, since a drawing's
                    // level is one above its model's.
                    if ((int)grdCopyList.Rows[j].Cells[12].Value != 1 && (int)grdCopyList.Rows[j].Cells[12].Value != 2) // 図面
                        continue;

                    if (grdCopyList.Rows[j].Visible == false)
                        continue;
                    if ((bool)grdCopyList.Rows[j].Cells[0].Value == false)
                        continue;
                    if ((bool)grdCopyList.Rows[j].Cells[16].Value) // 仮想コンパーネント
                        continue;

                    //---コピー先ドキュメント
                    stcRepFileName.SrcRefDoc = (string)grdCopyList.Rows[j].Cells[11].Value;
                    stcRepFileName.DestRefDoc = (string)grdCopyList.Rows[j].Cells[4].Value + "\\" + (string)grdCopyList.Rows[j].Cells[3].Value;

                    // The struct is copied into the list, so filling stcRepFileName for the next
                    // child does not change entries already added.
                    structWork.Add(stcRepFileName);
                }
            }

            //--ドキュメント参照の置き換え処理
            if (structWork.Count > 0)
            {
                // Forward pass: in each copied parent, the reference to the original child is
                // pointed at the copied child.
                for (int i = 0; i < structWork.Count; i++)
                {
                    swApp.ReplaceReferencedDocument(structWork[i].DestDoc, structWork[i].SrcRefDoc, structWork[i].DestRefDoc);
                }

                //--相手側の親のドキュメント参照の
                for (int i = 0; i < structWork.Count; i++)
                {
                    // Reverse pass: in each copied child, any reference to the original parent is
                    // pointed at the copied parent.
                    swApp.ReplaceReferencedDocument(structWork[i].DestRefDoc, structWork[i].SrcDoc, structWork[i].DestDoc);
                }
            }

            //--図面の参照
            for (int i = 1; i < grdCopyList.RowCount; i++)
            {
                // Drawing rows: the reference of each copied drawing is moved from the original
                // model to that model's copy.
                if (grdCopyList.Rows[i].Visible == false)
                    continue;
                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                    continue;
                if ((int)grdCopyList.Rows[i].Cells[12].Value != 3)
                    continue; // 部品ドキュメント、アセンブリ

                // 参照置き換え
                destFilePathName = (string)grdCopyList.Rows[i].Cells[4].Value + "\\" + (string)grdCopyList.Rows[i].Cells[3].Value;
                // The nearest non-drawing row above a drawing is taken as its model. This relies on
                // the Load merge placing each drawing after the model it references.
                int m = i - 1;
                while ((int)grdCopyList.Rows[m].Cells[12].Value == 3) m--;
                // The walk upward cannot pass row 0, because row 0 is the top assembly and not a
                // drawing. Its source path and destination are taken whether or not that model row
                // is checked.
                srcRefDoc = (string)grdCopyList.Rows[m].Cells[11].Value;
                destRefDoc = (string)grdCopyList.Rows[m].Cells[4].Value + "\\" + (string)grdCopyList.Rows[m].Cells[3].Value;
                // Works on the copied drawing file: its reference to the original model is
                // replaced by the model's destination path.
                swApp.ReplaceReferencedDocument(destFilePathName, srcRefDoc, destRefDoc);
            }

            //---アセンブリを開いて下位参照の置き換え
            copyPath = (string)grdCopyList.Rows[0].Cells[4].Value + "\\" + (string)grdCopyList.Rows[0].Cells[3].Value;

            // Assembly windows are hidden while the copied assembly opens silently, and visibility
            // is turned back on right after the open.
            swApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocASSEMBLY);
            // copyPath now holds the copied top assembly, built the same way as the CopyDocument
            // destination.
            swModelDoc = swApp.OpenDoc6(copyPath, (int)swDocumentTypes_e.swDocASSEMBLY, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref dummyInt1, ref dummyInt2);
            swApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocASSEMBLY);

            //---スケッチ参照削除処理
            if (swModelDoc != null)
            {
                // チェック選択されていれば処理
                if (dspMessage == true)
                {
                    // Runs only when chkDeleteRef was checked and the dialog was not cancelled;
                    // dspMessageFlg controls the report.
                    DeleteSketchReference(swModelDoc, dspMessageFlg);
                }

                // Rebuilds everything, then saves silently with SaveReferenced, so changes in
                // referenced copies, such as deleted relations, are written as well.
                swModelDoc.Rebuild((int)swRebuildOptions_e.swRebuildAll);
                swModelDoc.Save3((int)(swSaveAsOptions_e.swSaveAsOptions_Silent | swSaveAsOptions_e.swSaveAsOptions_SaveReferenced),
                                 ref dummyInt1, ref dummyInt2);
                // The assembly is closed before the shadow step opens files one by one.
                swApp.CloseDoc(swModelDoc.GetTitle());                //---一旦、アセンブリを閉じる。
                swModelDoc = null;
            }

            // シャドウ
            if (this.chkShadow.Checked)
            {
                // Runs over the grid rows by index and reads each type from ListAssmInfo at the
                // same index. This works because the grid was built from that list in order, and
                // the list is cleared only after this block.
                for (int i = 0; i < grdCopyList.RowCount; i++)
                {
                    //--対象部品ドキュメント
                    destFilePathName = (string)grdCopyList.Rows[i].Cells[4].Value + "\\" + (string)grdCopyList.Rows[i].Cells[3].Value;
                    docType = ListAssmInfo[i].FileType;
                    swModelDoc = swApp.OpenDoc6(destFilePathName, docType, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref dummyInt1, ref dummyInt2);
                    // Temporary name next to the copy. For example, "D:\New\P1.SLDPRT" with stamp
                    // T gives "D:\New\P1_T.SLDPRT".
                    copyPath = AddTimeStampFileName(destFilePathName, dateTime);
                    // When OpenDoc6 returns null, the file is left as it is and the loop moves on.
                    if (swModelDoc != null)
                    {
                        // With the Copy option, the file is written under the temporary name while
                        // the open document keeps its own name.
                        swModelDoc.SaveAs4(copyPath, 0, (int)swSaveAsOptions_e.swSaveAsOptions_Copy, ref dummyInt1, ref dummyInt2);
                        swApp.CloseDoc(copyPath);
                        swApp.CloseDoc(destFilePathName);
                        File.Delete(destFilePathName);
                        // After both documents are closed, the destination file is deleted and the
                        // temporary copy is renamed into its place, so the destination path ends
                        // up holding the re-saved file.
                        File.Move(copyPath, destFilePathName);
                    }
                }
            }

            // The lists are emptied only here, because the shadow step above still reads
            // ListAssmInfo.
            ListAssmInfo.Clear();
            ListDrawInfo.Clear();
            DispStatusStrip("");	//--ステータス
            this.TopMost = true;
            BRIVIMEX.ES.SWAT.Common.Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_016);
            // The OK result lets the caller tell a finished copy from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Double-click editing. Column 3 renames a file through FileNameReplace, and column 4
        /// changes a destination folder through FilePathReplace. Header clicks (RowIndex -1) and
        /// other columns do nothing. Each change is copied to every row showing the same source
        /// document.
        /// </summary>
        private void grdCopyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // ファイル名
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                string oldName = "";
                string newName = "";
                string extName = "";
                string fileName = "";
                string defName = "";
                int idx = 0;

                oldName = (string)grdCopyList.Rows[e.RowIndex].Cells[3].Value;
                if (oldName.Length > 0 && oldName != "")
                {
                    fileName = oldName;
                    // The name is split at the last dot, so the dialog edits only the base name
                    // and the extension is put back afterwards. "bracket.v2.SLDPRT" gives
                    // "bracket.v2" and ".SLDPRT". A name without a dot is edited whole, with no
                    // extension.
                    idx = oldName.LastIndexOf('.');
                    if (idx >= 0)
                    {
                        extName = oldName.Substring(idx, oldName.Length - idx);
                        fileName = oldName.Substring(0, idx);
                    }
                }

                FileNameReplace replace = new FileNameReplace();
                replace.StartPosition = FormStartPosition.CenterParent;
                replace.NewName = fileName;
                if (replace.ShowDialog(this) == DialogResult.OK)
                {
                    newName = replace.NewName + extName;
                    // Compared ignoring case, so a change in letter case alone updates nothing.
                    if (String.Compare(oldName, newName, true) != 0)
                    {
                        grdCopyList.Rows[e.RowIndex].Cells[3].Value = newName;
                        // Both flags reset to OFF, so a later prefix or suffix swap no longer
                        // touches this name. A first application of a prefix or suffix, or a
                        // removal, can still change it.
                        grdCopyList.Rows[e.RowIndex].Cells[14].Value = "OFF";
                        grdCopyList.Rows[e.RowIndex].Cells[15].Value = "OFF";
                        string fname = (string)grdCopyList.Rows[e.RowIndex].Cells[3].Value;
                        defName = (string)grdCopyList.Rows[e.RowIndex].Cells[10].Value;
                        // Default style when the name equals the original name in column 10 (case
                        // ignored); the green style otherwise.
                        if (String.Compare(fname, defName, true) == 0)
                            grdCopyList.Rows[e.RowIndex].Cells[3].Style = DefaultCellStyle;
                        else
                            grdCopyList.Rows[e.RowIndex].Cells[3].Style = NewCellStyle;

                        // 同じドキュメントの行にも反映する
                        for (int row = 0; row < grdCopyList.RowCount; row++)
                        {
                            // Every other row with the same source path (column 11), that is the
                            // same document used several times in the tree, gets the same name,
                            // flags and style, so all its rows copy to one file. The path
                            // comparison here is case-sensitive.
                            if (row != e.RowIndex)
                            {
                                if ((string)grdCopyList.Rows[row].Cells[11].Value == (string)grdCopyList.Rows[e.RowIndex].Cells[11].Value)
                                {
                                    grdCopyList.Rows[row].Cells[3].Value = grdCopyList.Rows[e.RowIndex].Cells[3].Value;
                                    grdCopyList.Rows[row].Cells[14].Value = grdCopyList.Rows[e.RowIndex].Cells[14].Value;
                                    grdCopyList.Rows[row].Cells[15].Value = grdCopyList.Rows[e.RowIndex].Cells[15].Value;
                                    grdCopyList.Rows[row].Cells[3].Style = grdCopyList.Rows[e.RowIndex].Cells[3].Style;
                                }
                            }
                        }
                    }
                }
            }
            //--相対パス
            else if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                // These locals hide System.IO.Path inside this block.
                string Path = "";
                string NewPath = "";

                Path = (string)grdCopyList.Rows[e.RowIndex].Cells[4].Value;

                FilePathReplace replace = new FilePathReplace();
                replace.StartPosition = FormStartPosition.CenterParent;
                replace.NewPath = Path;
                // The dialog gets the source folder of the top assembly as its reference folder.
                replace.TopPath = (string)grdCopyList.Rows[0].Cells[2].Value;//アセンブルのフォルダー名
                if (replace.ShowDialog(this) == DialogResult.OK)
                {
                    NewPath = replace.NewPath;
                    // Compared ignoring case; a change in letter case alone is ignored.
                    if (String.Compare(Path, NewPath, true) != 0)
                    {
                        grdCopyList.Rows[e.RowIndex].Cells[4].Value = NewPath;
                        // 同じドキュメントの行にも反映する
                        for (int row = 0; row < grdCopyList.RowCount; row++)
                        {
                            // Copies the new destination to every other row of the same source
                            // document, as the name branch does.
                            if (row != e.RowIndex)
                            {
                                if ((string)grdCopyList.Rows[row].Cells[11].Value == (string)grdCopyList.Rows[e.RowIndex].Cells[11].Value)
                                {
                                    grdCopyList.Rows[row].Cells[4].Value = grdCopyList.Rows[e.RowIndex].Cells[4].Value;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shows or hides the drawing rows. The grid already has rows by then, so DispAssemblyInfo
        /// takes its update branch and changes only the drawing and total counts.
        /// </summary>
        private void chkDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDraw.Checked)
                DispAssemblyInfo(true);
            else
                DispAssemblyInfo(false);
        }


        /// <summary>
        /// Check-all and uncheck-all. Checking sets every editable row and recounts only the
        /// visible ones; rows with types other than 1 and 2 count as drawings. Unchecking clears
        /// every row, read-only ones included, and all counts become 0. CellChangeFlg is off
        /// meanwhile so the per-cell handler does not adjust counts that are recomputed here.
        /// </summary>
        private void chkAllGrid_CheckedChanged(object sender, EventArgs e)
        {
            //--表示対象の総数
            int assCnt = 0, partCnt = 0, drawCnt = 0, allCnt = 0;
            if (grdCopyList.RowCount > 0)
            {
                CellChangeFlg = false;//コントロールの操作を抑えるのに。
                if (chkAllGrid.Checked)
                {
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                        {
                            grdCopyList.Rows[i].Cells[0].Value = true;
                            if (grdCopyList.Rows[i].Visible)
                            {
                                if ((int)grdCopyList.Rows[i].Cells[12].Value == 1)
                                {
                                    partCnt++;
                                    allCnt++;
                                }
                                else if ((int)grdCopyList.Rows[i].Cells[12].Value == 2)
                                {
                                    assCnt++;
                                    allCnt++;
                                }
                                else
                                {
                                    drawCnt++;
                                    allCnt++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        grdCopyList.Rows[i].Cells[0].Value = false;
                    }
                }
                //--構成情報表示
                txtCntAssembly.Text = Properties.Resources.TXT_005 + assCnt.ToString();
                txtCntPart.Text = Properties.Resources.TXT_006 + partCnt.ToString();
                txtCntDrawing.Text = Properties.Resources.TXT_007 + drawCnt.ToString();
                txtCntAll.Text = Properties.Resources.TXT_008 + allCnt.ToString();
                CellChangeFlg = true;
            }
        }

        
        /// <summary>
        /// A checkbox click only marks the cell dirty. Committing at once raises CellValueChanged
        /// right away instead of when the cell loses focus, so the counts follow each click.
        /// </summary>
        private void grdCopyList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grdCopyList.CurrentCellAddress.X == 0 && grdCopyList.IsCurrentCellDirty)
            {
                grdCopyList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }


        /// <summary>
        /// Runs when the user ticks or unticks column 0. It copies the new state to every other row
        /// with the same default name (column 10), then changes the count box for the clicked row's
        /// type and the total. Example: ticking a part that has two same-named rows gives addDiv=2,
        /// so the part count goes 5→8 and the total goes up by 3 as well. Unticking the same row
        /// gives addDiv=-2 and subtracts 3.
        /// </summary>
        private void grdCopyList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && CellChangeFlg)
            {
                int num = 0;
                int addDiv = 0;
                string wkStr = "";
                string pathName = "";
                TextBox textBox;

                // 同じファイル名の場合
                pathName = (string)grdCopyList.Rows[e.RowIndex].Cells[10].Value; // デフォルトファイル名
                for (int i = 0; i < grdCopyList.RowCount; i++)
                {
                    if (i == e.RowIndex) continue;
                    if (pathName == (string)grdCopyList.Rows[i].Cells[10].Value)
                    {
                        if ((bool)grdCopyList.Rows[e.RowIndex].Cells[0].Value) // 選択した場合
                        {
                            // The flag is turned off around each programmatic change, so the
                            // nested CellValueChanged returns at once instead of counting again.
                            CellChangeFlg = false;
                            grdCopyList.Rows[i].Cells[0].Value = true;
                            addDiv++;
                            CellChangeFlg = true;
                        }
                        else　// 選択解除した場合
                        {
                            CellChangeFlg = false;
                            grdCopyList.Rows[i].Cells[0].Value = false;
                            addDiv--;
                            CellChangeFlg = true;
                        }
                    }
                }

                // 表示件数
                switch ((int)grdCopyList.Rows[e.RowIndex].Cells[12].Value)
                {
                    case 1:
                        wkStr = Properties.Resources.TXT_006; //"部品ドキュメント件数：";
                        textBox = this.txtCntPart;
                        break;
                    case 2:
                        wkStr = Properties.Resources.TXT_005; //"アセンブリ件数：";
                        textBox = this.txtCntAssembly;
                        break;
                    default:
                        wkStr = Properties.Resources.TXT_007; //"図面件数：";
                        textBox = this.txtCntDrawing;
                        break;
                }
                // The current number is read back from the box text after the label. This depends
                // on the text being exactly label + number, as written by DispAssemblyInfo and
                // chkAllGrid.
                num = Int32.Parse(textBox.Text.Substring(wkStr.Length));
                if ((bool)grdCopyList.Rows[e.RowIndex].Cells[0].Value)
                    num += addDiv + 1;
                else
                    num += addDiv - 1;
                textBox.Text = wkStr + num.ToString();
                // 合計
                wkStr = Properties.Resources.TXT_008; //"合計：";
                num = Int32.Parse(this.txtCntAll.Text.Substring(wkStr.Length));
                if ((bool)grdCopyList.Rows[e.RowIndex].Cells[0].Value)
                    num += addDiv + 1;
                else
                    num += addDiv - 1;
                this.txtCntAll.Text = wkStr + num.ToString();
            }
        }


        /// <summary>
        /// Builds the indent for component names: two spaces per level, so Level 3 gives six spaces
        /// and Level 0 gives an empty string.
        /// </summary>
        private string SetSpace(int Count)
        {
            string spcase = "";
            for (int i = 0; i < Count; i++)
            {
                spcase = spcase + "  ";
            }
            return spcase;
        }


        /// <summary>
        /// アセンブリの構成部品をツリーの順に ListAssmInfo へ加える。サブアセンブリはその下の構成部品も続けて加える。
        /// </summary>
        /// <param name="swModelDoc">アセンブリドキュメント</param>
        /// <param name="Level">構成部品のレベル(トップアセンブリの構成部品は 1)</param>
        /// <param name="ParentPathName">親ドキュメント名(アセンブリのファイル名)</param>
        /// <returns>常に true</returns>
        private bool LoadAssemblyDoc(ModelDoc2 swModelDoc, int Level, string ParentPathName)
        {
            // With true, GetComponents returns only this document's direct components; the
            // recursion below adds deeper levels, so each sub-assembly's children follow it in the
            // list.
            object[] comps = (object[])((AssemblyDoc)swModelDoc).GetComponents(true);
            if (comps == null)
                return true;

            foreach (Component2 comp in comps)
            {
                StructAssemblyInfo stcAssmInfo = new StructAssemblyInfo();
                string pathName = comp.GetPathName();   // 部品ドキュメントファイル名
                // The type comes from the extension through GetFileType; unknown extensions give
                // 0.
                int fileType = (int)GetFileType(pathName);

                // Defaults for virtual components and missing files. Empty names make
                // DispAssemblyInfo lock the row's checkbox, and CopyFlg keeps its default of
                // false.
                stcAssmInfo.FileName = "";
                stcAssmInfo.FolderName = "";
                stcAssmInfo.FileSize = "0";
                stcAssmInfo.LastWriteTime = "";
                //--ドキュメント情報(仮想部品はファイルがないのでコピーしない)
                FileInfo pf = new FileInfo(pathName);
                if (!comp.IsVirtual && pf.Exists)
                {
                    stcAssmInfo.CopyFlg = true;
                    stcAssmInfo.FileName = pf.Name;
                    stcAssmInfo.FolderName = pf.DirectoryName;
                    stcAssmInfo.FileSize = ((long)Math.Ceiling(pf.Length / 1024.0)).ToString();
                    stcAssmInfo.LastWriteTime = pf.LastWriteTime.ToString();
                }
                // Index is the position at the time of adding; children added by the recursion
                // come right after their parent.
                stcAssmInfo.Index = ListAssmInfo.Count + 1;                // インデックス
                stcAssmInfo.Level = Level;                                 // レベル
                stcAssmInfo.CompName = SetSpace(Level) + comp.Name2;       // 部品名
                stcAssmInfo.PathName = pathName;                           // メモリ上のドキュメント名
                stcAssmInfo.FileType = fileType;                           // ファイルの種類
                // Every type other than 2 is labelled as a part, type 0 included.
                stcAssmInfo.FileTypeName = fileType == 2 ? "SolidWorks Assembly Document" : "SolidWorks Part Document";
                stcAssmInfo.ParentName = ParentPathName;                   // 親ドキュメント名
                stcAssmInfo.CompVirtual = comp.IsVirtual;                  // 仮想部品フラグ
                ListAssmInfo.Add(stcAssmInfo);

                //--サブアセンブリの構成部品
                if (fileType == 2)
                {
                    // A sub-assembly whose model document comes back null is listed but not
                    // expanded.
                    ModelDoc2 subDoc = (ModelDoc2)comp.GetModelDoc2();
                    if (subDoc != null)
                        LoadAssemblyDoc(subDoc, Level + 1, pathName);
                }
            }
            return true;
        }


        /// <summary>
        /// コピーしたアセンブリとその構成部品(サブアセンブリの下も)のスケッチから、外部を参照する拘束を削除する。
        /// </summary>
        /// <param name="swAssy">コピーしたアセンブリ</param>
        /// <param name="DispMessage">true:削除したあと完全定義でないスケッチをメッセージで知らせる</param>
        private void DeleteSketchReference(ModelDoc2 swAssy, bool DispMessage)
        {
            // Documents are collected breadth-first from the copied assembly. The list grows while
            // the index loop walks it, and Contains keeps a sub-assembly used several times from
            // being added or expanded twice.
            List<ModelDoc2> docList = new List<ModelDoc2>();
            string sketchNames = "";

            //--対象ドキュメント(アセンブリから順にたどる)
            docList.Add(swAssy);
            for (int i = 0; i < docList.Count; i++)
            {
                // This GetType is the SolidWorks document method returning the document type
                // number, not object.GetType.
                if (docList[i].GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
                    continue;
                object[] comps = (object[])((AssemblyDoc)docList[i]).GetComponents(true);
                if (comps == null)
                    continue;
                foreach (Component2 comp in comps)
                {
                    ModelDoc2 compDoc = (ModelDoc2)comp.GetModelDoc2();
                    if (compDoc != null && !docList.Contains(compDoc))
                        docList.Add(compDoc);
                }
            }

            //--スケッチの外部参照の拘束を削除
            foreach (ModelDoc2 doc in docList)
            {
                // With false, GetFeatures also returns sub-features, so sketches nested under
                // other features are reached.
                object[] feats = (object[])doc.FeatureManager.GetFeatures(false);
                if (feats == null)
                    continue;
                foreach (Feature feat in feats)
                {
                    // Only sketch features are processed; their external relations are fetched and
                    // deleted one by one.
                    if (feat.GetTypeName() != "ProfileFeature")
                        continue;
                    Sketch sketch = (Sketch)feat.GetSpecificFeature2();
                    SketchRelationManager relMgr = sketch.RelationManager;
                    object[] rels = (object[])relMgr.GetRelations((int)swSketchRelationFilterType_e.swExternal);
                    if (rels == null)
                        continue;
                    foreach (SketchRelation rel in rels)
                        relMgr.DeleteRelation(rel);
                    // After deletion, each sketch that is not fully constrained adds a line "title
                    // : feature" for the warning.
                    if (sketch.GetConstrainedStatus() != (int)swConstrainedStatus_e.swFullyConstrained)
                        sketchNames += Environment.NewLine + doc.GetTitle() + " : " + feat.Name;
                }
            }

            //--完全定義でないスケッチの通知
            if (DispMessage && sketchNames.Length > 0)
            {
                // The warning is shown only when asked for and when at least one sketch was found.
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_017 + sketchNames);
            }
        }


        /// <summary>
        /// Finds every .slddrw below TopPathName, opens each one silently and read-only, and walks
        /// every view of every sheet. Each view whose referenced model matches a listed path adds
        /// one drawing entry under that model. Drawings that reference nothing in the list add
        /// nothing. Always returns true.
        /// </summary>
        private bool LoadDrawingDoc(string TopPathName)
        {
            int Ret = 0;
            int Warn = 0;
            int Option = 0;
            string TargetRefPath = "";

            // 図面解析
            DrawingDoc swDraw;

            // すべての図面ファイルを取得し、
            string[] drawingPathName = GetAllFiles(TopPathName, "*.slddrw");

            Option = 2 + 1;	//--swOpenDocOptions_Silent + swOpenDocOptions_ReadOnly
            if (drawingPathName.Length > 0)
            {
                for (int i = 0; i < drawingPathName.Length; i++)
                {
                    // 図面ドキュメントのオープン
                    swDraw = (DrawingDoc)swApp.OpenDoc6(drawingPathName[i], (int)swDocumentTypes_e.swDocDRAWING, Option, "", ref Ret, ref Warn);
                    if (swDraw != null)
                    {
                        //　図面ドキュメントのシート数だけループ
                        string[] _strSheetName = (string[])swDraw.GetSheetNames();
                        // Each sheet is activated before its views are read with GetFirstView.
                        for (int n = 0; n < _strSheetName.Length; n++)
                        {
                            swDraw.ActivateSheet(_strSheetName[n]);

                            //ビューの最初を示すインタフェイス SolidWorks.Interop.sldworks.View[作成可能なオブジェクト]を継承
                            SolidWorks.Interop.sldworks.View views;
                            views = (SolidWorks.Interop.sldworks.View)swDraw.GetFirstView();//'DrawingDoc() でビューの最初のレイヤーを取得
                            //1つのファイルで複数の図面ビュー存在したらループ
                            //Viewインターフェイスにビューオブジェクトを上書きする GetNextView() でビューが存在しない時 NULLを代入して抜ける
                            while (views != null)
                            {
                                //参照しているアセンブリモデル ファイルのフル ネームを返すメソッド GetReferencedModelName() はこのビューのモデル フル ファイル名及びパスを返す
                                TargetRefPath = views.GetReferencedModelName();

                                if (TargetRefPath.Length > 0 && TargetRefPath != "")
                                {
                                    //---部品ファイルのチェック(部品表に含まれているかどうか）
                                    for (int j = 0; j < ListAssmInfo.Count; j++)
                                    {
                                        // Only the first listed row with that path is used (the
                                        // break further down), matched ignoring case.
                                        if (TargetRefPath.Equals(ListAssmInfo[j].PathName, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            //---一度チェックを入れてつなIASM内重複した図面の部品対策
                                            bool copyFlg = false;          // コピー可
                                            bool existFlg = false;         // エクセス大正チェック用
                                            int level = 0;           // レベル
                                            long size = 0;               // ファイルサイズ
                                            string drawPathName = "";      // 図面ドキュメント
                                            string drawName = "";          // 図面名
                                            string drawSpaceName = "";     // インデント付き部品名
                                            string folderName = "";        // フォルダー名
                                            string fileName = "";          // ファイル名
                                            string lastWriteTime = "";     // 最終更新日時
                                            StructAssemblyInfo stcAssmInfo = new StructAssemblyInfo();

                                            drawSpaceName = System.IO.Path.GetFileNameWithoutExtension(drawingPathName[i]);//--図面と部品のレベルを合わせるため
                                            //-----重複ドキュメントチェック ここはやらないといかんのだが図面内重複は別途考慮してるので特に処理を入れない
                                            drawPathName = drawingPathName[i];     // 図面ドキュメント
                                            level = ListAssmInfo[j].Level;// ListAssmInfo.Count;を対象にしているのでLevelは部品オブジェクトのをそのまま使う
                                            // 図面情報配列で重複すると落ちるので

                                            existFlg = false;
                                            // A drawing already recorded for the same model is
                                            // skipped. Several views or sheets showing one model
                                            // therefore give one entry, while one drawing showing
                                            // two listed models gives one entry under each model.
                                            if (ListDrawInfo.Count > 0)
                                            {
                                                for (int k = 0; k < ListDrawInfo.Count; k++)
                                                {//図面情報配列を対象にしている
                                                    if (ListDrawInfo[k].PathName == drawPathName && ListDrawInfo[k].ParentName == TargetRefPath)
                                                    {
                                                        // 重複した図面情報は登録をスキップする
                                                        existFlg = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            //重複しているなら画面遷移は飛ばして次の繰り返しに処理を飛ばす
                                            if (existFlg)
                                            {
                                                // Leaves only the search over the list; the loop
                                                // continues with the next view.
                                                break;
                                            }
                                            // 図面情報の取得
                                            string[] pathNameBuf = drawPathName.Split('\\');
                                            drawName = (string)pathNameBuf[pathNameBuf.Length - 1];
                                            //--ドキュメント情報
                                            FileInfo pf = new FileInfo(drawPathName);
                                            if (pf.Exists)//存在チェック
                                            {
                                                copyFlg = true;
                                                size = (long)Math.Ceiling(pf.Length / 1024.0);
                                                drawName = pf.Name;
                                                folderName = pf.DirectoryName;
                                                fileName = drawName;
                                                lastWriteTime = pf.LastWriteTime.ToString();
                                            }
                                            pf = null;
                                            //--構造体にセットする
                                            stcAssmInfo.CopyFlg = copyFlg; // コピー可否セット
                                            // Index counts within ListDrawInfo; the Load merge
                                            // renumbers it by final position.
                                            stcAssmInfo.Index = ListDrawInfo.Count + 1;         // インデックス
                                            // One level below its model, so the Save reference
                                            // loop treats the drawing as part of the model's
                                            // subtree. The displayed name is indented by the
                                            // model's level.
                                            stcAssmInfo.Level = level + 1;      // レベル　部品ファイルは1でスタートしていて
                                            stcAssmInfo.CompName = SetSpace(level) + drawName;       // 図面名 ここにはスペースで合わせているっぽいので部品名に対して図面名は入らない
                                            stcAssmInfo.PathName = drawPathName;       // メモリ上のドキュメント名;
                                            stcAssmInfo.FileType = 3;               // ファイルの種類
                                            stcAssmInfo.FileTypeName = "SolidWorks Drawing Document";  // ファイルの種類
                                            stcAssmInfo.FileName = fileName;         // ファイル名
                                            stcAssmInfo.FolderName = folderName;       // フォルダー名
                                            stcAssmInfo.FileSize = size.ToString();     // ファイルサイズ
                                            stcAssmInfo.LastWriteTime = lastWriteTime;  // 最終更新日時
                                            stcAssmInfo.ParentName = TargetRefPath;    // 親ドキュメント名
                                            stcAssmInfo.CompVirtual = false;        // 仮想部品フラグ
                                            ListDrawInfo.Add(stcAssmInfo);
                                            break;
                                        }
                                    }
                                }
                                views = (SolidWorks.Interop.sldworks.View)views.GetNextView();//"次のビューを取得 なければ null
                            }
                        }
                        //部品ごとに図面情報の読込みを行う。次の部品へ
                        swApp.QuitDoc(drawingPathName[i]);
                        swDraw = null;
                    }
                }                // ループ ドキュメント
            }

            return true;
        }


        //--------------------------------------
        //  ディレクトリIOロジック
        //   (ディレクトリ（サブディレクトリ含む）を探索する）
        //--------------------------------------
        private string[] GetAllFiles(string RootPath, string Pattern)
        {
            //--検索対象のファイル一覧
            List<string> fileList = new List<string>();

            //--指定フォルダ内のファイル一覧を取得する
            foreach (string fileName in System.IO.Directory.GetFiles(RootPath, Pattern))
            {
                // 一時ファイル除く
                if (!System.IO.Path.GetFileName(fileName).StartsWith("~"))
                    fileList.Add(fileName);
            }

            //--指定フォルダ内のサブフォルダに向けて再帰的実行
            foreach (string directoryName in System.IO.Directory.GetDirectories(RootPath))
            {
                // Depth-first recursion: files in this folder come first, then each subfolder's
                // files in turn. Names starting with "~" are skipped. The recursive call always
                // returns an array, empty when nothing matches. An unreadable folder throws from
                // Directory.GetFiles or GetDirectories, and the exception propagates out to Load.
                string[] subdirFileName = GetAllFiles(directoryName, Pattern);
                if (subdirFileName != null)
                    fileList.AddRange(subdirFileName);
            }

            //--文字配列へ変換
            string[] fileList1 = new string[fileList.Count];
            // Copies the collected names into a plain array for the caller.
            fileList.CopyTo(fileList1, 0);

            return fileList1;
        }


        //-----------------------------
        //　部品表情報画面表示
        //  DrawFlg　TRUE:図面情報も表示する。FALSE:図面情報を表示しない。
        //-----------------------------
        private bool DispAssemblyInfo(bool DrawFlg)
        {
            // The first call, with an empty grid, builds every row and writes all four counts.
            // Later calls only show or hide the drawing rows and adjust the drawing and total
            // counts from the numbers already in the boxes.
            int assCnt = 0; int partCnt = 0; int drawCnt = 0; int allCnt = 0;

            if (grdCopyList.RowCount == 0)
            {
                //--内容展開(１回めのアセンブリ表作成(図面情報は含まない：生データ)
                for (int i = 0; i < ListAssmInfo.Count; i++)
                {
                    // Columns: 0 copy, 1 indented name, 2 source folder, 3 new name, 4
                    // destination, 5 size, 6 type name, 7 last write, 8 index, 9 level, 10
                    // original name, 11 source path, 12 type, 13 parent, 14 prefix flag, 15 suffix
                    // flag, 16 virtual.
                    grdCopyList.Rows.Add();
                    DataGridViewRow newRow = grdCopyList.Rows[grdCopyList.RowCount - 1];
                    newRow.Cells[0].Value = ListAssmInfo[i].CopyFlg;
                    newRow.Cells[1].Value = ListAssmInfo[i].CompName;
                    newRow.Cells[2].Value = ListAssmInfo[i].FolderName;
                    newRow.Cells[3].Value = ListAssmInfo[i].FileName;
                    // The destination stays empty until btnReplace or chkDirKeep fills it through
                    // SetFilePath.
                    newRow.Cells[4].Value = string.Empty;
                    newRow.Cells[5].Value = ListAssmInfo[i].FileSize;
                    newRow.Cells[6].Value = ListAssmInfo[i].FileTypeName;
                    newRow.Cells[7].Value = ListAssmInfo[i].LastWriteTime;
                    newRow.Cells[8].Value = ListAssmInfo[i].Index;
                    newRow.Cells[9].Value = ListAssmInfo[i].Level;
                    // The original name is kept here for the style comparisons and for grouping
                    // rows of the same file in CellValueChanged.
                    newRow.Cells[10].Value = ListAssmInfo[i].FileName;
                    newRow.Cells[11].Value = ListAssmInfo[i].PathName;

                    newRow.Cells[12].Value = ListAssmInfo[i].FileType;
                    newRow.Cells[13].Value = ListAssmInfo[i].ParentName;
                    // Prefix and suffix flags start OFF. The rename helpers use them to find names
                    // that already carry the applied text.
                    newRow.Cells[14].Value = "OFF";
                    newRow.Cells[15].Value = "OFF";
                    newRow.Cells[16].Value = ListAssmInfo[i].CompVirtual;

                    // 編集不可セル初期化
                    if (ListAssmInfo[i].FolderName == "" && ListAssmInfo[i].FileName == "")
                    {
                        // Rows with neither folder nor file (missing files and virtual components)
                        // get a locked checkbox and a grey background. Their checkbox holds
                        // CopyFlg, which is false for them, and the edit helpers skip them by
                        // testing ReadOnly.
                        newRow.Cells[0].ReadOnly = true;
                        newRow.DefaultCellStyle.BackColor = SystemColors.Control;
                    }

                    // Counts include only rows with an existing file and an editable checkbox.
                    // With 1 top assembly, 2 sub-assemblies and 7 parts, all present, the counts
                    // are 3, 7 and a total of 10.
                    if (ListAssmInfo[i].FileType == 1)// 部品ドキュメント
                    {
                        if (ListAssmInfo[i].CopyFlg && !newRow.Cells[0].ReadOnly)
                        {
                            partCnt++;
                            allCnt++;
                        }
                    }
                    else if (ListAssmInfo[i].FileType == 2)// アセンブルドキュメント
                    {
                        if (ListAssmInfo[i].CopyFlg && !newRow.Cells[0].ReadOnly)
                        {
                            assCnt++;
                            allCnt++;
                        }
                    }
                    else // 図面ドキュメント
                    {
                        if (DrawFlg)
                        {
                            if (ListAssmInfo[i].CopyFlg && !newRow.Cells[0].ReadOnly)
                            {
                                drawCnt++;
                                allCnt++;
                            }
                        }
                        else
                        {
                            // Drawing rows exist only after the Load merge; they start hidden,
                            // with their checkbox already set from CopyFlg.
                            newRow.Visible = false;
                        }
                    }
                }

                //--構成情報表示
                grdCopyList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;//アセンブリ名の幅で表示　→
                txtCntAssembly.Text = Properties.Resources.TXT_005 + assCnt.ToString();
                txtCntPart.Text = Properties.Resources.TXT_006 + partCnt.ToString();
                txtCntDrawing.Text = Properties.Resources.TXT_007 + drawCnt.ToString();
                txtCntAll.Text = Properties.Resources.TXT_008 + allCnt.ToString();
            }
            else
            {
                //--既存件数
                drawCnt = Int32.Parse(txtCntDrawing.Text.Substring(Properties.Resources.TXT_007.Length));
                // Current numbers parsed from the box text; the part and assembly counts are left
                // alone.
                allCnt = Int32.Parse(txtCntAll.Text.Substring(Properties.Resources.TXT_008.Length));

                for (int i = 0; i < grdCopyList.RowCount; i++)
                {
                    if ((int)grdCopyList.Rows[i].Cells[12].Value == 3)
                    {
                        if (DrawFlg)
                        {
                            grdCopyList.Rows[i].Visible = true;
                            // Only checked, editable drawings change the counts, so showing and
                            // then hiding returns to the start. For example, 3 checked drawings
                            // with total 10: showing gives 3 and 13, hiding gives 0 and 10.
                            if ((bool)grdCopyList.Rows[i].Cells[0].Value == true && grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                            {
                                drawCnt++;
                                allCnt++;
                            }
                        }
                        else
                        {
                            grdCopyList.Rows[i].Visible = false;
                            if ((bool)grdCopyList.Rows[i].Cells[0].Value == true && grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                            {
                                drawCnt--;
                                allCnt--;
                            }
                        }
                    }
                }
                //--構成情報表示
                txtCntDrawing.Text = Properties.Resources.TXT_007 + drawCnt.ToString();
                txtCntAll.Text = Properties.Resources.TXT_008 + allCnt.ToString();
                // Scrolls back to the first row after the visibility change.
                grdCopyList.FirstDisplayedScrollingRowIndex = 0;
            }
            return true;
        }


        /// <summary>
        /// Applies, swaps or strips the prefix on the editable rows. A non-empty checked prefix is
        /// added to unflagged rows when none is applied yet, or replaces the old prefix on flagged
        /// rows when the text changed. Otherwise an applied prefix is stripped. SetPrefix records
        /// the result.
        /// </summary>
        private void EditFileNamePrefix()
        {
            string newName = "";
            string wkStr = "";
            string oldName = "";

            // Spaces around the text are trimmed, so a prefix made only of spaces counts as empty
            // and leads to removal.
            wkStr = txtPrefix.Text.Trim();//文字列の前後の空白を除外
            if (chkPrefix.Checked && wkStr.Length > 0)
            {
                // First application: every editable row with flag OFF gets the prefix, flag ON and
                // the green style. "A_" + "P1.SLDPRT" gives "A_P1.SLDPRT".
                if (SetPrefix == "")
                {
                    //--付けた事がない場合、OFF→ONで処理
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                        {
                            if ((string)grdCopyList.Rows[i].Cells[14].Value == "OFF")
                            {
                                newName = wkStr + (string)grdCopyList.Rows[i].Cells[3].Value;
                                grdCopyList.Rows[i].Cells[3].Value = newName;
                                grdCopyList.Rows[i].Cells[14].Value = "ON";
                                grdCopyList.Rows[i].Cells[3].Style = NewCellStyle;
                            }
                        }
                    }
                }
                else
                {
                    //--以前に付けた事がある場合
                    if (!SetPrefix.Equals(wkStr, StringComparison.InvariantCulture))
                    {
                        //--値が異なれば入れ替え
                        for (int i = 0; i < grdCopyList.RowCount; i++)
                        {
                            if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                            {
                                if ((string)grdCopyList.Rows[i].Cells[14].Value == "ON")
                                {
                                    oldName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                    oldName = oldName.Substring(SetPrefix.Length, oldName.Length - SetPrefix.Length);
                                    newName = wkStr + oldName;
                                    grdCopyList.Rows[i].Cells[3].Value = newName;
                                }
                            }
                        }
                    }
                }
                // Records the prefix now on the names; an unchanged text leaves the rows as they
                // are.
                SetPrefix = wkStr;
            }
            else
            {
                //--削除処理
                if (SetPrefix.Length > 0)
                {
                    // Removal, when unchecked or the box is empty: any editable row whose name
                    // starts with SetPrefix loses it, whatever its flag. The default style comes
                    // back only if the name then equals the original.
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                        {
                            oldName = (string)grdCopyList.Rows[i].Cells[3].Value;
                            if (oldName.StartsWith(SetPrefix))
                            {
                                oldName = oldName.Remove(0, SetPrefix.Length);
                                grdCopyList.Rows[i].Cells[3].Value = oldName;
                                grdCopyList.Rows[i].Cells[14].Value = "OFF";
                                string fname = (string)grdCopyList.Rows[i].Cells[3].Value;
                                string defName = (string)grdCopyList.Rows[i].Cells[10].Value;
                                if (String.Compare(fname, defName, true) == 0)
                                    grdCopyList.Rows[i].Cells[3].Style = DefaultCellStyle;
                            }
                        }
                    }
                    // Emptied, so the next check with text counts as a first application.
                    SetPrefix = "";
                }
            }
        }


        /// <summary>
        /// Suffix counterpart of EditFileNamePrefix. The text goes in front of the extension found
        /// at the last dot, so "P1.SLDPRT" with "_v2" gives "P1_v2.SLDPRT". Swapping and stripping
        /// follow the same flag rules as the prefix, with column 15 as the flag.
        /// </summary>
        private void EditFileNameSuffix()
        {
            string newName = "";
            string wkStr = "";
            string oldName = "";
            string Ext = "";
            int ix = 0;

            wkStr = txtSuffix.Text.Trim();
            if (chkSuffix.Checked && wkStr.Length > 0)
            {
                if (SetSuffix == "")
                {
                    //--付けた事がない場合
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                        {
                            if ((string)grdCopyList.Rows[i].Cells[15].Value == "OFF")
                            {
                                oldName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                // The extension starts at the last dot and is taken out of the
                                // name before the suffix is appended, then put back at the end.
                                ix = oldName.LastIndexOf('.');
                                Ext = oldName.Substring(ix, oldName.Length - ix);// 拡張子を取得
                                oldName = oldName.Replace(Ext, "");//--名称
                                newName = oldName + wkStr + Ext;
                                grdCopyList.Rows[i].Cells[3].Value = newName;
                                grdCopyList.Rows[i].Cells[15].Value = "ON";
                                grdCopyList.Rows[i].Cells[3].Style = NewCellStyle;
                            }
                        }
                    }
                }
                else
                {
                    //--以前に付けた事がある場合
                    if (!SetSuffix.Equals(wkStr, StringComparison.InvariantCulture))
                    {
                        //--値が異なれば入れ替え
                        for (int i = 0; i < grdCopyList.RowCount; i++)
                        {
                            if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                            {
                                if ((string)grdCopyList.Rows[i].Cells[15].Value == "ON")
                                {
                                    oldName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                    ix = oldName.LastIndexOf('.');
                                    Ext = oldName.Substring(ix, oldName.Length - ix);//--拡張子を取得
                                    oldName = oldName.Replace(Ext, "");             //--名称
                                    // Swap cuts the name at the last occurrence of the old suffix.
                                    // With SetSuffix "_v2" and new text "_v3", "P1_v2.SLDPRT"
                                    // becomes "P1_v3.SLDPRT".
                                    ix = oldName.LastIndexOf(SetSuffix);            //--以前に指定していた文字列
                                    oldName = oldName.Substring(0, ix);
                                    newName = oldName + wkStr + Ext;
                                    grdCopyList.Rows[i].Cells[3].Value = newName;
                                }
                            }
                        }
                    }
                }
                // Records the suffix now on the names, as SetPrefix does.
                SetSuffix = wkStr;
            }
            else
            {
                //--削除処理
                if (SetSuffix.Length > 0)
                {
                    for (int i = 0; i < grdCopyList.RowCount; i++)
                    {
                        if (grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                        {
                            oldName = (string)grdCopyList.Rows[i].Cells[3].Value;
                            ix = oldName.LastIndexOf('.');
                            Ext = oldName.Substring(ix, oldName.Length - ix);//--拡張子を取得
                            oldName = oldName.Replace(Ext, "");             //--名称(削除対象文字列)
                            // Removal happens only when the base name ends with the applied
                            // suffix; the default style comes back when the name matches the
                            // original again.
                            if (oldName.EndsWith(SetSuffix))// 末尾
                            {
                                oldName = oldName.Remove(oldName.Length - SetSuffix.Length, SetSuffix.Length);//--付けていた文字を削除
                                oldName = oldName + Ext;
                                grdCopyList.Rows[i].Cells[3].Value = oldName;
                                grdCopyList.Rows[i].Cells[15].Value = "OFF";
                                string fname = (string)grdCopyList.Rows[i].Cells[3].Value;
                                string defName = (string)grdCopyList.Rows[i].Cells[10].Value;
                                if (String.Compare(fname, defName, true) == 0)
                                    grdCopyList.Rows[i].Cells[3].Style = DefaultCellStyle;
                            }
                        }
                    }
                    // Emptied, so the next check with text adds the suffix afresh.
                    SetSuffix = "";
                }
            }
        }


        /// <summary>
        /// An empty text leaves the label as it was, so DispStatusStrip("") does not clear an
        /// earlier status. Refresh repaints at once, so the text shows even while the following
        /// call blocks the UI thread.
        /// </summary>
        private void DispStatusStrip(string LabelText)
        {
          if (LabelText.Length > 0)
            {
                StatusLabel.Text = LabelText;
                this.Refresh();//--すぐに表示するように画面更新
            }
        }


        /// <summary>
        /// Applies one request from SelectReplace to the visible rows with editable checkboxes.
        /// SelectMode 1 ticks, 2 unticks and 3 replaces text in the name. Agree chooses an
        /// exact-name match over a substring match. With RunMode 1 the method stops at the first
        /// row it changed.
        /// </summary>
        private void sr_Selected(object sender, EventArgs e)
        {
            bool Distinction,Agree;
            bool UpdateFlg = false;//--表示がされる処理操作フラグ
            int RunMode,SelectMode;
            int ix = 0;
            string SerchText, NewName;
            string FileName = "",TmpName = "";

            SelectReplace sr = (SelectReplace)sender;
            RunMode = sr.RunMode;
            SerchText = sr.SerchText;
            SelectMode = sr.SelectMode;
            Distinction = sr.Distinction;
            Agree = sr.Agree;
            NewName = sr.NewName;

            this.grdCopyList.Refresh();//--グリッド制御

            StringComparison Option;
            // When Distinction is true, comparisons ignore case; otherwise they are case-sensitive
            // and culture-invariant.
            if(Distinction == true)
                Option = StringComparison.InvariantCultureIgnoreCase;// C#でデフォルトの比較方法に大文字と小文字を区別する。
            else
                Option = StringComparison.InvariantCulture;


            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                if(grdCopyList.Rows[i].Visible == true && grdCopyList.Rows[i].Cells[0].ReadOnly == false)
                {
                    if (Agree == true)
                    {
                        //-----------------
                        //--完全一致
                        //-----------------
                        if (SerchText.Equals((string)grdCopyList.Rows[i].Cells[3].Value, Option))
                        {
                            if (SelectMode == 1)
                            {
                                //---------------
                                //--選択処理
                                //---------------
                                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                                {
                                    // Setting the value while CellChangeFlg is true raises
                                    // CellValueChanged, so same-named rows are mirrored and the
                                    // counts change as if the user had clicked.
                                    grdCopyList.Rows[i].Cells[0].Selected = true;
                                    grdCopyList.Rows[i].Cells[0].Value = true;
                                    UpdateFlg = true;
                                }
                            }
                            else if (SelectMode == 2)
                            {
                                //-------------------
                                //--解除処理
                                //-------------------
                                if ((bool)grdCopyList.Rows[i].Cells[0].Value == true)
                                {
                                    grdCopyList.Rows[i].Cells[0].Selected = true;
                                    grdCopyList.Rows[i].Cells[0].Value = false;
                                    UpdateFlg = true;
                                }
                            }
                            else if (SelectMode == 3)
                            {
                                //-------------------
                                //--置換
                                //-------------------
                                //----セルを編集不可にしていますので、
                                //----ファイル名が変更されない様にしていますが保険として入れておく
                                
                                TmpName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                // Only the first occurrence is replaced. With search "old" and new
                                // text "new", "P1_old_old.SLDPRT" becomes "P1_new_old.SLDPRT". In
                                // exact mode the search equals the whole name, extension included,
                                // so the whole name is replaced.
                                ix = TmpName.IndexOf(SerchText, Option);
                                if (ix >= 0)
                                {
                                    FileName = TmpName.Substring(0, ix) + NewName;
                                    TmpName = FileName + TmpName.Substring(ix + SerchText.Length, TmpName.Length - (ix + SerchText.Length));
                                }
                                grdCopyList.Rows[i].Cells[3].Value = TmpName;
                                // Flags reset as in a manual rename, and the style follows the
                                // comparison with the original name.
                                grdCopyList.Rows[i].Cells[14].Value = "OFF";
                                grdCopyList.Rows[i].Cells[15].Value = "OFF";
                                UpdateFlg = true;
                                FileName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                string defName = (string)grdCopyList.Rows[i].Cells[10].Value;
                                if (String.Compare(FileName, defName, true) == 0)
                                    grdCopyList.Rows[i].Cells[3].Style = DefaultCellStyle;
                                else
                                    grdCopyList.Rows[i].Cells[3].Style = NewCellStyle;
                            }
                            // In modes 1 and 2, UpdateFlg becomes true only when a checkbox
                            // actually changes; in mode 3 every matching row counts as changed.
                            if (RunMode == 1 && UpdateFlg)//1ケース見つけたら抜けるかどうか
                            {
                                this.grdCopyList.RefreshEdit();//セル。行を更新
                                return;//--一件処理で終了
                            }
                        }
                    }
                    else
                    {
                        //-----------------
                        //--部分一致
                        //-----------------
                        if (grdCopyList.Rows[i].Cells[3].Value.ToString().IndexOf(SerchText, Option) >= 0)
                        {
                            // Substring match: the same three modes and the same one-row stop as
                            // the exact branch, but a row qualifies when its name contains the
                            // search text.
                            if (SelectMode == 1)
                            {
                                //---------------
                                //--選択処理
                                //---------------
                                if ((bool)grdCopyList.Rows[i].Cells[0].Value == false)
                                {
                                    grdCopyList.Rows[i].Cells[0].Selected = true;
                                    grdCopyList.Rows[i].Cells[0].Value = true;
                                    UpdateFlg = true;
                                }
                            }
                            else if (SelectMode == 2)
                            {
                                //-------------------
                                //--解除処理
                                //-------------------
                                if ((bool)grdCopyList.Rows[i].Cells[0].Value == true)
                                {
                                    grdCopyList.Rows[i].Cells[0].Selected = true;
                                    grdCopyList.Rows[i].Cells[0].Value = false;
                                    UpdateFlg = true;
                                }
                            }
                            else if (SelectMode == 3)
                            {
                                //-------------------
                                //--置換
                                //-------------------
                                //----セルを編集不可にしていますので、
                                //----ファイル名が変更されない様にしていますが保険として入れておく
                                
                                TmpName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                // Replaces the first occurrence only, as in the exact branch.
                                ix = TmpName.IndexOf(SerchText, Option);
                                if (ix >= 0)
                                {
                                    FileName = TmpName.Substring(0, ix) + NewName;
                                    TmpName = FileName + TmpName.Substring(ix + SerchText.Length, TmpName.Length - (ix + SerchText.Length));
                                }
                                grdCopyList.Rows[i].Cells[3].Value = TmpName;
                                grdCopyList.Rows[i].Cells[14].Value = "OFF";
                                grdCopyList.Rows[i].Cells[15].Value = "OFF";
                                UpdateFlg = true;
                                FileName = (string)grdCopyList.Rows[i].Cells[3].Value;
                                string defName = (string)grdCopyList.Rows[i].Cells[10].Value;
                                if (String.Compare(FileName, defName, true) == 0)
                                    grdCopyList.Rows[i].Cells[3].Style = DefaultCellStyle;
                                else
                                    grdCopyList.Rows[i].Cells[3].Style = NewCellStyle;
                            }
                            // With RunMode 1, stops after the first row actually changed and
                            // redraws the edited cell.
                            if (RunMode == 1 && UpdateFlg)//1ケース見つけたら抜けるかどうか
                            {
                                this.grdCopyList.RefreshEdit();//セル。行を更新
                                return;//--一件処理で終了
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Detaches the two handlers attached in btnSelect_Click. Removal with a new delegate works
        /// because delegates compare equal when they have the same target and method.
        /// </summary>
        private void sr_Finished(object sender, EventArgs e)
        {
            SelectReplace sr = (SelectReplace)sender;

            // イベント削除
            sr.Selected -= new SelectEventHandler(sr_Selected);
            sr.Finished -= new FinishEventHandler(sr_Finished);
        }

        
        /// <summary>
        /// Puts "_" and the stamp before the extension in the same folder. "D:\New\P1.SLDPRT" with
        /// stamp T gives "D:\New\P1_T.SLDPRT".
        /// </summary>
        private string AddTimeStampFileName(string fileName, string timeStamp)
        {
            string CopyPath = System.IO.Path.GetDirectoryName(fileName);

            string str = System.IO.Path.GetFileNameWithoutExtension(fileName)
                            + "_" + timeStamp + System.IO.Path.GetExtension(fileName);

            return System.IO.Path.Combine(CopyPath, str);
            
        }


        /// <summary>
        /// Maps an extension, case ignored, to a SolidWorks document type; both the short and the
        /// long extensions are accepted. "X.SLDASM" gives assembly, and anything unrecognised gives
        /// swDocNONE, stored as type 0.
        /// </summary>
        private swDocumentTypes_e GetFileType(string fileName)
        {
            string ext = System.IO.Path.GetExtension(fileName).ToLower();

            if (ext.Equals(".prt") || ext.Equals(".sldprt"))
            {
                return swDocumentTypes_e.swDocPART;
            }
            else if (ext.Equals(".asm") || ext.Equals(".sldasm"))
            {
                return swDocumentTypes_e.swDocASSEMBLY;
            }
            else if (ext.Equals(".drw") || ext.Equals(".slddrw"))
            {
                return swDocumentTypes_e.swDocDRAWING;
            }
            else
            {
                return swDocumentTypes_e.swDocNONE;
            }
        }


        /// <summary>
        /// Hides this form while FileNameReplaceBat works on the same grid, which is passed in
        /// directly, then shows the form again and repaints the grid to show its changes.
        /// </summary>
        private void FileNameReplaceBat_Click(object sender, EventArgs e)
        {
            //--フォーム操作
            this.Hide();
            using (FileNameReplaceBat  frmObj = new FileNameReplaceBat(this,this.grdCopyList))
            {  
                frmObj.ShowDialog(this);
                
            }
            this.Show();
            //--フォーム操作
            grdCopyList.Refresh();	//--グリッド制御
        }

        /// <summary>
        /// Gives read and write access to StringList; the setter replaces the list object itself.
        /// </summary>
        public ArrayList pStringList
        {
            get { return StringList; }
            set { StringList = value; }

        }


        /// <summary>
        /// Keeps or drops the source folder structure below the destination. The first test ends
        /// the re-entrant call raised when the handler reverts the checkbox. An empty folder only
        /// records the state. Otherwise the user confirms and the folder is checked, and either a
        /// No or a failed check reverts the tick. On success SetFilePath rewrites the destinations.
        /// </summary>
        private void chkDirKeep_CheckedChanged(object sender, EventArgs e)
        {
            if (CBkeepDir == this.chkDirKeep.Checked)
                return;

            if (txtFolder.Text == string.Empty)
            {
                CBkeepDir = this.chkDirKeep.Checked;
                return;
            }

            // 参照構造維持する(ダイアログ表示)
            if (BRIVIMEX.ES.SWAT.Common.Message.ShowYesNoMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_018) == DialogResult.No)
            {
                // チェックを戻す
                this.chkDirKeep.Checked = !this.chkDirKeep.Checked;
                return;
            }

            // The folder is checked against the top assembly's source folder before any row is
            // changed.
            string Path = this.txtFolder.Text;
            if (!ClassCheck.FilePathCheck(ref Path, (string)grdCopyList.Rows[0].Cells[2].Value))
            {
                // チェックを戻す
                this.chkDirKeep.Checked = !this.chkDirKeep.Checked;
                this.txtFolder.Focus();
                return;
            }
            // Recorded before SetFilePath, so the state matches what the rows now show.
            CBkeepDir = this.chkDirKeep.Checked;
            SetFilePath(chkDirKeep.Checked);
        }


        /// <summary>
        /// Checks the typed folder. FilePathCheck may adjust it through ref, and that adjusted text
        /// is written back into txtFolder before the destinations are set.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            string Path = this.txtFolder.Text;
            if (!ClassCheck.FilePathCheck(ref Path, (string)grdCopyList.Rows[0].Cells[2].Value))
            {
                this.txtFolder.Focus();
                return;
            }

            this.txtFolder.Text = Path;
            SetFilePath(this.chkDirKeep.Checked);
        }


        /// <summary>
        /// Writes column 4 for every checked row, hidden ones included; unchecked rows keep their
        /// old destination. With keep, the top folder part of each row's source folder is replaced
        /// by txtFolder: top "C:\Src", row "C:\Src\Sub" and target "D:\Dst" give "D:\Dst\Sub". A
        /// row outside the top folder, or any row without keep, gets "D:\Dst".
        /// </summary>
        private void SetFilePath(bool keep)
        {
            // Row 0's source folder, the root that keep mode maps onto the target folder.
            string topPath = (string)grdCopyList.Rows[0].Cells[2].Value;
            string newPath = string.Empty;

            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                if ((bool)grdCopyList.Rows[i].Cells[0].Value)
                {
                    if (keep)
                    {
                        newPath = (string)grdCopyList.Rows[i].Cells[2].Value;
                        // The prefix test ignores case, so "c:\src\Sub" also counts as being under
                        // "C:\Src".
                        if (newPath.StartsWith(topPath, StringComparison.InvariantCultureIgnoreCase))
                            newPath = this.txtFolder.Text + newPath.Substring(topPath.Length);
                        else
                            newPath = this.txtFolder.Text;
                    }
                    else
                    {
                        newPath = this.txtFolder.Text;
                    }

                    grdCopyList.Rows[i].Cells[4].Value = newPath;
                }
            }
        }

        //ファイル名グループセル用構造体
        public struct StructAssemblyInfo
        {
            /// <summary>
            /// True only when the file exists and, for components, is not virtual; it sets the
            /// row's initial checkbox.
            /// </summary>
            public bool CopyFlg;
            /// <summary>
            /// One-based position in ListAssmInfo after the merge.
            /// </summary>
            public int Index;
            /// <summary>
            /// 0 for the top document, 1 for its direct components; a drawing is one above its
            /// model.
            /// </summary>
            public int Level;
            public string CompName;
            public string PathName;
            /// <summary>
            /// 1 part, 2 assembly, 3 drawing, 0 unknown extension.
            /// </summary>
            public int FileType;
            public string FileTypeName;
            public string FileName;
            public string FolderName;
            /// <summary>
            /// Kilobytes rounded up, as text; "0" when the file is missing.
            /// </summary>
            public string FileSize;
            public string LastWriteTime;
            /// <summary>
            /// For components, the path of the assembly that contains them; for drawings, the path
            /// of the referenced model; empty for the top document.
            /// </summary>
            public string ParentName;
            public bool CompVirtual;
        }

        //ファイル名グループセル用構造体
        public struct StructReplaceReference
        {
            /// <summary>
            /// Source and copied path of the parent document whose references are rewritten.
            /// </summary>
            public string SrcDoc;
            public string DestDoc;
            /// <summary>
            /// Source and copied path of the child document that the parent references.
            /// </summary>
            public string SrcRefDoc;
            public string DestRefDoc;
        }
    }
}
