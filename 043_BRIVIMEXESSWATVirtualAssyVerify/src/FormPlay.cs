/*
 * Lists assembly procedure names in a grid with a checkbox per row and plays them back step by
 * step in the SolidWorks model. On load each name gets a numbered, checked row and the component
 * display is restored. Play switches visible components to the transparent list, hides the form,
 * then for each checked row colours the rows up to it, shows that step's components and waits
 * NUDTime seconds while a progress dialog counts. Afterwards it reports completion, shows the form
 * again and resets colours and display. Closing the form shows the parent form again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using System.Threading;

namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    public partial class FormPlay : Form {
        /// <summary>
        /// Column indexes follow the order AmNo, AmProcedure, AmChkBox are added to the grid.
        /// </summary>
        const int D_IDX_NO = 0;
        const int D_IDX_NAME = 1;
        const int D_IDX_DISP = 2;
        private FrmAssyVerify parentFrm;
        private List<Cls_AssyVerifyData.Cls_CompData> allData;
        private Component2 swTopComp;
        private ModelDoc2 swTopModel;
        private Cls_AssyVerifyData util;
        private SldWorks swApp;
        public List<Cls_AssyVerifyData.Cls_CompData> allCompList = new List<Cls_AssyVerifyData.Cls_CompData>();
        bool stop;
        List<string> procName;
        private readonly CountdownEvent condition = new CountdownEvent(1);

        /// <summary>
        /// The component list is kept by reference, so the caller and this form work on the same
        /// list.
        /// </summary>
        public FormPlay(FrmAssyVerify parent, Component2 topCmp, List<string> ProcList, ref List<Cls_AssyVerifyData.Cls_CompData> datas
            ) {
            InitializeComponent();
            parentFrm = parent;
            swTopComp = topCmp;
            swTopModel = swTopComp.GetModelDoc2();
            procName = ProcList;
            allData = datas;
            util = new Cls_AssyVerifyData(swTopModel);
        }

        private void FormPlay_Load(object sender, EventArgs e) {
            foreach (DataGridViewColumn col in dgvPlayPloc.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            int mainWdt = 0;
            // Widens the procedure column by the gap between the grid width and the summed visible
            // column widths, e.g. grid 400 and columns 350 adds 50.
            mainWdt = dgvPlayPloc.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
            AmProcedure.Width = AmProcedure.Width + (dgvPlayPloc.Width - mainWdt);
            // No rows exist yet, so this only restores the component display.
            DispClear();
            swTopModel.ViewZoomtofit2();

            dgvPlayPloc.Rows.Clear();
            // Row i shows number i + 1 and starts checked.
            for (int i = 0; i < procName.Count; i++) {
                dgvPlayPloc.Rows.Add();
                func_SetProcListPL(i);
            }
        }
        private void FormPlay_Closed(object sender, FormClosedEventArgs e) {
            parentFrm.Show();
        }
       
        private void btnplay_Click(object sender, EventArgs e) {
            func_dispOff();
            // Blocks the UI thread for 1 to 5 seconds, the NUDTime range.
            WaitTime();
            Hide();
            ProgressDialog myDialog = new ProgressDialog();
            myDialog.func_SetCount(dgvPlayPloc.RowCount, 0, "");
            myDialog.Show(this, "");
            for (int i = 0; i < dgvPlayPloc.RowCount; i++) {
                // Every row starts with true, so the unbox works for rows the user has not
                // touched.
                bool check = (bool)dgvPlayPloc.Rows[i].Cells[D_IDX_DISP].Value;
                if (check) {
                    func_PlayDisp(i);
                    WaitTime();
                    // Passes the zero-based row index as the progress position.
                    myDialog.func_SetCount(dgvPlayPloc.RowCount, i, "");
                }
            }
            myDialog.Close();
            MessageBox.Show(this, Properties.Resources.MSG_014, Properties.Resources.APP_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            Show();
            DispClear(); 
        }

        private void dgvPlayPloc_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == D_IDX_DISP) {
            if (btnplay.Enabled) {
                    bool check = (bool)dgvPlayPloc.Rows[e.RowIndex].Cells[D_IDX_DISP].Value;
                }
            }
        }

        private void btnplayend_Click(object sender, EventArgs e) {
            Close();
        }

        private void func_SetProcListPL(int i) {
            string proclist = procName[i];
            DataGridViewRow dr = dgvPlayPloc.Rows[i];
            int no = i + 1;
            dr.Cells[D_IDX_NO].Value = no;
            dr.Cells[D_IDX_NAME].Value = proclist;
            dr.Cells[D_IDX_DISP].Value = true;
        }

        /// <summary>
        /// Keeps the last '/' segment and turns its last '-' into angle brackets, e.g. "a/b/Bolt-2"
        /// gives "Bolt&lt;2&gt;"; a name with no '-' or one at index 0 is returned as is.
        /// </summary>
        private string func_PathToDispName(string path) {
            string[] pathParts = path.Split('/');
            string dispname = pathParts[pathParts.Length - 1];

            int idx = dispname.LastIndexOf('-');
            if (idx > 0) {
                string suffix = dispname.Substring(idx + 1);
                dispname = dispname.Substring(0, idx);
                dispname = dispname + "<" + suffix + ">";
            }
            return dispname;
        }

        #region 表示メソッド（プレイ用）

        /// <summary>
        /// For idx 2, rows 0 to 2 turn olive, later rows white, and step 3 is displayed.
        /// </summary>
        private void func_PlayDisp(int idx) {
            //実行済み行の背景色を変更
            for (int i = 0; i < dgvPlayPloc.RowCount; i++) {
                if (i <= idx) {
                    // The colour is set only when it differs, so unchanged rows keep their style
                    // untouched.
                    if (dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor != D_BACK_EXEC) {
                        dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor = D_BACK_EXEC;
                    }
                } else {
                    if (dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor != D_BACK_NOLMAL) {
                        dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor = D_BACK_NOLMAL;
                    }
                }
            }
            // Steps are one-based, matching the row number shown in the first column.
            int pathIdx = idx + 1;
            // A fresh helper is built per step and given the shared component list before the
            // display call.
            var clsVerify = new Cls_AssyVerifyData(this.swTopModel);
            clsVerify.allCompList = allData;
            clsVerify.func_SetComponentDisp(this.swTopModel, pathIdx);
        }
        #endregion

        #region 待機用メソッド（プレイ用）

        private void WaitTime() {
            // Converts seconds to milliseconds, e.g. a value of 3 sleeps 3000 ms.
            Thread.Sleep(decimal.ToInt32(NUDTime.Value) * 1000);
        }

        private void DispClear() {
            for (int i = 0; i < dgvPlayPloc.RowCount; i++) {
                if (dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor != D_BACK_NOLMAL) {
                    dgvPlayPloc.Rows[i].DefaultCellStyle.BackColor = D_BACK_NOLMAL;
                }
            }
            func_dispON();
        }

        #endregion

        /// <summary>
        /// Components currently hidden go into the selected list, with an empty transparent list,
        /// for the helper's visibility call.
        /// </summary>
        public void func_dispON(){
            List<Component2> SelectedCmp = new List<Component2>();
            List<Component2> TransparentCmp = new List<Component2>();
            foreach (Cls_AssyVerifyData.Cls_CompData cd in allData) {
                if (cd.comp.IsHidden(false)) {
                    SelectedCmp.Add(cd.comp);
                }
            }

            var clsVerify = new Cls_AssyVerifyData(this.swTopModel);
            clsVerify.allCompList = allData;
            clsVerify.func_SetVisibleComponents(SelectedCmp, TransparentCmp);
        }

        /// <summary>
        /// Components currently visible go into the transparent list, with an empty selected list.
        /// </summary>
        public void func_dispOff() {
            List<Component2> SelectedCmp = new List<Component2>();
            List<Component2> TransparentCmp = new List<Component2>();
            foreach (Cls_AssyVerifyData.Cls_CompData cd in allData) {
                if (!cd.comp.IsHidden(false)) {
                    TransparentCmp.Add(cd.comp);
                }
            }

            var clsVerify = new Cls_AssyVerifyData(this.swTopModel);
            clsVerify.allCompList = allData;
            clsVerify.func_SetVisibleComponents(SelectedCmp, TransparentCmp);
        }

        /// <summary>
        /// Releases designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
