/*
 * Shows the documents of one PDMWorks project in a grid, one row per drawing and one row per
 * configuration of any other file, lets the user edit their custom and configuration properties,
 * writes the edits back, and can export the grid to CSV. LoadFile builds the property lists and
 * grid from the connection. CloseFile releases ownership and empties the lists and grid.
 * ChangeFile writes back every cell that the cell-change handler painted LightGreen. Handlers keep
 * the order ChangeFile, CloseFile, LoadFile (closing stops after CloseFile), because LoadFile only
 * appends. LoadFlg, CmbFlg and ChangeFlg keep the grid filling done by code from counting as user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.Properties;
using PDMWorks.Interop.pdmworks;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.PDMWGPropertyEdit
{
    public partial class frmPDMWGPropertyEdit : BaseForm
    {
        /// <summary>
        ///  プロジェクトリスト処理
        /// </summary>
        public Dictionary<string, int> prjList { get; set; }
        
        /// <summary>
        /// Cast from the constructor argument. Its Documents indexer, keyed by project name,
        /// supplies every document that LoadFile lists.
        /// </summary>
        private PDMWConnection _pdmwApp = null;

        /// <summary>
        /// ListMainInfo[i] backs grid row i, so ChangeFile and CloseFile find a row's documents by
        /// index. The two property lists set the column order. All three are filled by LoadFile and
        /// emptied only by CloseFile.
        /// </summary>
        public List<StructMainInfo> ListMainInfo = new List<StructMainInfo>();
        public List<StructPropUserInfo> ListPropUserInfo = new List<StructPropUserInfo>();
        public List<StructPropConfigInfo> ListPropConfigInfo = new List<StructPropConfigInfo>();
        /// <summary>
        /// Scratch structs reused while loading. List.Add copies a struct by value, so each added
        /// entry is a snapshot that later changes to these fields don't alter.
        /// </summary>
        public StructMainInfo mainList = new StructMainInfo();
        public StructPropUserInfo userList = new StructPropUserInfo();
        public StructPropConfigInfo configList = new StructPropConfigInfo();

        /// <summary>
        /// Fixed managed columns. LoadFile adds them first so that they land at positions 0 to 5,
        /// matching the Cells[0] to Cells[5] assignments. Document properties with these names
        /// never become user columns.
        /// </summary>
        private string[] AryProp = {"File", "Configuration", "Owner", "Author", "Project", "Revision"};

        /// <summary>
        /// Compared with each document's Owner. Rows with another owner are read-only, ChangeFile
        /// writes only to documents with this owner, and CloseFile releases only those. It stays
        /// empty unless the caller sets it.
        /// </summary>
        public string LoginUserName = ""; 

        /// <summary>
        /// The project loaded last. SelectedIndexChanged needs it because cboProjectName.Text
        /// already shows the new selection when the event fires, while the pending edits and
        /// ownership belong to this older name.
        /// </summary>
        private string SavePrjName = "";

        // フォームの最初のロード完了フラグ（これがTrueだとコンボボックスのIndex変更した際に読みこむプロジェクト名が変更できる）
        private bool LoadFlg;

        // SelectedIndexChangedの二重実行防止用フラグ
        private bool CmbFlg;

        // データグリッドビューで変更があったかのチェックフラグ
        private bool ChangeFlg;

        /// <summary>
        /// DefaultExt takes the part after the dot ("CSV"), and the extension check strips the
        /// asterisk (".CSV").
        /// </summary>
        private const string CSV_EXT = "*.CSV";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pdmwApp">PDMWorks接続</param>
        public frmPDMWGPropertyEdit(object pdmwApp)
        {
            // The cast throws InvalidCastException for anything other than a PDMWConnection,
            // before any control is created.
            _pdmwApp = (PDMWConnection)pdmwApp;
            InitializeComponent();
        }

        /// <summary>
        /// prjList must be set before the form loads, because building the list from a null
        /// dictionary throws. LoadFile and CloseFile index prjList by project name: value 1 lets
        /// loading take ownership of unowned documents, and value 0 makes all of a project's rows
        /// read-only.
        /// </summary>
        private void frmPDMWGPropertyEdit_Load(object sender, EventArgs e)
        {
            cboProjectName.DisplayMember = "Key";
            cboProjectName.ValueMember = "Value";
            // Assigning DataSource selects the first item and raises SelectedIndexChanged while
            // LoadFlg is still false. The first project is therefore loaded without trying to save
            // or close a previous one.
            cboProjectName.DataSource = new List<KeyValuePair<string, int>>(prjList);

            // From here on, each selection change first handles and closes the previously loaded
            // project.
            this.LoadFlg = true;
        }

        /// <summary>
        /// Offers to write pending edits to the project shown before, releases and clears it, then
        /// loads the newly selected one.
        /// </summary>
        private void cboProjectName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept false while the grid is rebuilt, so the cell values LoadFile writes are not
            // marked as edits by CellValueChanged.
            this.CmbFlg = false;

            if (this.LoadFlg)
            {
                if (this.ChangeFlg)
                {
                    // 「OK」の場合、変更確定・CSV以外
                    if (Message.ShowOKCancelMessage(Resources.APP_001, Resources.MSG_008) == DialogResult.OK)
                    {
                        ChangeFile(this.SavePrjName);
                    }

                    // Reset on Cancel too, so declined edits are discarded along with the old
                    // grid.
                    this.ChangeFlg = false;
                }

                // CloseFile also removes the old columns. Without it, LoadFile would append the
                // new project's columns to the old ones.
                CloseFile(this.SavePrjName);
            }

            LoadFile(cboProjectName.Text);

            this.SavePrjName = cboProjectName.Text;

            this.CmbFlg = true;
        }

        /// <summary>
        /// An edit is recorded only as the LightGreen back color of the current cell. ChangeFile
        /// later scans the grid for that color, so the color itself is the record of pending
        /// changes. When LoadFlg or CmbFlg is false, the change comes from code filling the grid
        /// and is ignored.
        /// </summary>
        private void dgvPropertyList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.LoadFlg && this.CmbFlg)
            {
                this.dgvPropertyList.CurrentCell.Style.BackColor = Color.LightGreen;

                this.ChangeFlg = true;
            }
        }

        /// <summary>
        /// Exports the grid as shown. If edits are pending and the user confirms, they are written
        /// and the project is reloaded first. If the user declines, the edits stay pending and the
        /// export still contains the edited values.
        /// </summary>
        private void btnSaveCSV_Click(object sender, EventArgs e)
        {
            this.CmbFlg = false;

            // 変更されている場合はCSV化の前に変更と読み込み
            if (this.ChangeFlg)
            {
                if (Message.ShowOKCancelMessage(Resources.APP_001, Resources.MSG_009) == DialogResult.OK)
                {
                    ChangeFile(cboProjectName.Text);
                    CloseFile(cboProjectName.Text);
                    // Reloading clears the LightGreen markings, so a later update does not write
                    // the same cells again.
                    LoadFile(cboProjectName.Text);

                    this.ChangeFlg = false;
                }
            }
            
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = CSV_EXT.Split('.')[1];
            saveFileDialog.Filter = "*.CSV (*.CSV)|*.CSV";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                this.CmbFlg = true;
                return;
            }

            FileInfo Cfi = new FileInfo(saveFileDialog.FileName);
            // A name whose extension is not .CSV in any letter case, such as "list.txt", returns
            // without writing a file or showing a message.
            if (Cfi.Extension.ToUpper() != CSV_EXT.Replace("*", ""))
            {
                this.CmbFlg = true;
                return;
            }

            OutputCSV(saveFileDialog.FileName);
            Message.ShowOKMessage(Resources.APP_001, Resources.MSG_011);

            this.CmbFlg = true;
        }

        /// <summary>
        /// Writes pending edits to PDMWorks and reloads the project. With no pending edits, nothing
        /// happens. On Cancel, ChangeFlg and the green markings stay, so the edits remain pending.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.CmbFlg = false;

            if (!this.ChangeFlg)
            {
                this.CmbFlg = true;
                return;
            }

            if (Message.ShowOKCancelMessage(Resources.APP_001, Resources.MSG_007) == DialogResult.OK)
            {
                ChangeFile(cboProjectName.Text);
                CloseFile(cboProjectName.Text);
                LoadFile(cboProjectName.Text);
            }

            this.CmbFlg = true;
        }

        /// <summary>
        /// Offers to write pending edits. Whatever the answer, it then releases ownership, clears
        /// the grid and closes with DialogResult Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.ChangeFlg)
            {
                if (Message.ShowOKCancelMessage(Resources.APP_001, Resources.MSG_010) == DialogResult.OK)
                {
                    ChangeFile(cboProjectName.Text);
                }

                this.ChangeFlg = false;
            }

            CloseFile(cboProjectName.Text);
            
            //入力画面を閉じる
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmPDMWGPropertyEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ×ボタンで閉じた場合もLoadFileで取得した所有権を解放する(btnClose_Clickの後は一覧が空で何もしない)
            CloseFile(cboProjectName.Text);
        }

        #region プロパティの入力処理

        /// <summary>
        /// First collects the rows and the union of property names over all documents, then creates
        /// the columns, then fills each row by matching property names to header texts. It only
        /// appends, so it must run on empty lists and an empty grid, as CloseFile leaves them.
        /// </summary>
        private void LoadFile(string PrjName)
        {
            // 管理プロパティは固定
            foreach(string prop in AryProp)
            {
                // The fixed names are added first on every load so that they become columns 0 to
                // 5.
                userList.Name = prop;
                ListPropUserInfo.Add(userList);
            }

            // ファイルループ
            foreach (PDMWDocument PDMWDocBase in _pdmwApp.Documents[PrjName])
            {
                // Cleared for each document, so values such as Author or ConfigDoc from the
                // previous document don't carry over to one that lacks them.
                mainList.Name = null;
                mainList.Config = null;
                mainList.Owner = null;
                mainList.Author = null;
                mainList.Project = null;
                mainList.Revision = null;
                mainList.BaseDoc = null;
                mainList.ConfigDoc = null;

                // PDMから得られる基本情報
                mainList.Name = PDMWDocBase.Name;
                mainList.Project = PDMWDocBase.project;
                mainList.Revision = PDMWDocBase.Revision;
                mainList.BaseDoc = PDMWDocBase;

                // PDMWオブジェクトはRelease後は扱えないので、Releaseにみなし処理をする
                if (prjList[PrjName] == 1)
                {
                    // With project flag 1, ownership of an unowned document is taken and the Owner
                    // is read again afterwards. A document that already has an owner keeps it.
                    if (PDMWDocBase.Owner == "")
                    {
                        PDMWDocBase.TakeOwnership();
                        mainList.Owner = PDMWDocBase.Owner;
                    }
                    else
                    {
                        mainList.Owner = PDMWDocBase.Owner;
                    }
                }
                else
                {
                    mainList.Owner = PDMWDocBase.Owner;
                }
                
                // ドキュメントプロパティ
                foreach (PDMWProperty prop in PDMWDocBase.Properties)
                {
                    // 処理対象外の管理プロパティか判別
                    if (Array.IndexOf(AryProp, prop.Name) != -1)
                    {
                        // Managed names don't become columns. Only the Author value is kept, for
                        // column 3.
                        if (prop.Name == "Author")
                        {
                            mainList.Author = prop.Value;
                        }
                    }
                    else
                    {
                        // ドキュメントプロパティがリストに記憶されているか判別
                        if (ListPropUserInfo.FindIndex(SearchInfo => SearchInfo.Name == prop.Name) == -1)
                        {
                            userList.Name = prop.Name;
                            userList.Type = prop.GetType();
                            // コンボボックス列作成用フィールドを更新
                            ListPropUserInfo.Add(userList);
                        }
                    }
                }

                // 図面は下位の構成プロパティやコンフィグレーションをもたないので、スキップ
                if (Path.GetExtension(PDMWDocBase.Name).ToUpper() == ".SLDDRW")
                {
                    // データグリッド用メインフィールドを更新
                    ListMainInfo.Add(mainList);
                    // A drawing (extension checked in any letter case) gets exactly one row, with
                    // Config and ConfigDoc left null.
                    continue;
                }

                // コンフィグレーションループ
                foreach (PDMWConfiguration PDMWConfigDoc in PDMWDocBase.Configurations)
                {
                    // Only Config and ConfigDoc change between configurations, so each Add below
                    // copies one row per configuration. A non-drawing with no configurations gets
                    // no row.
                    mainList.Config = PDMWConfigDoc.Name;
                    mainList.ConfigDoc = PDMWConfigDoc;

                    // コンフィグレーションプロパティ
                    foreach (PDMWProperty prop in PDMWConfigDoc.Properties)
                    {
                        // 構成プロパティはリストに登録するのが必須。（リストから1回変更するとこまる）
                        if (ListPropConfigInfo.FindIndex(SearchInfo => SearchInfo.Name == "*" + prop.Name) == -1)
                        {
                            configList.Name = "*" + prop.Name;
                            configList.Type = prop.GetType();
                            // 下位プロパティ作成用フィールドを更新
                            ListPropConfigInfo.Add(configList);
                        }
                    }

                    // データグリッド用メインフィールドを更新
                    ListMainInfo.Add(mainList);
                }
            }
            
            // データグリッドビューにユーザープロパティの列編集
            foreach (StructPropUserInfo info in ListPropUserInfo)
            {
                // Columns are not sortable because ChangeFile and CloseFile pair grid row i with
                // ListMainInfo[i]. Reordered rows would pair cells with the wrong document.
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = info.Name;
                // 管理プロパティの場合は編集不可・色落ち
                if (Array.IndexOf(AryProp, info.Name) != -1)
                {
                    // Managed columns are greyed and read-only, so they can never be marked as
                    // edits.
                    col.DefaultCellStyle.BackColor = SystemColors.Control;
                    col.ReadOnly = true;
                }

                // 列のソート不可
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

                dgvPropertyList.Columns.Add(col);
            }

            // データグリッドビューに構成プロパティの列編集
            foreach (StructPropConfigInfo info in ListPropConfigInfo)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = info.Name;
                col.DefaultCellStyle.ForeColor = Color.Blue;

                // 列のソート不可
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

                dgvPropertyList.Columns.Add(col);
            }

            // Keeps the file name column visible while scrolling horizontally.
            dgvPropertyList.Columns[0].Frozen = true;

            // データグリッドビューに各行のプロパティを反映
            foreach (StructMainInfo info in ListMainInfo)
            {
                dgvPropertyList.Rows.Add();
                // Rows are added in ListMainInfo order, so i is also the entry's index there.
                int i = dgvPropertyList.Rows.Count - 1;
                dgvPropertyList.Rows[i].Cells[0].Value = info.Name;
                dgvPropertyList.Rows[i].Cells[1].Value = info.Config;
                dgvPropertyList.Rows[i].Cells[2].Value = info.Owner;
                dgvPropertyList.Rows[i].Cells[3].Value = info.Author;
                dgvPropertyList.Rows[i].Cells[4].Value = info.Project;
                dgvPropertyList.Rows[i].Cells[5].Value = info.Revision;

                // ユーザープロパティ反映
                foreach (PDMWProperty prop in info.BaseDoc.Properties)
                {
                    // 管理プロパティの場合は処理しない
                    if (Array.IndexOf(AryProp, prop.Name) == -1)
                    {
                        // Linear search by header text. A column whose property the row's document
                        // lacks keeps a null cell.
                        for (int j = 0; j < dgvPropertyList.ColumnCount; j++)
                        {
                            if (dgvPropertyList.Columns[j].HeaderText == prop.Name)
                            {
                                dgvPropertyList.Rows[i].Cells[j].Value = prop.Value;
                                break;
                            }
                        }
                    }
                }
                
                // 図面の場合、構成プロパティ用のフィールドには切句を打たない
                if (info.ConfigDoc != null)
                {
                    // コンフィグレーションプロパティ反映
                    foreach (PDMWProperty prop in info.ConfigDoc.Properties)
                    {
                        // Configuration properties are matched against the starred header.
                        for (int j = 0; j < dgvPropertyList.ColumnCount; j++)
                        {
                            if (dgvPropertyList.Columns[j].HeaderText == "*" + prop.Name)
                            {
                                dgvPropertyList.Rows[i].Cells[j].Value = prop.Value;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // 図面はConfigureがもともとない為、列数分ループ
                    for (int j = 0; j < dgvPropertyList.ColumnCount; j++)
                    {
                        // Drawings have no configuration, so their starred cells are greyed and
                        // locked.
                        if (dgvPropertyList.Columns[j].HeaderText.StartsWith("*"))
                        {
                            dgvPropertyList.Rows[i].Cells[j].Style.BackColor = SystemColors.Control;
                            dgvPropertyList.Rows[i].Cells[j].ReadOnly = true;
                        }
                    }
                }

                // Locks the row when the document's project has flag 0 or its owner differs from
                // LoginUserName. For example, flag 1 with the owner equal to LoginUserName leaves
                // the row editable. info.Project must be a prjList key, or the indexer throws
                // KeyNotFoundException.
                if (prjList[info.Project] == 0 || info.Owner != this.LoginUserName)
                {
                    dgvPropertyList.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    dgvPropertyList.Rows[i].ReadOnly = true;
                }
            }
        }
        
        /// <summary>
        /// 取得した所有権を解放し、一覧をクリアする
        /// </summary>
        private void CloseFile(string PrjName)
        {
            // ReleaseしたままになっているプロパティをRelease前の状態にみなし修正
            if (prjList[PrjName] == 1)
            {
                // Ownership is released only for flag-1 projects. Grid row i maps to
                // ListMainInfo[i], and Cells[2] is the Owner column.
                for (int i = 0; i < this.dgvPropertyList.RowCount; i++)
                {
                    if (this.dgvPropertyList.Rows[i].Cells[2].Value.ToString() == LoginUserName)
                    {
                        PDMWDocument PDMWDocBase = ListMainInfo[i].BaseDoc;
                        // The live document owner is checked as well as the grid cell. This also
                        // releases documents the user already owned before loading, not only those
                        // taken in LoadFile.
                        if (PDMWDocBase.Owner == this.LoginUserName)
                        {
                            PDMWDocBase.ReleaseOwnership();
                        }
                    }
                }
            }

            // Emptying the lists, rows and columns lets the next LoadFile start again from the six
            // fixed columns.
            this.ListMainInfo.Clear();
            this.ListPropUserInfo.Clear();
            this.ListPropConfigInfo.Clear();

            this.dgvPropertyList.Rows.Clear();
            this.dgvPropertyList.Columns.Clear();
        }

        /// <summary>
        /// プロパティシート情報をファイルに保存する
        /// </summary>
        private void ChangeFile(string PrjName)
        {
            // Writes each LightGreen cell back to the documents of its row. Cells in rows whose
            // document is not owned by LoginUserName are skipped.
            for (int i = 0; i < this.dgvPropertyList.RowCount; i++)
            {
                for (int j = 0; j < this.dgvPropertyList.ColumnCount; j++)
                {
                    // 変更があった場合
                    if(this.dgvPropertyList.Rows[i].Cells[j].Style.BackColor == Color.LightGreen)
                    {
                        PDMWDocument PDMWDocBase = ListMainInfo[i].BaseDoc;
                        PDMWProperties PDMWDocBaseProps = PDMWDocBase.Properties;

                        if (PDMWDocBase.Owner == LoginUserName)
                        {
                            // ユーザープロパティ処理
                            if (!this.dgvPropertyList.Columns[j].HeaderText.StartsWith("*"))
                            {
                                // Finds the property by header name. A null cell clears a
                                // non-empty value to "". Any other cell is written only when its
                                // text differs, and Update follows each write. For example, cell
                                // "B" over a stored "A" writes "B"; cell "A" over "A" writes
                                // nothing.
                                bool flagPropAdded = false;
                                foreach (PDMWProperty PDMWDocProp in PDMWDocBase.Properties) 
                                {
                                    // プロパティ名が同じ場合
                                    if (this.dgvPropertyList.Columns[j].HeaderText == PDMWDocProp.Name) 
                                    {
                                        if (this.dgvPropertyList.Rows[i].Cells[j].Value == null)
                                        {
                                            if (PDMWDocProp.Value != "")
                                            {
                                                PDMWDocProp.Value = "";
                                                PDMWDocBaseProps.Update();
                                            }
                                        }
                                        else if (this.dgvPropertyList.Rows[i].Cells[j].Value.ToString() != PDMWDocProp.Value)
                                        {
                                            PDMWDocProp.Value = this.dgvPropertyList.Rows[i].Cells[j].Value.ToString();
                                            PDMWDocBaseProps.Update();
                                        }

                                        flagPropAdded = true;
                                        break;
                                    }                                
                                }

                                // No property with that name exists on this document, for example
                                // because the column came from another document. It is created
                                // with the cell text, or "" for a null cell.
                                if (!flagPropAdded)
                                {
                                    // ユーザープロパティ追加
                                    PDMWProperty PDMWDocProp = (PDMWProperty)PDMWDocBaseProps.Add(this.dgvPropertyList.Columns[j].HeaderText);
                                    PDMWDocProp.Value = this.dgvPropertyList.Rows[i].Cells[j].Value == null ? "" : this.dgvPropertyList.Rows[i].Cells[j].Value.ToString();

                                    // 更新
                                    PDMWDocBaseProps.Update();
                                }
                            }
                            // 構成プロパティ
                            else
                            {
                                // The same steps on the row's configuration, with the "*" prefix
                                // removed before adding. Substring(1) drops exactly that one
                                // character.
                                PDMWConfiguration PDMWConfigDoc = ListMainInfo[i].ConfigDoc;
                                PDMWProperties PDMWConfigDocProps = PDMWConfigDoc.Properties;

                                bool flagPropAdded = false;
                                foreach (PDMWProperty PDMWConfigProp in PDMWConfigDoc.Properties) 
                                {
                                    // プロパティ名が同じ場合
                                    if (this.dgvPropertyList.Columns[j].HeaderText == ("*" + PDMWConfigProp.Name)) 
                                    {
                                        if (this.dgvPropertyList.Rows[i].Cells[j].Value == null)
                                        {
                                            if (PDMWConfigProp.Value != "")
                                            {
                                                PDMWConfigProp.Value = "";
                                                PDMWConfigDocProps.Update();
                                            }
                                        }
                                        else if (this.dgvPropertyList.Rows[i].Cells[j].Value.ToString() != PDMWConfigProp.Value)
                                        {
                                            PDMWConfigProp.Value = this.dgvPropertyList.Rows[i].Cells[j].Value.ToString();
                                            PDMWConfigDocProps.Update();
                                        }

                                        flagPropAdded = true;
                                        break;
                                    }                                
                                }

                                if (!flagPropAdded)
                                {
                                    // 構成プロパティ追加
                                    PDMWProperty PDMWConfigProp = (PDMWProperty)PDMWConfigDocProps.Add(this.dgvPropertyList.Columns[j].HeaderText.Substring(1));
                                    PDMWConfigProp.Value = this.dgvPropertyList.Rows[i].Cells[j].Value == null ? "" : this.dgvPropertyList.Rows[i].Cells[j].Value.ToString();

                                    // 更新
                                    PDMWConfigDocProps.Update();
                                }
                            }
                        }
                    }
                }
            }

            // Cleared here for every caller. The green markings remain until CloseFile clears the
            // grid.
            this.ChangeFlg = false;

            // The completion message is shown even when no cell was written.
            Message.ShowOKMessage(Resources.APP_001, Resources.MSG_012);
        }


        /// <summary>
        /// プロパティシート情報をCSV形式で保存する
        /// </summary>
        /// <param name="FilePath">出力先のパス</param>
        private void OutputCSV(string FilePath)
        {
            // Writes the header texts and then every grid row as comma-joined lines in Shift-JIS,
            // replacing any existing file. A null cell becomes an empty field, so a row with a
            // null Author produces two commas in a row.
            using (StreamWriter sw = new StreamWriter(FilePath, false, Encoding.GetEncoding("shift-jis")))
            {
                //ヘッダを書き込む
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dgvPropertyList.Columns.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(dgvPropertyList.Columns[i].HeaderText);
                }
                sw.WriteLine(sb.ToString());
                
                //ボディを書き込む
                for (int i = 0; i < dgvPropertyList.Rows.Count; i++)
                {
                    sb = new StringBuilder();

                    DataGridViewRow RowCSV = dgvPropertyList.Rows[i];
                    for (int j = 0; j < RowCSV.Cells.Count; j++)
                    {
                        if (j > 0)
                        {
                            sb.Append(",");
                        }
                        if (RowCSV.Cells[j].Value != null)
                        {
                            sb.Append(RowCSV.Cells[j].Value.ToString());
                        }
                        else
                        {
                            sb.Append("");
                        }
                    }
                    sw.WriteLine(sb.ToString());
                }

                sw.Close();
            }	// using stream
        }

        #endregion

        /// <summary>
        /// データグリッド行情報
        /// </summary>
        public struct StructMainInfo
        {
            /// <summary>
            /// One grid row: a drawing, or one configuration of another document. BaseDoc supplies
            /// user properties and ownership. ConfigDoc is null for drawings and supplies
            /// configuration properties otherwise.
            /// </summary>
            public string Name;
            public string Config;
            public string Owner;
            public string Author;
            public string Project;
            public string Revision;
            public PDMWDocument BaseDoc;
            public PDMWConfiguration ConfigDoc;
        }

        /// <summary>
        /// 構成プロパティ列情報
        /// </summary>
        public struct StructPropConfigInfo
        {
            /// <summary>
            /// Column name including the "*" prefix, exactly as the grid header shows it.
            /// </summary>
            public string Name;
            public object Type;
        }

        /// <summary>
        /// ユーザープロパティ列情報
        /// </summary>
        public struct StructPropUserInfo
        {
            /// <summary>
            /// Column name as the grid header shows it. The first six entries are the fixed managed
            /// names.
            /// </summary>
            public string Name;
            public object Type;
        }
    }
}
