using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.MaterialPropertyEdit.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.MaterialPropertyEdit
{
    /// <summary>
    /// アセンブリの部品と材料を一覧し、選択した部品の材料を変更するフォーム
    /// </summary>
    public partial class FrmMaterialPropertyEdit : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private AssemblyDoc swAssy;

        // 材料名ごとのデータベース名
        private Dictionary<string, string> databases = new Dictionary<string, string>();

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMaterialPropertyEdit(AssemblyDoc _swAssy)
        {
            swAssy = _swAssy;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 構成部品のうち部品を(部品と構成ごとに一度)材料とともに一覧する
        /// </summary>
        private void FrmMaterialPropertyEdit_Load(object sender, EventArgs e)
        {
            object[] comps = (object[])swAssy.GetComponents(false) ?? new object[0];
            List<string> listed = new List<string>();
            foreach (Component2 comp in comps)
            {
                PartDoc swPart = comp.GetModelDoc2() as PartDoc;
                string conf = comp.ReferencedConfiguration;
                if (swPart == null || listed.Contains(comp.GetPathName() + "|" + conf)) continue;
                listed.Add(comp.GetPathName() + "|" + conf);

                string db;
                string material = swPart.GetMaterialPropertyName2(conf, out db);
                int row = dgvParts.Rows.Add(false, Path.GetFileName(comp.GetPathName()), conf, material);
                dgvParts.Rows[row].Tag = swPart;
                if (material != "" && !databases.ContainsKey(material))
                {
                    databases[material] = db;
                    cmbMaterial.Items.Add(material);
                }
            }
        }

        /// <summary>
        /// 選択した部品の材料を変更して保存する
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            dgvParts.EndEdit();
            string material = cmbMaterial.Text.Trim();
            if (material == "")
            {
                Message.ShowErrorMessage(MaterialPropertyEdit.APP_NAME, Resources.MSG_001);
                return;
            }
            List<DataGridViewRow> rows = dgvParts.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[colCheck.Index].Value)).ToList();
            if (rows.Count == 0)
            {
                Message.ShowErrorMessage(MaterialPropertyEdit.APP_NAME, Resources.MSG_002);
                return;
            }

            string db = databases.ContainsKey(material) ? databases[material] : Resources.DEFAULT_DATABASE;
            int err = 0;
            int warn = 0;
            foreach (DataGridViewRow row in rows)
            {
                PartDoc swPart = (PartDoc)row.Tag;
                swPart.SetMaterialPropertyName2((string)row.Cells[colConfig.Index].Value, db, material);
                ((ModelDoc2)swPart).Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref warn);
                row.Cells[colMaterial.Index].Value = material;
            }
            Message.ShowOKMessage(MaterialPropertyEdit.APP_NAME, Message.END_PROCESS);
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
