using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.SubdivConf.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.SubdivConf
{
    /// <summary>
    /// 分解する構成と保存先を指定するフォーム
    /// </summary>
    public partial class FrmSubdivConf : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private SldWorks swApp;
        private ModelDoc2 swModel;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSubdivConf(SldWorks _swApp, ModelDoc2 _swModel)
        {
            swApp = _swApp;
            swModel = _swModel;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 構成の一覧と、保存先(モデルと同じフォルダー)を表示する
        /// </summary>
        private void FrmSubdivConf_Load(object sender, EventArgs e)
        {
            clbConfigs.Items.AddRange((string[])swModel.GetConfigurationNames());
            txtFolder.Text = Path.GetDirectoryName(swModel.GetPathName());
        }

        /// <summary>
        /// 保存先フォルダーを選択する
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = txtFolder.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK) txtFolder.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// 選択した構成ごとに、モデルのコピー「モデル名_構成名」を保存し、その構成以外を削除する
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (clbConfigs.CheckedItems.Count == 0)
            {
                Message.ShowErrorMessage(SubdivConf.APP_NAME, Resources.MSG_001);
                return;
            }
            if (!Directory.Exists(txtFolder.Text))
            {
                Message.ShowErrorMessage(SubdivConf.APP_NAME, Resources.MSG_002);
                return;
            }

            int err = 0;
            int warn = 0;
            string path = swModel.GetPathName();
            string[] names = (string[])swModel.GetConfigurationNames();
            List<string> errors = new List<string>();
            foreach (string conf in clbConfigs.CheckedItems)
            {
                string newPath = Path.Combine(txtFolder.Text, Path.GetFileNameWithoutExtension(path) + "_" + conf + Path.GetExtension(path));
                if (!swModel.Extension.SaveAs(newPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                    (int)(swSaveAsOptions_e.swSaveAsOptions_Silent | swSaveAsOptions_e.swSaveAsOptions_Copy), null, ref err, ref warn))
                {
                    errors.Add(conf);
                    continue;
                }

                // コピーを開き、その構成だけを残して保存する
                ModelDoc2 swCopy = swApp.OpenDoc6(newPath, swModel.GetType(), (int)swOpenDocOptions_e.swOpenDocOptions_Silent, conf, ref err, ref warn);
                swCopy.ShowConfiguration2(conf);
                foreach (string name in names)
                {
                    if (name != conf) swCopy.DeleteConfiguration2(name);
                }
                swCopy.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref warn);
                swApp.CloseDoc(swCopy.GetTitle());
            }
            swApp.ActivateDoc2(swModel.GetTitle(), true, ref err);

            if (errors.Count == 0)
            {
                Message.ShowOKMessage(SubdivConf.APP_NAME, Message.END_PROCESS);
            }
            else
            {
                Message.ShowErrorMessage(SubdivConf.APP_NAME, string.Format(Resources.MSG_003, string.Join("\n", errors)));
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
    }
}
