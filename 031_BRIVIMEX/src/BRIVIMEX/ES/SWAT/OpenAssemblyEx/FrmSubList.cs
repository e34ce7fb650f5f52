using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    /// <summary>
    /// 下位アセンブリの参照ファイル一覧(指定の深さまで)
    /// </summary>
    public class FrmSubList : Form
    {
        SldWorks swApp;
        string AsmPath;
        clsListCtrl ctl;

        private DataGridView dgvList;
        private Button btnClose;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        /// <param name="asmPath">下位アセンブリのパス</param>
        /// <param name="maxDepth">表示する深さ(0:直下のみ)</param>
        public FrmSubList(SldWorks _swApp, string asmPath, int maxDepth)
        {
            InitializeComponent();
            swApp = _swApp;
            AsmPath = asmPath;
            ctl = new clsListCtrl(swApp, asmPath, dgvList, maxDepth, this);
        }

        private void FrmSubList_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.APP_NAME + " (" + AsmPath + ")";
            ctl.AddInnerAsmRefFiles(swApp, AsmPath, 0);
            ctl.UpdateInfoColumn();
            dgvList.ClearSelection();
        }

        private void InitializeComponent()
        {
            this.dgvList = new DataGridView();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            //
            // dgvList(列は clsListCtrl の CLM_* の順)
            //
            string[] headers = { "ファイル名", "", "", "", "フォルダー", "情報", "", "" };
            foreach (string header in headers)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = header;
                col.Visible = (header.Length > 0);
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvList.Columns.Add(col);
            }
            this.dgvList.Columns[0].Width = 220;
            this.dgvList.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvList.Location = new System.Drawing.Point(12, 12);
            this.dgvList.Size = new System.Drawing.Size(676, 380);
            this.dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Name = "dgvList";
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(588, 400);
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Text = "閉じる";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            //
            // FrmSubList
            //
            this.ClientSize = new System.Drawing.Size(700, 436);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmSubList";
            this.Load += new EventHandler(this.FrmSubList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
