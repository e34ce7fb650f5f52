using System;
using System.Windows.Forms;
using Resources = BRIVIMEX.ES.SWAT.BatSimulation.Properties.Resources;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.BatSimulation
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// SolidWorksのモジュールコールバック
        /// </summary>
        private SolidWorks.Interop.cosworks.CwAddincallback CWObject;

        /// <summary>
        /// COSMOSオブジェクト
        /// </summary>
        private SolidWorks.Interop.cosworks.CosmosWorks COSMOSWORKS;

        /// <summary>
        /// アクティブドキュメント
        /// </summary>
        private SolidWorks.Interop.cosworks.CWModelDoc ActDoc;

        /// <summary>
        /// 初期化
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // A custom header cell replaces the checkbox column header. Clicking it sets every row
            // to the header's state, and the empty text leaves only the box visible.
            var headerCell = new DataGridViewCheckBoxHeaderCell();
            headerCell.OnCheckBoxClicked += new DataGridViewCheckBoxHeaderCell.CheckBoxClickedHandler(objTmp_OnCheckBoxClicked);
            ColCheckbox.HeaderCell = headerCell;
            ColCheckbox.HeaderText = string.Empty;
        }

        /// <summary>
        /// メインフォームロード
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // SolidWorksのモジュールコールバック取得
            CWObject = (SolidWorks.Interop.cosworks.CwAddincallback)BatSimulation.sldApp.GetAddInObject("SldWorks.Simulation");
        } 

        /// <summary>
        /// メインフォームクローズ
        /// </summary>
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

        /// <summary>
        /// チェックボックスクリック
        /// </summary>
        /// <param name="status">チェック状態</param>
        private void objTmp_OnCheckBoxClicked(bool status)
        {
            // 解析結果一覧から取得
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                // チェック状態を設定
                ((DataGridViewCheckBoxCell)row.Cells[ColCheckbox.Index]).Value = status;
            }
            // Commits any checkbox cell that is being edited, so it shows the new value along with
            // the other rows.
            dgvMain.EndEdit();
        }

        /// <summary>
        /// [削除]ボタンクリック
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Rows are walked from the end so that each removal does not shift the indexes still
            // to be visited.
            var lastIndex = dgvMain.Rows.Count - 1;
            var count = 0;

            try
            {
                // 描画を停止
                dgvMain.SuspendLayout();

                // 解析結果一覧から取得
                for (var index = lastIndex; index >= 0; index--)
                {
                    // チェックが付いている行を削除
                    if (dgvMain.Rows[index].IsNewRow == false &&
                        ((DataGridViewCheckBoxCell)dgvMain.Rows[index].Cells[ColCheckbox.Index]).Value.Equals(true))
                    {
                        dgvMain.Rows.RemoveAt(index);
                        count++;
                    }
                }
            }
            finally
            {
                // 描画を再開
                dgvMain.ResumeLayout();
            }

            // 選択された行が存在していない場合
            if (count.Equals(0))
            {
                // メッセージを表示
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_001);
            }

            // Delete and Execute are enabled only while the list holds rows.
            btnDelete.Enabled = dgvMain.Rows.Count.Equals(0) == false;
            btnExecute.Enabled = btnDelete.Enabled;
        }

        /// <summary>
        /// [閉じる]ボタンをクリック
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// [参照]ボタンをクリック
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            ofdTarget.Multiselect = true;       // 複数選択の可否
            ofdTarget.DefaultExt = string.Empty;
            ofdTarget.Filter = Resources.FIL_001 + @"( *.sldasm;*.sldprt)|*.sldasm;*.sldprt";
            if (ofdTarget.ShowDialog(this) == DialogResult.OK)
            {
                var appendFile = false;
                // 選択されたファイル名
                foreach (var fileName in ofdTarget.FileNames)
                {
                    // ファイルの追加
                    if (AppendFile(fileName))
                    {
                        appendFile = true;
                    }
                }

                // Warns only when none of the picked files added rows or was already listed.
                if (!appendFile)
                {
                    // メッセージを表示
                    Message.ShowWarningMessageOwnerSpecified(this, Resources.DLL_NAME, Resources.MSG_002);
                }
            }

            btnDelete.Enabled = dgvMain.Rows.Count.Equals(0) == false;
            btnExecute.Enabled = btnDelete.Enabled;
        }

        /// <summary>
        /// [実行]ボタンをクリック
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // 起動条件のチェック
            if (BatSimulation.CheckEnvironment() == false)
            {
                return;
            }

            // The form stays disabled for the whole run and is re-enabled in the finally block
            // even if Execute throws.
            try
            {
                // 処理中は操作不可
                Enabled = false;

                // 実行
                if (Execute().Equals(0))
                {
                    // メッセージを表示
                    Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_003);
                }
            }
            finally
            {
                // 操作を元に戻す
                Enabled = true;
            }
        }

        /// <summary>
        /// 解析の実行
        /// </summary>
        private int Execute()
        {
            // Without the Simulation add-in, 0 is returned so the caller shows its warning.
            if (CWObject == null)
            {
                return 0;
            }

            // Counts checked rows, not successful runs. A result of 0 means nothing was checked,
            // and the caller then warns.
            var count = 0;
            var targetFile = string.Empty;
            SolidWorks.Interop.sldworks.ModelDoc2 modeDoc = null;
            SolidWorks.Interop.cosworks.CWStudyManager swStudyMgr = null;
            SolidWorks.Interop.cosworks.CWStudy study = null;
            var swErr = SolidWorks.Interop.cosworks.swsRunAnalysisError_e.swsRunAnalysisError_Success;

            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                // チェックがされている
                if (row.Cells[ColCheckbox.Index].Value.Equals(true))
                {
                    // 解析結果ファイル数
                    count++;
                    // The path is taken before the try so that the finally block closes the same
                    // file that was opened.
                    targetFile = (string)row.Tag;

                    try
                    {
                        // ファイルを非表示で開く
                        modeDoc = OpenModelDoc(targetFile, false);
                        if (modeDoc == null)
                        {
                            continue;
                        }
                        // The document is made visible only while the Simulation object is fetched
                        // and is hidden again before ActiveDoc is read; the study lookup below
                        // depends on ActiveDoc belonging to this file.
                        modeDoc.Visible = true;
                        // SolidWorks.Simulationの取得
                        COSMOSWORKS = (SolidWorks.Interop.cosworks.CosmosWorks)CWObject.CosmosWorks;
                        modeDoc.Visible = false;
                        // アクティブなドキュメント取得
                        ActDoc = (SolidWorks.Interop.cosworks.CWModelDoc)COSMOSWORKS.ActiveDoc;

                        // Each continue still passes through the finally block, so a file with no
                        // study manager or no studies is still saved and closed.
                        if (ActDoc == null)
                        {
                            // スタディが取得できない場合
                            continue;
                        }

                        // スタディマネージャーを取得
                        swStudyMgr = ActDoc.StudyManager;
                        if (swStudyMgr == null)
                        {
                            // スタディが取得できない場合
                            continue;
                        }

                        // スタディ数を取得
                        int studyCount = swStudyMgr.StudyCount;
                        if (studyCount.Equals(0))
                        {
                            // スタディが取得できない場合
                            continue;
                        }

                        for (int i = 0; i < studyCount; i++)
                        {
                            // スタディを取得
                            study = swStudyMgr.GetStudy(i);

                            // A file has one row per study, so the row's study name picks out the
                            // one study to run; the break stops at the first study with that name.
                            if (study != null && study.Name.Equals(row.Cells[ColStudy.Name].Value))
                            {
                                // 開始時間
                                var startDtm = DateTime.Now;
                                row.Cells[ColStartDtm.Index].Value = startDtm.ToString("MM/dd HH:mm:ss");

                                // 解析の実行
                                swErr = (SolidWorks.Interop.cosworks.swsRunAnalysisError_e)study.RunAnalysis();

                                // 終了時間
                                var endDtm = DateTime.Now;
                                row.Cells[ColEndDtm.Index].Value = endDtm.ToString("MM/dd HH:mm:ss");

                                // 経過時間
                                var diffDtm = endDtm - startDtm;
                                // Shows the whole hours, minutes and seconds, each padded to two
                                // digits. For example, 3725 seconds gives "01:02:05".
                                row.Cells[ColTimeSpan.Index].Value = ((int)diffDtm.TotalHours).ToString("00") + ":" + diffDtm.Minutes.ToString("00") + ":" + diffDtm.Seconds.ToString("00");

                                if (swErr.Equals(SolidWorks.Interop.cosworks.swsRunAnalysisError_e.swsRunAnalysisError_Success))
                                {
                                    row.Cells[ColStatus.Index].Value = Resources.CEL_001;
                                }
                                else
                                {
                                    row.Cells[ColStatus.Index].Value = Resources.CEL_002;
                                }
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (modeDoc != null)
                        {
                            int err = 0;
                            int warn = 0;

                            // Every file opened here is saved silently, whether or not a study ran
                            // on it.
                            modeDoc.Save3((int)SolidWorks.Interop.swconst.swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref warn);

                            BatSimulation.sldApp.CloseDoc(targetFile);
                            modeDoc = null;
                        }

                        // Cleared so that the next row never reuses the previous file's manager or
                        // study.
                        swStudyMgr = null;
                        study = null;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// ファイルを追加
        /// </summary>
        /// <param name="path">ファイル名</param>
        private bool AppendFile(string path)
        {
            if (CWObject == null)
            {
                return false;
            }

            // 追加済みのファイルが存在しているかを確認
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                // 検索対象の文字列と一致している
                if (string.Compare(path, (string)row.Tag).Equals(0))
                {
                    // A path already in the list counts as added, so picking it again adds no rows
                    // and raises no warning. The comparison is case-sensitive.
                    return true;
                }
            }

            // 描画を中止
            dgvMain.SuspendLayout();

            // The finally block closes the file and resumes layout on every exit, including the
            // early false returns.
            try
            {
                // ファイルを非表示で開く
                SolidWorks.Interop.sldworks.ModelDoc2 mDoc = OpenModelDoc(path, false);
                if (mDoc == null)
                {
                    return false;
                }
                mDoc.Visible = true;
                // SolidWorks.Simulationの取得
                COSMOSWORKS = (SolidWorks.Interop.cosworks.CosmosWorks)CWObject.CosmosWorks;
                mDoc.Visible = false;
                // アクティブなドキュメント取得
                ActDoc = (SolidWorks.Interop.cosworks.CWModelDoc)COSMOSWORKS.ActiveDoc;

                if (ActDoc == null)
                {
                    // スタディが取得できない場合
                    return false;
                }

                // スタディマネージャーを取得
                SolidWorks.Interop.cosworks.CWStudyManager swStudyMgr = ActDoc.StudyManager;
                if (swStudyMgr == null)
                {
                    // スタディが取得できない場合
                    return false;
                }

                // スタディ数を取得
                int studyCount = swStudyMgr.StudyCount;
                if (studyCount.Equals(0))
                {
                    // スタディが取得できない場合
                    return false;
                }

                // Adds one row per study. All rows for a file share the same full path in Tag,
                // which serves as the duplicate key and as the file Execute opens.
                for (int i = 0; i < studyCount; i++)
                {
                    // 行を追加
                    DataGridViewRow row = dgvMain.Rows[dgvMain.Rows.Add()];
                    row.Tag = path;
                    // Execute calls Value.Equals(true) on this cell, so it must never be left
                    // null; every new row starts unchecked.
                    row.Cells[ColCheckbox.Index].Value = false;
                    row.Cells[ColFileName.Index].Value = Path.GetFileName(path);
                    row.Cells[ColFilePath.Index].Value = Path.GetDirectoryName(path);
                    row.Cells[ColStudy.Index].Value = swStudyMgr.GetStudy(i).Name;
                    row.Cells[ColStartDtm.Index].Value = string.Empty;
                    row.Cells[ColEndDtm.Index].Value = string.Empty;
                    row.Cells[ColTimeSpan.Index].Value = string.Empty;
                    row.Cells[ColStatus.Index].Value = string.Empty;
                }

                return true;
            }
            finally
            {
                // 対象ファイルを閉じる
                BatSimulation.sldApp.CloseDoc(path);

                // 描画を再開
                dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// 指定したパスのドキュメントを開く
        /// </summary>
        /// <param name="filePath">対象ファイルのパス</param>
        /// <param name="visible">可視性</param>
        /// <returns>モデルドキュメント</returns>
        public static SolidWorks.Interop.sldworks.ModelDoc2 OpenModelDoc(string filePath, bool visible)
        {
            var docType = GetDocumentType(filePath);
            int err = 0;
            int warn = 0;

            try
            {
                // Documents of this type are hidden only for the open. Visibility is restored in
                // the finally block even if OpenDoc6 throws, so later opens of that type are not
                // left hidden.
                if (visible == false)
                {
                    BatSimulation.sldApp.DocumentVisible(false, (int)docType);
                }

                return BatSimulation.sldApp.OpenDoc6(filePath, (int)docType, (int)SolidWorks.Interop.swconst.swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref err, ref warn);
            }
            finally
            {
                if (visible == false)
                {
                    BatSimulation.sldApp.DocumentVisible(true, (int)docType);
                }
            }
        }

        /// <summary>
        /// 引数で与えられたパスから、ドキュメント種類を特定する。
        /// </summary>
        ///
        /// <param name="path">拡張子を含むフルパス</param>
        /// <returns>ドキュメント種類</returns>
        public static SolidWorks.Interop.swconst.swDocumentTypes_e GetDocumentType(string path)
        {
            // A blank or whitespace-only path gives swDocNONE before the extension is read.
            if (path.Trim().Length.Equals(0))
            {
                return SolidWorks.Interop.swconst.swDocumentTypes_e.swDocNONE;
            }

            // Upper-casing makes the extension match regardless of case, so ".sldprt" gives a
            // part.
            switch (Path.GetExtension(path).ToUpper())
            {
                case ".SLDASM":
                    return SolidWorks.Interop.swconst.swDocumentTypes_e.swDocASSEMBLY;
                case ".SLDPRT":
                    return SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART;
                case ".SLDDRW":
                    return SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING;
                default:
                    return SolidWorks.Interop.swconst.swDocumentTypes_e.swDocNONE;
            }
        }
    }
}
