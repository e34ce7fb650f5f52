/*
 * Lists files in a grid with a checkbox per row, lets the user hide rows by SolidWorks extension
 * and choose a destination folder, then passes the checked full paths to FixMoveFiles. Load builds
 * the grid from the constructor's list: column 0 holds the checkbox, column 1 the file name and
 * column 2 its directory, and later steps rebuild a full path by joining columns 2 and 1 with a
 * backslash. Checking or unchecking a row commits at once, looks up that file's references under
 * orgPath through CommonProcess, and copies the same state to each row matching a reference.
 * Cancel shows the constructor's form again and closes this one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swdocumentmgr;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    /// <summary>
    /// 更改檔案的目錄
    /// </summary>
    public partial class SelectMoveFiles : System.Windows.Forms.Form
    {
        // 設定欄位寬度
        private const int COLUMN_WIDTH = 300;
        /// <summary>
        /// Only used halved, which gives the 30-pixel checkbox column.
        /// </summary>
        private const int COLUMN_WIDTH_NARROW = 60;

        // 設定列高
        private const int ROW_HEIGHT_TALL = 42;

        // 轉換前視窗物件
        private Form sLeaveDoc;
        // 需更改目錄的檔案
        private ArrayList swNotRefFiles;
        // 檔案的原始路徑
        private string orgPath;

        /// <summary>
        /// 文件種類
        /// </summary>
        private enum DocumentType { all, model, assem, draw }  

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="_swNotRefFiles">需更改目錄的檔案</param>
        /// <param name="_sLeaveDoc">轉換前視窗物件</param>
        /// <param name="_orgPath">檔案的原始路徑</param>
        public SelectMoveFiles(ArrayList _swNotRefFiles, Form _sLeaveDoc, string _orgPath)
        {
            // List entries become rows through their ToString value, and sLeaveDoc is only used by
            // Cancel to show the caller's form again.
            swNotRefFiles = _swNotRefFiles;
            sLeaveDoc = _sLeaveDoc;
            orgPath = _orgPath;
            InitializeComponent();
        }

        /// <summary>
        /// 載入時執行的程式事件：
        /// 設定介面上個部分的初始值
        /// 設定 DataGridView 的項目
        /// </summary>
        private void SelectMoveFiles_Load(object sender, EventArgs e)
        {
            // Clears the destination, so a folder must be picked through the browse button before
            // a move can start, since the box is read-only.
            txtFilePath.Text = "";
            rdoAll.Checked = true;

            // The handler is detached while rows are added, so filling the grid cannot start a
            // reference lookup for a row; it is attached again only after SetRefFiles returns.
            dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
            SetRefFiles(DocumentType.all.ToString());
            dgvFiles.CellValueChanged += new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
        }

        /// <summary>
        /// 目的路徑事件：至檔案總管，選定要放置記錄檔的路徑
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            CommonProcess cp;
            do
            {
                // Reopens the folder dialog, starting at the current text, until the chosen folder
                // passes chkNetWorkPath and then chkDrive; chkDrive only runs when chkNetWorkPath
                // returns true, and cancelling the dialog leaves the text unchanged.
                folderBrowserDialog1.SelectedPath = txtFilePath.Text;
                if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;

                cp = new CommonProcess();
            } while (!cp.chkNetWorkPath(folderBrowserDialog1.SelectedPath) || !cp.chkDrive(folderBrowserDialog1.SelectedPath));

            txtFilePath.Text = folderBrowserDialog1.SelectedPath;
        }
        /// <summary>
        /// 取消事件：不進行作業直接關閉
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Shows the form passed to the constructor before closing, so control returns to it.
            sLeaveDoc.Show();
            this.Close();
        }

        /// <summary>
        /// 依檔案類型需求更改目錄
        /// </summary>
        private void SetRefFiles(string fType)
        {
            // Builds the three columns in a fixed order: index 0 is the checkbox (60 / 2 = 30
            // pixels wide, frozen), index 1 the read-only file name, index 2 the read-only
            // directory; every other method addresses cells by these indexes.
            DataGridViewCheckBoxColumn c0 = new DataGridViewCheckBoxColumn();
            c0.HeaderText = "";
            c0.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c0.Width = COLUMN_WIDTH_NARROW / 2;
            c0.Frozen = true;
            c0.ReadOnly = false; 
            c0.SortMode = DataGridViewColumnSortMode.NotSortable;
            c0.DefaultCellStyle.BackColor = Color.White;
            c0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn c100 = new DataGridViewTextBoxColumn();
            c100.HeaderText = BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DGV_001;
            c100.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c100.Width = 100;
            c100.Frozen = false;
            c100.ReadOnly = true;
            c100.SortMode = DataGridViewColumnSortMode.NotSortable;
            c100.DefaultCellStyle.BackColor = Color.White;
            c100.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DataGridViewTextBoxColumn c200 = new DataGridViewTextBoxColumn();
            c200.HeaderText = BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DGV_002;
            c200.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c200.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            c200.Frozen = false;
            c200.ReadOnly = true;
            c200.SortMode = DataGridViewColumnSortMode.NotSortable;
            c200.DefaultCellStyle.BackColor = Color.White;
            c200.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvFiles.Columns.Add(c0);
            dgvFiles.Columns.Add(c100);
            dgvFiles.Columns.Add(c200);

            // Each entry is split into name and directory, e.g. C:\Work\Part1.SLDPRT gives
            // Part1.SLDPRT and C:\Work, and starts unchecked; the false value also gives the bool
            // casts in other methods a value to read.
            for (int i = 0; i < swNotRefFiles.Count; i++)
            {
                dgvFiles.Rows.Add(new Object[] { false, Path.GetFileName(swNotRefFiles[i].ToString()), Path.GetDirectoryName(swNotRefFiles[i].ToString()) });
            }

            // Applies the filter of whichever radio button is checked, so the new rows follow the
            // selected file type.
            if (rdoAll.Checked) FilterDocument(DocumentType.all.ToString());
            else if (rdoModel.Checked) FilterDocument(DocumentType.model.ToString());
            else if (rdoAssem.Checked) FilterDocument(DocumentType.assem.ToString());
            else if (rdoDraw.Checked) FilterDocument(DocumentType.draw.ToString());
        }

        /// <summary>
        /// 依檔案類型在視窗中過濾檔案
        /// </summary>
        private void FilterDocument(string DocType)
        {
            // Only column 1, the file name, is tested, and the extension match ignores case, so
            // under model Part1.SLDPRT is shown and Asm1.sldasm hidden; all shows every row, a
            // string matching no enum name leaves visibility as it was, and hidden rows keep their
            // check state.
            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                if (DocType == DocumentType.assem.ToString())
                {
                    if (string.Compare(Path.GetExtension(dgvFiles.Rows[i].Cells[1].Value.ToString()), ".sldasm", true) == 0)
                    {
                        dgvFiles.Rows[i].Visible = true;
                    }
                    else
                    {
                        dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.model.ToString())
                {
                    if (string.Compare(Path.GetExtension(dgvFiles.Rows[i].Cells[1].Value.ToString()), ".sldprt", true) == 0)
                    {
                        dgvFiles.Rows[i].Visible = true; 
                    }
                    else
                    {
                        dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.draw.ToString())
                {
                    if (string.Compare(Path.GetExtension(dgvFiles.Rows[i].Cells[1].Value.ToString()), ".slddrw", true) == 0)
                    {
                        dgvFiles.Rows[i].Visible = true;
                    }
                    else
                    {
                        dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.all.ToString())
                {
                    dgvFiles.Rows[i].Visible = true;
                }
            }
        }
        

        /// <summary>
        ///  全選事件：所有項目(可見的)
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // With all selected the handler is detached, since every row gets the same value and a
            // per-row reference lookup could not change the result; under a filter it stays
            // attached, so checking a visible file also checks the rows of its referenced files,
            // hidden ones included.
            if (rdoAll.Checked)
            {
                dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
            }

            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                if (dgvFiles.Rows[i].Visible)
                {
                    // CurrentCell is moved to this row first because dgvFiles_CellValueChanged
                    // takes its row from CurrentCell, not from the event arguments; only visible
                    // rows are touched.
                    dgvFiles.CurrentCell = dgvFiles.Rows[i].Cells[1];
                    dgvFiles.Rows[i].Cells[0].Value = true;
                }
            }

            if (rdoAll.Checked)
            {
                dgvFiles.CellValueChanged += new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
            }
        }
        /// <summary>
        ///  全不選事件：所有項目(可見的)
        /// </summary>
        private void btnDeSelectAll_Click(object sender, EventArgs e)
        {
            // Same pattern as select all but with false: under a filter, unchecking a visible file
            // also unchecks the rows of the files it references.
            if (rdoAll.Checked)
            {
                dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
            }

            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                if (dgvFiles.Rows[i].Visible)
                {
                    dgvFiles.CurrentCell = dgvFiles.Rows[i].Cells[1];
                    dgvFiles.Rows[i].Cells[0].Value = false;
                }
            }

            if (rdoAll.Checked)
            {
                dgvFiles.CellValueChanged += new DataGridViewCellEventHandler(dgvFiles_CellValueChanged);
            }
        }

        /// <summary>
        /// 執行檔案更改目錄事件：
        /// 參考檔案更新路徑時執行
        /// 路徑理所當然的不能為空的，而且是一個存在的路徑
        /// 要進行複製的檔案不存在時，不允許進行更改目錄的作業
        /// 把現存路徑及要複製的檔案存到集合中
        /// 關閉此視窗(另外開啟一個提示視窗，更改檔案目錄階段結束時，必須先關閉)
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure with a warning: at least one
            // checked row, hidden ones included, a non-empty destination, an existing folder, and
            // a destination that differs from orgPath by exact, case-sensitive string comparison.
            if (!CheckChkBoxInput())
            {
                Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_011);
                return;
            }

            if (txtFilePath.Text == "")
            {
                Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_007);
                return;
            }
            if (!(Directory.Exists(txtFilePath.Text)))
            {
                Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_006);
                return;
            }
            if (orgPath == txtFilePath.Text)
            {
                Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_008);
                return;
            }

            // A failed network or drive check clears the destination and returns with no message
            // from this method, so the user has to browse again.
            CommonProcess cp = new CommonProcess();

            if (!(cp.chkNetWorkPath(txtFilePath.Text)))
            {
                txtFilePath.Text = "";
                return;
            }
            if (!(cp.chkDrive(txtFilePath.Text)))
            {
                txtFilePath.Text = "";
                return;
            }

            // This form is hidden, not closed, and passed to FixMoveFiles both as an argument and
            // as the dialog owner; ShowDialog blocks until that form closes.
            ArrayList dgvRefFiles = GetMoveFiles();

            this.Hide();
            FixMoveFiles fmf = new FixMoveFiles(txtFilePath.Text, dgvRefFiles, this);
            fmf.ShowDialog(this);
        }

        private ArrayList GetMoveFiles()
        {
            // Collects the full paths of all checked rows, visible or not, in grid order, by
            // joining directory and name with a backslash.
            ArrayList dgvRefFiles = new ArrayList();

            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                if ((bool)dgvFiles.Rows[i].Cells[0].Value)
                {
                    dgvRefFiles.Add(dgvFiles.Rows[i].Cells[2].Value.ToString() + "\\" + dgvFiles.Rows[i].Cells[1].Value.ToString());
                }
            }

            return dgvRefFiles;
        }

        /// <summary>
        /// 封裝 DataGridView 的三個方法於此 Method 中
        /// 最終只需要修改這部分程式碼即可(以後可以如法泡製)
        /// </summary>
        /// <param name="DocType">檔案類型</param>
        private void DocumentFileter(string DocType)
        {
            // Clears any data binding and repaints, then rebuilds through SetRefFiles, which adds
            // its three columns and all rows again.
            dgvFiles.DataSource = null;
            dgvFiles.DataMember = "";
            dgvFiles.Refresh();

            SetRefFiles(DocType);
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler filters only when its own button becomes checked, so the handler
            // of the button being unchecked does nothing.
            if (rdoAll.Checked)
            {
                FilterDocument(DocumentType.all.ToString());
            }
        }
        private void rdoModel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoModel.Checked)
            {
                FilterDocument(DocumentType.model.ToString());
            }
        }
        private void rdoAssem_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAssem.Checked)
            {
                FilterDocument(DocumentType.assem.ToString());
            }
        }
        private void rdoDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDraw.Checked)
            {
                FilterDocument(DocumentType.draw.ToString());
            }
        }

        /// <summary>
        /// 當前單元格數值被更動時，尋找參考檔案並設定打勾與不打勾
        /// </summary>
        private void dgvFiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from CurrentCell, so code that sets checkboxes must place CurrentCell
            // on the target row first; with no current cell nothing happens.
            if (dgvFiles.CurrentCell == null) return;
            int rowIdx = dgvFiles.CurrentCell.RowIndex;

            ArrayList RefFiles_List = new ArrayList();
            ArrayList swErrorStatus = new ArrayList();

            // Initialises the document manager, then registers orgPath and every subfolder that
            // GetSubfolders appends to the list as search paths on the static swSearchOpt before
            // the lookup.
            CommonProcess cp = new CommonProcess();
            cp.IniDocMgr();

            ArrayList tempOrg_list = new ArrayList();
            tempOrg_list.Add(orgPath);

            cp.GetSubfolders(orgPath, ref tempOrg_list);

            for (int i = 0; i < tempOrg_list.Count; i++)
            {
                CommonProcess.swSearchOpt.AddSearchPath(tempOrg_list[i].ToString());
            }

            // Looks up the references of this row's file, rebuilt from columns 2 and 1, against
            // orgPath; when any are found, the row's own check state is copied to the rows holding
            // them.
            RefFiles_List = cp.GetRefFiles(ref RefFiles_List, (dgvFiles.Rows[rowIdx].Cells[2].Value.ToString() + "\\" + dgvFiles.Rows[rowIdx].Cells[1].Value.ToString()), ref swErrorStatus, (orgPath));

            if (RefFiles_List.Count != 0)
            {
                if ((bool)dgvFiles.Rows[rowIdx].Cells[0].Value)
                {
                    editChkBox(RefFiles_List, true);
                }
                else
                {
                    editChkBox(RefFiles_List, false);
                }
            }
        }

        /// <summary>
        /// 編輯選取文件之參考文件的打勾狀態
        /// </summary>
        /// <param name="swRefFiles">要加以編輯的參考文件</param>
        /// <param name="selectValue">編輯結果(true:打勾，false:不打勾)</param>
        private void editChkBox(ArrayList swRefFiles, bool selectValue)
        {
            // Each row's full path is compared with each reference ignoring case, so 20 rows and 5
            // references make 100 comparisons; every matching row gets selectValue, visible or
            // hidden.
            if (swRefFiles.Count == 0) return;

            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                for (int j = 0; j < swRefFiles.Count; j++)
                {
                    if (string.Compare((dgvFiles.Rows[i].Cells[2].Value.ToString() + "\\" + dgvFiles.Rows[i].Cells[1].Value.ToString()), swRefFiles[j].ToString(), true) == 0)
                    {
                        dgvFiles.Rows[i].Cells[0].Value = selectValue;
                    }
                }
            }
        }

        /// <summary>
        /// LostFocus 事件：
        /// 因 dgv 的 ChkBox 與 CurrentCellDirtyStateChanged 事件本來會造成 cell 之 LostFocus
        /// 故於 DataGridView 之 CurrentCellDirtyStateChanged 事件中，對 ChkBox 進行 Commit
        /// </summary>
        private void dgvFiles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox click only marks the cell dirty; committing at once, for column 0 only,
            // makes CellValueChanged fire on the click instead of when the cell loses focus.
            if (dgvFiles.CurrentCellAddress.X == 0 && dgvFiles.IsCurrentCellDirty)
            {
                dgvFiles.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 驗證 DataGridView 中是否至少有一個 cell 被選取
        /// </summary>
        private bool CheckChkBoxInput()
        {
            // Returns at the first checked row, visible or hidden; an empty grid gives false.
            for (int i = 0; i < dgvFiles.Rows.Count; i++)
            {
                if ((bool)dgvFiles.Rows[i].Cells[0].Value)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 屬性：回傳檔案的原始路徑
        /// </summary>
        public string orgCopyFolder
        {
            // Gives callers the source folder passed to the constructor.
            get { return orgPath; }
        }
        /// <summary>
        /// 驗證檔案路徑是否相同的方法：
        /// just for txtPath.Text
        /// help to distinguish the Path where different files stay
        /// </summary>
        private bool chkSamePath(ArrayList Files, string swRefFile)
        {
            // Returns false as soon as an entry equals swRefFile ignoring case, and true for an
            // empty list or when none matches; each entry must be a string, or the foreach cast
            // throws.
            if (Files.Count == 0)
            {
                return true;
            }
            else
            {
                foreach (string files in Files)
                {
                    if (string.Compare(files, swRefFile, true) == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 驗證檔案路徑是否含有自己原始檔案的存放路徑
        /// this is for same file copy judgement
        /// </summary>
        private bool chkFolderPath(string swRefFile, string FilePath)
        {
            //this is for same file copy judgement
            int Len = FilePath.Length;

            // Compares the first FilePath.Length characters of swRefFile with FilePath ignoring
            // case, e.g. C:\Work\a.sldprt against C:\work gives true; a swRefFile shorter than
            // FilePath makes Substring throw ArgumentOutOfRangeException.
            if (string.Compare(swRefFile.Substring(0, Len), FilePath, true) == 0)
            {
                return true;
            }
            return false;
        }


    }
}
