using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.ReplaceModel.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.ReplaceModel
{
    /// <summary>
    /// 置き換えるビューと新しいモデルを指定するフォーム
    /// </summary>
    public partial class FrmReplaceModel : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private DrawingDoc swDraw;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmReplaceModel(DrawingDoc _swDraw)
        {
            swDraw = _swDraw;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 図面ビューの一覧を表示する
        /// </summary>
        private void FrmReplaceModel_Load(object sender, EventArgs e)
        {
            ShowViews();
        }

        /// <summary>
        /// 新しいモデルを選択する
        /// </summary>
        private void btnModel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.FILE_FILTER;
                if (ofd.ShowDialog(this) == DialogResult.OK) txtModel.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// チェックしたビューのモデルを新しいモデルに置き換え、図面を保存する
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            List<object> views = new List<object>();
            foreach (DataGridViewRow row in dgvViews.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value)) views.Add(row.Tag);
            }
            if (views.Count == 0)
            {
                Message.ShowErrorMessage(ReplaceModel.APP_NAME, Resources.MSG_001);
                return;
            }
            if (!File.Exists(txtModel.Text))
            {
                Message.ShowErrorMessage(ReplaceModel.APP_NAME, Resources.MSG_002);
                return;
            }

            int err = 0;
            int warn = 0;
            if (!swDraw.ReplaceViewModel(txtModel.Text, views.ToArray(), null)
                || !((ModelDoc2)swDraw).Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref warn))
            {
                Message.ShowErrorMessage(ReplaceModel.APP_NAME, Resources.MSG_003);
                return;
            }
            ShowViews();
            Message.ShowOKMessage(ReplaceModel.APP_NAME, Message.END_PROCESS);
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
        /// シートごとの図面ビュー(各シートの先頭はシート自身なので除く)と、そのモデルを一覧する
        /// </summary>
        private void ShowViews()
        {
            dgvViews.Rows.Clear();
            foreach (object[] sheetViews in (object[])swDraw.GetViews())
            {
                for (int i = 1; i < sheetViews.Length; i++)
                {
                    View view = (View)sheetViews[i];
                    int index = dgvViews.Rows.Add(false, view.Name, Path.GetFileName(view.GetReferencedModelName()));
                    dgvViews.Rows[index].Tag = view;
                }
            }
        }

        #endregion
    }
}
