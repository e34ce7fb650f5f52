using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    /// <summary>
    /// 工程設定画面: 工程名の一覧と、各構成部品を組み付ける工程の番号を設定し、再生画面を開く
    /// </summary>
    public partial class FrmAssyVerify : Form {
        const int C_IDX_NAME = 0;
        const int C_IDX_STEP = 1;
        private SldWorks swApp;
        private Component2 swTopComp;

        public FrmAssyVerify(SldWorks _swApp) {
            InitializeComponent();
            swApp = _swApp;
        }

        /// <summary>
        /// アクティブなアセンブリの最上位の構成部品を一覧にする
        /// </summary>
        private void FrmAssyVerify_Load(object sender, EventArgs e) {
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            swTopComp = ((Configuration)swModel.GetActiveConfiguration()).GetRootComponent3(true);
            object[] comps = (object[])((AssemblyDoc)swModel).GetComponents(true);
            if (comps == null) return;
            foreach (Component2 cmp in comps) {
                int i = dgvComp.Rows.Add(cmp.Name2, "");
                dgvComp.Rows[i].Tag = cmp;
            }
        }

        /// <summary>
        /// 工程名と構成部品の工程番号(数字でなければ工程なし)を渡して再生画面を開く
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e) {
            dgvProc.EndEdit();
            dgvComp.EndEdit();
            List<string> procNames = new List<string>();
            foreach (DataGridViewRow row in dgvProc.Rows) {
                if (!row.IsNewRow) procNames.Add(Convert.ToString(row.Cells[0].Value));
            }
            List<Cls_AssyVerifyData.Cls_CompData> datas = new List<Cls_AssyVerifyData.Cls_CompData>();
            foreach (DataGridViewRow row in dgvComp.Rows) {
                int step;
                int.TryParse(Convert.ToString(row.Cells[C_IDX_STEP].Value), out step);
                datas.Add(new Cls_AssyVerifyData.Cls_CompData { comp = (Component2)row.Tag, step = step });
            }
            Hide();
            new FormPlay(this, swTopComp, procNames, ref datas).Show();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
