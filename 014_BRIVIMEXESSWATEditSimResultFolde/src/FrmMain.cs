namespace BRIVIMEX.ES.SWAT.EditSimResultFolder
{
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using SolidWorks.Interop.cosworks;
    using BRIVIMEX.ES.SWAT.Common;
    using Message = BRIVIMEX.ES.SWAT.Common.Message;

    public partial class FrmMain : Form
    {
        #region -- プライベート変数定義 --
        private CwAddincallback CWObject;
        private CosmosWorks COSMOSWORKS;
        private CWModelDoc ActDoc;
        #endregion

        #region -- コンストラクタ --
        /// <summary>
        /// システム初期化処理。
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            // チェックボックス 列のヘッダー設定。
            DataGridViewCheckBoxHeaderCell objTmp = new DataGridViewCheckBoxHeaderCell();
            // The header checkbox sets every row's checkbox to its own state.
            objTmp.OnCheckBoxClicked += new DataGridViewCheckBoxHeaderCell.CheckBoxClickedHandler(objTmp_OnCheckBoxClicked);

            // 列の Header 部分に独自実装した CheckBox Cell 追加。
            this.ColCheckbox.HeaderCell = objTmp;
            this.ColCheckbox.HeaderText = string.Empty;
        }
        #endregion

        #region -- コントロールのイベント処理 --
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Execute and AppendFile do nothing while this is null.
            CWObject = (CwAddincallback)EditSimResultFolder.sldApp.GetAddInObject("SldWorks.Simulation");
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ActDoc != null)
            {
                ActDoc = null;
            }

            if (COSMOSWORKS != null)
            {
                COSMOSWORKS = null;
            }

            if (CWObject != null)
            {
                CWObject = null;
            }
        }

        private void objTmp_OnCheckBoxClicked(bool status)
        {
            // 一覧対象に対して
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[this.ColCheckbox.Index]).Value = status;
            }

            this.dgvMain.EndEdit();
        }

        #endregion

        #region -- ボタンのイベント処理 --

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This is the index of the last row, not a count of checked rows.
            int checkedCount = this.dgvMain.Rows.Count - 1;
            int deleteCount = 0;
            try
            {
                this.dgvMain.SuspendLayout();

                // Rows are walked from the last index down, so RemoveAt never shifts a row that
                // has not been visited yet.
                for (int i = checkedCount; i >= 0; i--)
                {
                    // 新規登録行でなく、
                    if (!this.dgvMain.Rows[i].IsNewRow)
                    {
                        // [選択] チェックボックスが ON の行を削除する。
                        if (((DataGridViewCheckBoxCell)this.dgvMain.Rows[i].Cells[this.ColCheckbox.Index]).Value.Equals(true))
                        {
                            this.dgvMain.Rows.RemoveAt(i);
                            deleteCount++;
                        }
                    }
                }
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }

            if (deleteCount.Equals(0))
            {
                ShowWarn(Properties.Resources.STR_001);
            }

            // [削除]/[実行]/[保存先一斉設定] ボタンの有効判定。
            this.btnDelete.Enabled = !this.dgvMain.Rows.Count.Equals(0);
            this.btnExecute.Enabled = this.btnDelete.Enabled;
            this.btnSet.Enabled = this.btnDelete.Enabled;
        }

        // [閉じる] ボタンクリック時。
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // [Refシミュレーション・ファイルの参照ダイアログ] ボタンのクリック時。
        private void btnRef_Click(object sender, EventArgs e)
        {
            // 参照ファイルダイアログ初期化。
            this.ofdTarget.DefaultExt = string.Empty;
            this.ofdTarget.Multiselect = true;
            this.ofdTarget.Filter = Properties.Resources.DLG_001;

            // ダイアログ起動。
            if (this.ofdTarget.ShowDialog(this) == DialogResult.OK)
            {
                bool result = false;
                foreach (string file in this.ofdTarget.FileNames)
                {
                    // The warning appears only if none of the chosen files was added or already
                    // listed.
                    if (AppendFile(file))
                    {
                        result = true;
                    }
                }

                if (!result)
                {
                    ShowWarn(Properties.Resources.STR_002);
                }

            }

            // [削除]/[実行]/[保存先一斉設定] ボタンの有効判定。
            this.btnDelete.Enabled = !this.dgvMain.Rows.Count.Equals(0);
            this.btnExecute.Enabled = this.btnDelete.Enabled;
            this.btnSet.Enabled = this.btnDelete.Enabled;
        }

        // [結果フォルダを初期値指定/任意指定] のラジオボックスが変更された時。
        private void rbx_CheckedChanged(object sender, EventArgs e)
        {
            // The folder browse button works only in custom mode.
            this.btnRefTo.Enabled = this.rbxCustom.Checked;
        }

        // [保存先フォルダ参照ダイアログ] ボタンのクリック時。
        private void btnRefTo_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current custom path.
            this.fbdTarget.SelectedPath = this.txtCustomPath.Text;
            this.fbdTarget.ShowNewFolderButton = true;
            this.fbdTarget.Description = Properties.Resources.MSG_003;

            if (this.fbdTarget.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            this.txtCustomPath.Text = this.fbdTarget.SelectedPath;
        }

        // [保存先一斉設定] ボタンのクリック時。
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (!ValidFormSet())
            {
                return;
            }

            int editRow = 0;
            try
            {
                this.dgvMain.SuspendLayout();
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    if (((DataGridViewCheckBoxCell)row.Cells[this.ColCheckbox.Index]).Value.Equals(false))
                    {
                        continue;
                    }
                    editRow++;
                    // Default mode copies each row's own default folder. Custom mode writes one
                    // shared path to every checked row.
                    if (this.rbxDefault.Checked)
                    {
                        row.Cells[this.ColSaveTo.Index].Value = row.Cells[this.ColDefault.Index].Value;
                    }
                    else
                    {
                        row.Cells[this.ColSaveTo.Index].Value = this.txtCustomPath.Text;
                    }
                    SetRowColor(row);
                }
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }

            // A warning is shown when no row was checked.
            if (editRow.Equals(0))
            {
                ShowWarn(Properties.Resources.STR_003);
            }
        }

        // リストでダブルクリックされたとき (編集不可を防ぐためロジック制御)。
        private void dgvMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            // Only the result folder column opens the folder dialog.
            if (!e.ColumnIndex.Equals(this.ColSaveTo.Index))
            {
                return;
            }

            this.dgvMain.EndEdit();

            FrmSaveTo saveToForm = new FrmSaveTo();
            saveToForm.txtOldFolder.Text = (string)this.dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // On cancel the cell keeps its old value.
            if (saveToForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = saveToForm.txtNewFolder.Text;
            saveToForm.Close();
        }

        // セル検証イベント。
        private void dgvMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!e.ColumnIndex.Equals(ColSaveTo.Index))
            {
                return;
            }

            // 保存先セルを検証する。
            // 入力文字列の前後の空白を削除する。
            string strNewFolder = e.FormattedValue.ToString().Trim();
            // An empty or nonexistent folder is rejected. Cancel keeps the edit open in the cell.
            if (strNewFolder.Length.Equals(0)
                || !System.IO.Directory.Exists(strNewFolder))
            {
                this.ShowWarn(Properties.Resources.STR_004);
                e.Cancel = true;
                return;
            }

            SetRowColor(this.dgvMain.Rows[e.RowIndex]);
        }

        // [実行] ボタンクリック時。
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtCustomPath.Text))
            {
                ShowWarn(Properties.Resources.STR_006);
            }

            if (!EditSimResultFolder.CheckEnvironment())
            {
                return;
            }

            try
            {
                // The form is disabled while files are processed and re-enabled even if an
                // exception escapes.
                this.Enabled = false;
                Execute();
            }
            finally
            {
                this.Enabled = true;
            }
        }
        #endregion

        #region -- プライベート メソッド --
        /// <summary>
        /// 結果フォルダ変更処理。
        /// </summary>
        private void Execute()
        {
            // Without the simulation add-in object, nothing is processed.
            if (CWObject == null)
            {
                return;
            }

            string filePath = string.Empty;
            ModelDoc2 docActive = null;
            CWStudyManager studyManager = null;
            CWStudy study = null;
            bool exists = false;
            // Each row reopens its file. A file with three studies is opened, saved and closed
            // three times.
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                // Tag holds the full path stored when the row was added.
                filePath = (string)row.Tag;
                exists = false;

                try
                {
                    // モデルを開く。(先に開いておかないと API が上手くいかない…
                    docActive = OpenModelDoc(filePath, false);
                    if (docActive == null)
                    {
                        continue;
                    }

                    // SolidWSorks シミュレーション アドイン制御オブジェクトを取得する。
                    docActive.Visible = true;
                    // The model is shown only while the add-in object is fetched and hidden again
                    // straight after.
                    COSMOSWORKS = CWObject.CosmosWorks;
                    docActive.Visible = false;

                    // 開ているモデルでのシミュレーション スタディを取得する。
                    ActDoc = COSMOSWORKS.ActiveDoc;
                    if (ActDoc == null)
                    {
                        continue;
                    }
                    studyManager = ActDoc.StudyManager;
                    if (studyManager == null)
                    {
                        continue;
                    }

                    int tmp = studyManager.StudyCount;
                    if (tmp.Equals(0))
                    {
                        continue;
                    }

                    for (int i = 0; i < tmp; i++)
                    {
                        study = studyManager.GetStudy(i);
                        // Rows are matched to studies by name. Only the first study with that name
                        // gets the new folder.
                        if (study == null || !study.Name.Equals(row.Cells[this.ColStudy.Name].Value))
                        {
                            continue;
                        }

                        // 対象のスタディであれば、
                        if (study.StaticStudyOptions == null)
                        {
                            break;
                        }
                        study.StaticStudyOptions.ResultFolder = row.Cells[this.ColSaveTo.Index].Value.ToString();
                        exists = true;
                        break;
                    }

                    // 実際に変更があった場合のみ、モデルを保存する。
                    if (exists)
                    {
                        int status = 0;
                        int warnings = 0;
                        docActive.Save3(1, ref status, ref warnings);
                    }
                }
                finally
                {
                    // This also runs on the early continue paths above, so every opened file is
                    // closed.
                    if(docActive != null)
                    {
                        // 開いたファイルを閉じる。
                        EditSimResultFolder.sldApp.CloseDoc(filePath);
                        docActive = null;
                    }

                    studyManager = null;
                    study = null;
                }
            }
        }

        // 指定セルの結果保存先を再設定。
        private void SetRowColor(DataGridViewRow dgvRow)
        {
            // 結果保存先が初期値と異なる場合。
            if (!string.Compare((string)dgvRow.Cells[this.ColSaveTo.Index].Value, (string)dgvRow.Cells[this.ColDefault.Index].Value, true).Equals(0))
            {
                // 背景色を変更する。
                dgvRow.Cells[this.ColSaveTo.Index].Style.BackColor = Color.Yellow;
            }
            else
            {
                dgvRow.Cells[this.ColSaveTo.Index].Style.BackColor = SystemColors.Window;
            }
        }

        private bool ValidFormSet()
        {
            if (this.rbxCustom.Checked)
            {
                // Only custom mode needs a path. Default mode always passes.
                if (this.txtCustomPath.Text.Trim().Length.Equals(0))
                {
                    ShowWarn(Properties.Resources.STR_004);
                    return false;
                }
            }

            return true;
        }

        // ファイルを一覧に追加。
        private bool AppendFile(string path)
        {
            // Without the simulation add-in object, no file can be added.
            if (CWObject == null)
            {
                return false;
            }

            // 既に追加済みのファイルは対象外とする。
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                // A file already in the list is not added again but still counts as success, so it
                // does not trigger the "nothing added" warning. The path comparison is
                // case-sensitive.
                if (string.Compare(path, (string)row.Tag).Equals(0))
                {
                    return true;
                }
            }

            bool showMes = false;

            this.dgvMain.SuspendLayout();

            try
            {
                // モデルを開く。(先に開いておかないと API が上手くいかない…
                ModelDoc2 docActive = OpenModelDoc(path, false);
                if (docActive == null)
                {
                    return false;
                }

                // SolidWSorks シミュレーション アドイン制御オブジェクトを取得する。
                docActive.Visible = true;
                COSMOSWORKS = CWObject.CosmosWorks;
                docActive.Visible = false;

                // 開ているモデルでのシミュレーション スタディを取得する。
                ActDoc = COSMOSWORKS.ActiveDoc;
                if (ActDoc == null)
                {
                    return false;
                }
                CWStudyManager studyManager = ActDoc.StudyManager;
                if (studyManager == null)
                {
                    return false;
                }

                // The count is taken before the throwaway study exists, so the loop below covers
                // only the model's own studies.
                int studyCont = studyManager.StudyCount;
                if (studyCont.Equals(0))
                {
                    return false;
                }

                int dummy;
                // The default folder is read from a throwaway static study created in this model.
                // It is deleted right away, and every row of the file gets that same value as its
                // default.
                CWStudy dmmCWStudy = studyManager.CreateNewStudy2("dummy", (int)swsStudyType_e.swsStudyStatic, out dummy);
                string dmmResultFolder = dmmCWStudy.StaticStudyOptions.ResultFolder;
                string curResultFolder = string.Empty;
                studyManager.DeleteStudy(dmmCWStudy.Name);
                dmmCWStudy = null;

                DataGridViewRow newRow = null;
                for (int i = 0; i < studyCont; i++)
                {
                    // One row is added per study. All rows of a file share the full path in Tag,
                    // which Execute uses to reopen the file.
                    newRow = this.dgvMain.Rows[this.dgvMain.Rows.Add()];
                    // 開いているドキュメントの全名。対象モデルが開かれているか、判定するのに使用。
                    newRow.Tag = path;
                    newRow.Cells[this.ColCheckbox.Index].Value = false;
                    newRow.Cells[this.ColFileName.Index].Value = Path.GetFileName(path);
                    newRow.Cells[this.ColFilePath.Index].Value = Path.GetDirectoryName(path);
                    newRow.Cells[this.ColStudy.Index].Value = studyManager.GetStudy(i).Name;
                    StaticStudyOptions staticOptions = studyManager.GetStudy(i).StaticStudyOptions;
                    curResultFolder = staticOptions != null ? staticOptions.ResultFolder : dmmResultFolder;
                    newRow.Cells[this.ColSaveTo.Index].Value = curResultFolder;
                    newRow.Cells[this.ColDefault.Index].Value = dmmResultFolder;
                    SetRowColor(newRow); // 行の色を修正。
                    if (!showMes)
                    {
                        // Once any study differs from the default, this stays true, so the warning
                        // shows at most once per file.
                        showMes = !string.Compare(curResultFolder, dmmResultFolder, true).Equals(0);
                    }
                }

                if (showMes)
                {
                    ShowWarn(Properties.Resources.STR_005);
                }

                return true;
            }
            finally
            {
                // The file is closed on every return path, including when it has no simulation
                // data or no studies.
                EditSimResultFolder.sldApp.CloseDoc(path);
                this.dgvMain.ResumeLayout();
            }
        }

        // 指導仕様書通りではないが時間がないので実装。
        private void ShowWarn(string message)
        {
            // The form is TopMost, so it is lowered while the message box is up and raised again
            // afterwards.
            TopMost = false;
            Message.ShowWarningMessage(Properties.Resources.DLL_NAME, message);
            TopMost = true;
        }
        #endregion

        #region -- パブリック メソッド --
        /// <summary>
        /// 対象ファイルを開く。
        /// </summary>
        /// <param name="filePath">ファイルパス。</param>
        /// <param name="visible">ファイルを表示するか否か。</param>
        /// <returns>Document Objectのインスタンス。</returns>
        public static ModelDoc2 OpenModelDoc(string filePath, bool visible)
        {
            swDocumentTypes_e fileType = GetDocumentType(filePath);

            int errors = 0;
            int warnings = 0;

            try
            {
                // Documents of this type are hidden only while the open call runs. The finally
                // block turns visibility back on even if opening throws.
                if(!visible)
                {
                    EditSimResultFolder.sldApp.DocumentVisible(false, (int)fileType);
                }

                return EditSimResultFolder.sldApp.OpenDoc6(filePath, (int)fileType, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
            }
            finally
            {
                if (!visible)
                {
                    EditSimResultFolder.sldApp.DocumentVisible(true, (int)fileType);
                }
            }
        }

        /// <summary>
        /// 対象ファイルの種類を取得する。
        /// </summary>
        /// <param name="path">ファイルパス。</param>
        /// <returns>ファイルの種類情報。</returns>
        public static swDocumentTypes_e GetDocumentType(string path)
        {
            // A blank path or an unknown extension gives swDocNONE. Extensions match in any letter
            // case.
            if (path.Trim().Length.Equals(0))
            {
                return swDocumentTypes_e.swDocNONE;
            }

            switch (Path.GetExtension(path).ToUpper())
            {
                case ".SLDASM":
                    return swDocumentTypes_e.swDocASSEMBLY;

                case ".SLDPRT":
                    return swDocumentTypes_e.swDocPART;

                case ".SLDDRW":
                    return swDocumentTypes_e.swDocDRAWING;

                default:
                    return swDocumentTypes_e.swDocNONE;
            }
        }
        #endregion
    }
}
