using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.PrintOut.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 図面の一覧と出力方法(印刷/PDF/DXF)、保存先を指定するフォーム
    /// </summary>
    public partial class FrmPrintOut : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private SldWorks swApp;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPrintOut(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 図面ファイルを選択して一覧に追加する
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.FILE_FILTER;
                ofd.Multiselect = true;
                if (ofd.ShowDialog(this) != DialogResult.OK) return;
                AddFiles(ofd.FileNames);
            }
        }

        /// <summary>
        /// フォルダー内の図面ファイルを一覧に追加する
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) != DialogResult.OK) return;
                AddFiles(Directory.GetFiles(fbd.SelectedPath, "*.SLDDRW"));
            }
        }

        /// <summary>
        /// 一覧をクリアする
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            lstFiles.Items.Clear();
        }

        /// <summary>
        /// 指定フォルダーのときだけ保存先を入力できる
        /// </summary>
        private void rdoFolder_CheckedChanged(object sender, EventArgs e)
        {
            txtFolder.Enabled = rdoFolder.Checked;
            btnFolder.Enabled = rdoFolder.Checked;
        }

        /// <summary>
        /// 保存先フォルダーを選択する
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) == DialogResult.OK) txtFolder.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// 一覧の図面を順に開き、印刷またはPDF/DXFに保存して閉じる
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (lstFiles.Items.Count == 0)
            {
                Message.ShowErrorMessage(PrintOut.APP_NAME, Resources.MSG_001);
                return;
            }
            if (rdoFolder.Checked && !Directory.Exists(txtFolder.Text))
            {
                Message.ShowErrorMessage(PrintOut.APP_NAME, Resources.MSG_002);
                return;
            }

            string ext = rdoPdf.Checked ? ".PDF" : ".DXF";
            List<string> errors = new List<string>();
            foreach (string file in lstFiles.Items)
            {
                int err = 0;
                int warn = 0;
                ModelDoc2 swModel = swApp.OpenDoc6(file, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref err, ref warn);
                if (swModel == null)
                {
                    errors.Add(file);
                    continue;
                }

                if (rdoPrint.Checked)
                {
                    swModel.PrintDirect();
                }
                else
                {
                    // 保存先: 元の図面と同じフォルダー、または指定フォルダー
                    string folder = rdoSame.Checked ? Path.GetDirectoryName(file) : txtFolder.Text;
                    string outPath = Path.Combine(folder, Path.GetFileNameWithoutExtension(file) + ext);
                    if (!swModel.Extension.SaveAs(outPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref err, ref warn))
                    {
                        errors.Add(file);
                    }
                }
                swApp.CloseDoc(swModel.GetTitle());
            }

            if (errors.Count == 0)
            {
                Message.ShowOKMessage(PrintOut.APP_NAME, Message.END_PROCESS);
            }
            else
            {
                Message.ShowErrorMessage(PrintOut.APP_NAME, string.Format(Resources.MSG_003, string.Join("\n", errors)));
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region :: メソッド ::

        /// <summary>
        /// 一覧にないファイルを追加する
        /// </summary>
        private void AddFiles(string[] files)
        {
            foreach (string file in files)
            {
                if (!lstFiles.Items.Contains(file)) lstFiles.Items.Add(file);
            }
        }

        #endregion
    }
}
