/*
 * A Windows Forms dialog lets the user pick a folder and lists the SolidWorks part, assembly and
 * drawing files directly inside it, one checkbox row each, and the radio buttons filter the list
 * by file type. On search, the folder and all its subfolders become search paths, and the
 * references of every checked file are gathered through CommonProcess.GetRefFiles. The whole
 * folder tree is then walked, and each SolidWorks file that matches neither a gathered reference
 * nor a checked row is handed to SelectMoveFiles while this form hides. The swFiles listing is
 * shared between GetSWFiles, which fills it, and ShowSWFiles, which turns it into grid rows.
 */
namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    using BRIVIMEX.ES.SWAT.Common;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swdocumentmgr;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The dialog itself; after a search it hides and becomes the owner of the SelectMoveFiles
    /// dialog, which also receives a reference to it.
    /// </summary>
    public class SelectLeaveDoc : Form
    {
        private Button btnCancel;
        /// <summary>
        /// Full paths of the .sldprt, .sldasm and .slddrw files directly in FolderPath, in that
        /// order; grid rows are added in the same order.
        /// </summary>
        private readonly ArrayList swFiles = new ArrayList();
        private Button btnDeSelectAll;
        private Button btnRef;
        private Button btnSelectAll;
        private Button btnSerch;
        private const int COLUMN_WIDTH = 300;
        private const int COLUMN_WIDTH_NARROW = 60;
        private IContainer components;
        private DataGridView dgvFiles;
        /// <summary>
        /// Folder that GetSWFiles lists; set by the constructor and replaced when btnRef_Click
        /// accepts a new folder.
        /// </summary>
        private string FolderPath;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox groupBox1;
        /// <summary>
        /// Reads the text box, so it reflects the folder currently shown rather than a value
        /// captured at construction.
        /// </summary>
        public string orgCopyFolder
        {
            get
            {
                return this.txtFilePath.Text;
            }
        }
        private SldWorks swApp;
        private string[] swAssemFiles;
        private string[] swDrawFiles;
        private string[] swModelFiles;
        private const int ROW_HEIGHT_TALL = 42;
        private RadioButton rdoAssem;
        private RadioButton rdoModel;
        private RadioButton rdoAll;
        private RadioButton rdoDraw;
        private TextBox txtFilePath;

        /// <summary>
        /// Only stores the arguments and builds the controls; the grid is filled later, in the Load
        /// handler.
        /// </summary>
        public SelectLeaveDoc(SldWorks _swApp, string _FolderPath)
        {
            this.swApp = _swApp;
            this.FolderPath = _FolderPath;
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Only visible rows are cleared, so rows hidden by the type filter keep their check state.
        /// </summary>
        private void btnDeSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvFiles.Rows.Count; i++)
            {
                if (this.dgvFiles.Rows[i].Visible)
                {
                    this.dgvFiles.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// The loop reopens the folder dialog whenever the chosen path fails chkNetWorkPath or
        /// chkDrive, and leaves everything unchanged on cancel.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            while (true)
            {
                this.folderBrowserDialog1.SelectedPath = this.txtFilePath.Text.ToString();
                if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                CommonProcess process = new CommonProcess();
                if (process.chkNetWorkPath(this.folderBrowserDialog1.SelectedPath) && process.chkDrive(this.folderBrowserDialog1.SelectedPath))
                {
                    this.txtFilePath.Text = this.folderBrowserDialog1.SelectedPath;
                    this.FolderPath = this.txtFilePath.Text;
                    // Old rows are removed before reloading, because ShowSWFiles appends rows
                    // instead of replacing them.
                    this.dgvFiles.DataSource = null;
                    this.dgvFiles.DataMember = "";
                    this.dgvFiles.Refresh();
                    this.dgvFiles.Rows.Clear();
                    this.GetSWFiles();
                    // Exactly one radio button in the group is checked, so only one of the
                    // following branches sets DocType.
                    string DocType = "";
                    if (this.rdoAll.Checked)
                    {
                        DocType = DocumentType.all.ToString();
                    }
                    if (this.rdoModel.Checked)
                    {
                        DocType = DocumentType.model.ToString();
                    }
                    if (this.rdoAssem.Checked)
                    {
                        DocType = DocumentType.assem.ToString();
                    }
                    if (this.rdoDraw.Checked)
                    {
                        DocType = DocumentType.draw.ToString();
                    }
                    this.ShowSWFiles(DocType);
                    return;
                }
            }
        }

        /// <summary>
        /// Like deselect, this touches only the rows the current type filter leaves visible.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvFiles.Rows.Count; i++)
            {
                if (this.dgvFiles.Rows[i].Visible)
                {
                    this.dgvFiles.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Checks run in order: empty path, missing folder, no checked row, then the network and
        /// drive checks; a failed network or drive check only clears the path.
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            if (this.txtFilePath.Text == "")
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_007);
            }
            else if (!Directory.Exists(this.txtFilePath.Text))
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_006);
            }
            else if (!this.CheckInput())
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DLL_NAME, BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.MSG_011);
            }
            else
            {
                CommonProcess process = new CommonProcess();
                if (process.chkNetWorkPath(this.txtFilePath.Text))
                {
                    if (process.chkDrive(this.txtFilePath.Text))
                    {
                        int num = 0;
                        string orgCopyFolder = this.txtFilePath.Text;
                        // The document manager is initialized before search paths are added and
                        // references are read.
                        process.IniDocMgr();
                        ArrayList folders = new ArrayList();
                        folders.Add(orgCopyFolder);
                        // The root folder comes first, followed by the subfolders that
                        // GetSubfolders appends; each one is registered on the shared static
                        // swSearchOpt.
                        process.GetSubfolders(orgCopyFolder, ref folders);
                        for (int i = 0; i < folders.Count; i++)
                        {
                            CommonProcess.swSearchOpt.AddSearchPath(folders[i].ToString());
                        }
                        ArrayList Documents = new ArrayList();
                        ArrayList refFilePaths = new ArrayList();
                        // Each checked row becomes folder + "\" + file name, so only top-level
                        // files can be checked; Documents accumulates across calls through both
                        // the ref argument and the return value.
                        for (int j = 0; j < this.dgvFiles.Rows.Count; j++)
                        {
                            // The cast is safe for rows added by ShowSWFiles, because they start
                            // with false rather than null.
                            if ((bool)this.dgvFiles.Rows[j].Cells[0].Value)
                            {
                                string FilePath = this.txtFilePath.Text + @"\" + this.dgvFiles.Rows[j].Cells[1].Value.ToString();
                                Documents = process.GetRefFiles(ref Documents, FilePath, ref refFilePaths, orgCopyFolder);
                            }
                        }
                        ArrayList di = new ArrayList();
                        // di collects full paths from the whole tree: assemblies first, then
                        // parts, then drawings.
                        this.getSwAllFiles(this.txtFilePath.Text, "*.sldasm", ref di);
                        this.getSwAllFiles(this.txtFilePath.Text, "*.sldprt", ref di);
                        this.getSwAllFiles(this.txtFilePath.Text, "*.slddrw", ref di);
                        ArrayList list = new ArrayList();
                        // num is a match flag that is set to 1 on any hit and reset to 0 before
                        // the next file. For example, if C:\W\sub\b.SLDPRT equals a Documents
                        // entry, ignoring case, it is skipped; C:\W\a.sldprt is skipped if row
                        // a.sldprt is checked; otherwise the path goes into list.
                        for (int k = 0; k < di.Count; k++)
                        {
                            for (int m = 0; m < Documents.Count; m++)
                            {
                                if (string.Compare(di[k].ToString(), Documents[m].ToString(), true) == 0)
                                {
                                    num = 1;
                                }
                            }
                            if (num == 1)
                            {
                                num = 0;
                            }
                            else
                            {
                                for (int n = 0; n < this.dgvFiles.Rows.Count; n++)
                                {
                                    if (((bool)this.dgvFiles.Rows[n].Cells[0].Value) && (string.Compare(di[k].ToString(), this.txtFilePath.Text + @"\" + this.dgvFiles.Rows[n].Cells[1].Value.ToString(), true) == 0))
                                    {
                                        num = 1;
                                    }
                                }
                                if (num == 1)
                                {
                                    num = 0;
                                }
                                else
                                {
                                    list.Add(di[k].ToString());
                                }
                            }
                        }
                        // The form hides before the modal SelectMoveFiles opens, and ShowDialog
                        // blocks until that dialog closes.
                        base.Hide();
                        new SelectMoveFiles(list, this, this.txtFilePath.Text).ShowDialog(this);
                        return;
                    }
                    this.txtFilePath.Text = "";
                }
                else
                {
                    this.txtFilePath.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns false when swRefFile is already in Files, compared ignoring case, and true
        /// otherwise; the empty-list shortcut gives the same answer the loop would.
        /// </summary>
        private bool chkSamePath(ArrayList Files, string swRefFile)
        {
            if (Files.Count == 0)
            {
                return true;
            }
            foreach (object obj2 in Files)
            {
                if (string.Compare((string)obj2, swRefFile, true) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true at the first checked row, counting rows hidden by the filter too.
        /// </summary>
        private bool CheckInput()
        {
            for (int i = 0; i < this.dgvFiles.Rows.Count; i++)
            {
                if ((bool)this.dgvFiles.Rows[i].Cells[0].Value)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each row is shown only when its extension matches the type, ignoring case, so "A.SLDPRT"
        /// stays visible under model; "all" shows every row, and an unknown string leaves
        /// visibility unchanged.
        /// </summary>
        private void FilterDocument(string DocType)
        {
            for (int i = 0; i < this.dgvFiles.Rows.Count; i++)
            {
                if (DocType == DocumentType.assem.ToString())
                {
                    if (string.Compare(Path.GetExtension(this.dgvFiles.Rows[i].Cells[1].Value.ToString()), ".sldasm", true) == 0)
                    {
                        this.dgvFiles.Rows[i].Visible = true;
                    }
                    else
                    {
                        this.dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.model.ToString())
                {
                    if (string.Compare(Path.GetExtension(this.dgvFiles.Rows[i].Cells[1].Value.ToString()), ".sldprt", true) == 0)
                    {
                        this.dgvFiles.Rows[i].Visible = true;
                    }
                    else
                    {
                        this.dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.draw.ToString())
                {
                    if (string.Compare(Path.GetExtension(this.dgvFiles.Rows[i].Cells[1].Value.ToString()), ".slddrw", true) == 0)
                    {
                        this.dgvFiles.Rows[i].Visible = true;
                    }
                    else
                    {
                        this.dgvFiles.Rows[i].Visible = false;
                    }
                }
                if (DocType == DocumentType.all.ToString())
                {
                    this.dgvFiles.Rows[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// Resets data binding, rereads FolderPath and adds rows through ShowSWFiles; unlike
        /// btnRef_Click, it does not call Rows.Clear first.
        /// </summary>
        private void DocumentFileter(string DocType)
        {
            this.dgvFiles.DataSource = null;
            this.dgvFiles.DataMember = "";
            this.dgvFiles.Refresh();
            this.GetSWFiles();
            this.ShowSWFiles(DocType);
        }

        /// <summary>
        /// Depth-first walk that adds a folder's files before those of its subfolders; an exception
        /// from Directory.GetFiles or GetDirectories in any subfolder ends the whole walk.
        /// </summary>
        private void getSwAllFiles(string folder, string searchPattern, ref ArrayList swAllFiles)
        {
            string[] files = Directory.GetFiles(folder, searchPattern);
            swAllFiles.AddRange(files);
            foreach (string str in Directory.GetDirectories(folder))
            {
                this.getSwAllFiles(str, searchPattern, ref swAllFiles);
            }
        }

        /// <summary>
        /// Lists only the top level of FolderPath; swFiles is cleared first, so repeated calls do
        /// not pile up entries.
        /// </summary>
        private void GetSWFiles()
        {
            this.swModelFiles = Directory.GetFiles(this.FolderPath, "*.sldprt");
            this.swAssemFiles = Directory.GetFiles(this.FolderPath, "*.sldasm");
            this.swDrawFiles = Directory.GetFiles(this.FolderPath, "*.slddrw");
            this.swFiles.Clear();
            this.swFiles.AddRange(this.swModelFiles);
            this.swFiles.AddRange(this.swAssemFiles);
            this.swFiles.AddRange(this.swDrawFiles);
        }

        /// <summary>
        /// Builds the layout from resources. The text box is read-only, so only btnRef_Click
        /// changes the path. rdoAll is checked before its handler is attached, so no filter runs
        /// during setup. Adding rows is disabled, so there is no blank new row whose null check
        /// value would break the bool casts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectLeaveDoc));
            this.txtFilePath = new TextBox();
            this.btnRef = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupBox1 = new GroupBox();
            this.rdoDraw = new RadioButton();
            this.rdoAssem = new RadioButton();
            this.rdoModel = new RadioButton();
            this.rdoAll = new RadioButton();
            this.dgvFiles = new DataGridView();
            this.btnSelectAll = new Button();
            this.btnDeSelectAll = new Button();
            this.btnCancel = new Button();
            this.btnSerch = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dgvFiles).BeginInit();
            base.SuspendLayout();
            this.txtFilePath.BackColor = Color.White;
            this.txtFilePath.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += this.btnRef_Click;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            this.groupBox1.Controls.Add(this.rdoDraw);
            this.groupBox1.Controls.Add(this.rdoAssem);
            this.groupBox1.Controls.Add(this.rdoModel);
            this.groupBox1.Controls.Add(this.rdoAll);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.rdoDraw, "rdoDraw");
            this.rdoDraw.Name = "rdoDraw";
            this.rdoDraw.UseVisualStyleBackColor = true;
            this.rdoDraw.CheckedChanged += this.rdoDraw_CheckedChanged;
            resources.ApplyResources(this.rdoAssem, "rdoAssem");
            this.rdoAssem.Name = "rdoAssem";
            this.rdoAssem.UseVisualStyleBackColor = true;
            this.rdoAssem.CheckedChanged += this.rdoAssem_CheckedChanged;
            resources.ApplyResources(this.rdoModel, "rdoModel");
            this.rdoModel.Name = "rdoModel";
            this.rdoModel.UseVisualStyleBackColor = true;
            this.rdoModel.CheckedChanged += this.rdoModel_CheckedChanged;
            resources.ApplyResources(this.rdoAll, "rdoAll");
            this.rdoAll.Checked = true;
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.TabStop = true;
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += this.rdoAll_CheckedChanged;
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvFiles, "dgvFiles");
            this.dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiles.MultiSelect = false;
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.Height = 21;
            this.dgvFiles.SelectionMode = DataGridViewSelectionMode.CellSelect;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += this.btnSelectAll_Click;
            resources.ApplyResources(this.btnDeSelectAll, "btnDeSelectAll");
            this.btnDeSelectAll.Name = "btnDeSelectAll";
            this.btnDeSelectAll.UseVisualStyleBackColor = true;
            this.btnDeSelectAll.Click += this.btnDeSelectAll_Click;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += this.btnCancel_Click;
            resources.ApplyResources(this.btnSerch, "btnSerch");
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += this.btnSerch_Click;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnSerch);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnDeSelectAll);
            base.Controls.Add(this.btnSelectAll);
            base.Controls.Add(this.dgvFiles);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnRef);
            base.Controls.Add(this.txtFilePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "SelectLeaveDoc";
            this.TopMost = true;
            base.Load += this.SelectLeaveDoc_Load;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dgvFiles).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// CheckedChanged fires for both the button losing and the button gaining the check; the
        /// guard lets only the newly checked one filter.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked)
            {
                this.FilterDocument(DocumentType.all.ToString());
            }
        }

        /// <summary>
        /// Same guard as rdoAll, filtering to .sldasm rows.
        /// </summary>
        private void rdoAssem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAssem.Checked)
            {
                this.FilterDocument(DocumentType.assem.ToString());
            }
        }

        /// <summary>
        /// Same guard, filtering to .slddrw rows.
        /// </summary>
        private void rdoDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoDraw.Checked)
            {
                this.FilterDocument(DocumentType.draw.ToString());
            }
        }

        /// <summary>
        /// Same guard, filtering to .sldprt rows.
        /// </summary>
        private void rdoModel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoModel.Checked)
            {
                this.FilterDocument(DocumentType.model.ToString());
            }
        }


        /// <summary>
        /// The columns must exist before rows are added, so CreateGridView runs before GetSWFiles
        /// and ShowSWFiles.
        /// </summary>
        private void SelectLeaveDoc_Load(object sender, EventArgs e)
        {
            this.txtFilePath.Text = this.FolderPath;
            this.CreateGridView();
            this.GetSWFiles();
            this.ShowSWFiles(DocumentType.all.ToString());
        }

        /// <summary>
        /// Adds one unchecked row per swFiles entry, holding the file name only, then applies the
        /// filter of whichever radio button is checked.
        /// </summary>
        private void ShowSWFiles(string fType)
        {
            int num;
            for (num = 0; num < this.swFiles.Count; num++)
            {
                this.dgvFiles.Rows.Add(new object[] { false, Path.GetFileName(this.swFiles[num].ToString()) });
            }
            if (this.rdoAll.Checked)
            {
                this.FilterDocument(DocumentType.all.ToString());
            }
            if (this.rdoModel.Checked)
            {
                this.FilterDocument(DocumentType.model.ToString());
            }
            if (this.rdoAssem.Checked)
            {
                this.FilterDocument(DocumentType.assem.ToString());
            }
            if (this.rdoDraw.Checked)
            {
                this.FilterDocument(DocumentType.draw.ToString());
            }
        }

        /// <summary>
        /// Column 0 is the editable checkbox and column 1 the read-only file name; the Cells[0] and
        /// Cells[1] indexes used throughout depend on this order.
        /// </summary>
        private void CreateGridView()
        {
            DataGridViewCheckBoxColumn column1 = new DataGridViewCheckBoxColumn();
            column1.HeaderText = "";
            column1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column1.Width = 30;
            column1.Frozen = true;
            column1.ReadOnly = false;
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.DefaultCellStyle.BackColor = Color.White;
            column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources.DGV_001;
            column2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column2.Width = COLUMN_WIDTH;
            column2.Frozen = false;
            column2.ReadOnly = true;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            column2.DefaultCellStyle.BackColor = Color.White;
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvFiles.Columns.Add(column1);
            this.dgvFiles.Columns.Add(column2);
        }

        /// <summary>
        /// The member names, through ToString, are the type keys that FilterDocument compares
        /// against.
        /// </summary>
        private enum DocumentType
        {
            all,
            assem,
            model,
            draw
        }
    }
}
