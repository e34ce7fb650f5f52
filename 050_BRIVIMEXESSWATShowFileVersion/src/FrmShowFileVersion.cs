using System;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.ShowFileVersion.Properties;

namespace BRIVIMEX.ES.SWAT.ShowFileVersion
{
    /// <summary>
    /// ファイルと保存バージョンの一覧フォーム
    /// </summary>
    public partial class FrmShowFileVersion : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private SldWorks swApp;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmShowFileVersion(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// ファイルを選択し、そのファイルと参照するファイル(すべての階層)を一覧に加える
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.FILE_FILTER;
                ofd.Multiselect = true;
                if (ofd.ShowDialog(this) != DialogResult.OK) return;

                foreach (string file in ofd.FileNames)
                {
                    AddFile(file);
                    // 参照ファイルは { ファイル名, パス, … } の並び
                    object[] refs = (object[])swApp.GetDocumentDependencies2(file, true, false, false);
                    for (int i = 1; refs != null && i < refs.Length; i += 2)
                    {
                        AddFile((string)refs[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 一覧をクリアする
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvFiles.Rows.Clear();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region :: 内部処理 ::

        /// <summary>
        /// ファイル名、最後に保存したバージョン、フォルダーを一覧に加える(一覧にあるファイルは加えない)
        /// </summary>
        private void AddFile(string path)
        {
            foreach (DataGridViewRow row in dgvFiles.Rows)
            {
                if (string.Equals((string)row.Tag, path, StringComparison.OrdinalIgnoreCase)) return;
            }
            string[] history = (string[])swApp.VersionHistory(path);
            string version = history == null || history.Length == 0 ? Resources.UNKNOWN : history[history.Length - 1];
            int index = dgvFiles.Rows.Add(Path.GetFileName(path), version, Path.GetDirectoryName(path));
            dgvFiles.Rows[index].Tag = path;
        }

        #endregion
    }
}
