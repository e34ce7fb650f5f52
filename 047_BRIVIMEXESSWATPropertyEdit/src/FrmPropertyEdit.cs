using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.PropertyEdit.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.PropertyEdit
{
    /// <summary>
    /// ユーザー定義プロパティ(ファイル/構成ごと)を一覧で編集するフォーム
    /// </summary>
    public partial class FrmPropertyEdit : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 内部クラス ::

        /// <summary>
        /// 編集対象(ドキュメントと構成。構成名が空ならファイルのプロパティ)と、そのプロパティの表
        /// </summary>
        private class Target
        {
            public ModelDoc2 Doc;
            public string Config;
            public DataTable Table;

            public override string ToString()
            {
                return Doc.GetTitle() + " / " + (Config == "" ? Resources.FILE_PROPERTY : Config);
            }
        }

        #endregion

        #region :: 定数の定義 ::

        // プロパティ表のカラム名
        private const string COLUMN_NAME = "名前";
        private const string COLUMN_VALUE = "値";

        #endregion

        #region :: メンバ変数 ::

        // 編集するドキュメント
        private List<ModelDoc2> docs;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPropertyEdit(List<ModelDoc2> _docs)
        {
            docs = _docs;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// ドキュメントごとにファイルと各構成のプロパティを読み、編集対象に並べる
        /// </summary>
        private void FrmPropertyEdit_Load(object sender, EventArgs e)
        {
            foreach (ModelDoc2 doc in docs)
            {
                cmbTarget.Items.Add(ReadTarget(doc, ""));
                foreach (string conf in (string[])doc.GetConfigurationNames())
                {
                    cmbTarget.Items.Add(ReadTarget(doc, conf));
                }
            }
            if (cmbTarget.Items.Count > 0) cmbTarget.SelectedIndex = 0;
        }

        /// <summary>
        /// 選択した対象のプロパティを表示する
        /// </summary>
        private void cmbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvProperty.DataSource = ((Target)cmbTarget.SelectedItem).Table;
        }

        /// <summary>
        /// 一覧の内容をプロパティに書き戻し(一覧にない名前は削除、ない名前は追加)、ドキュメントを保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvProperty.EndEdit();
            List<Target> targets = cmbTarget.Items.Cast<Target>().ToList();

            // プロパティ名は空でなく、対象の中で重複しないこと
            foreach (Target target in targets)
            {
                string[] names = Names(target);
                if (names.Any(n => n == "") || names.Distinct().Count() != names.Length)
                {
                    cmbTarget.SelectedItem = target;
                    Message.ShowErrorMessage(PropertyEdit.APP_NAME, string.Format(Resources.MSG_001, target));
                    return;
                }
            }

            foreach (Target target in targets)
            {
                CustomPropertyManager cpm = target.Doc.Extension.get_CustomPropertyManager(target.Config);
                string[] names = Names(target);
                string[] oldNames = (string[])cpm.GetNames() ?? new string[0];
                foreach (string name in oldNames.Where(n => !names.Contains(n)))
                {
                    cpm.Delete(name);
                }
                foreach (DataRow row in target.Table.Select())
                {
                    string name = Convert.ToString(row[COLUMN_NAME]).Trim();
                    string value = Convert.ToString(row[COLUMN_VALUE]);
                    if (oldNames.Contains(name)) cpm.Set(name, value);
                    else cpm.Add2(name, (int)swCustomInfoType_e.swCustomInfoText, value);
                }
            }

            int err = 0;
            int warn = 0;
            foreach (ModelDoc2 doc in docs)
            {
                doc.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref warn);
            }
            Message.ShowOKMessage(PropertyEdit.APP_NAME, Message.END_PROCESS);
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
        /// ドキュメントのファイル(構成名が空)または構成のプロパティを表に読む
        /// </summary>
        private Target ReadTarget(ModelDoc2 doc, string conf)
        {
            DataTable table = new DataTable();
            table.Columns.Add(COLUMN_NAME);
            table.Columns.Add(COLUMN_VALUE);
            object names = null;
            object types = null;
            object values = null;
            if (doc.Extension.get_CustomPropertyManager(conf).GetAll(ref names, ref types, ref values) > 0)
            {
                for (int i = 0; i < ((string[])names).Length; i++)
                {
                    table.Rows.Add(((string[])names)[i], ((string[])values)[i]);
                }
            }
            return new Target { Doc = doc, Config = conf, Table = table };
        }

        /// <summary>
        /// 表のプロパティ名(削除した行を除く)
        /// </summary>
        private static string[] Names(Target target)
        {
            return target.Table.Select().Select(r => Convert.ToString(r[COLUMN_NAME]).Trim()).ToArray();
        }

        #endregion
    }
}
