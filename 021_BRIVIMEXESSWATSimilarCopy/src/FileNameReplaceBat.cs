using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// コピーリストの新しいファイル名を表でまとめて変えるダイアログ。OK でコピーリストの表に書き戻す
    /// (同じドキュメントの行すべて)。
    /// </summary>
    public class FileNameReplaceBat : System.Windows.Forms.Form
    {
        /// <summary>コピーリストの表</summary>
        private DataGridView grdCopyList;

        private DataGridView dgvName;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="owner">コピーリスト</param>
        /// <param name="grid">コピーリストの表</param>
        public FileNameReplaceBat(SimilarCopyList owner, DataGridView grid)
        {
            grdCopyList = grid;
            InitializeComponent();

            //--表示中で変更できる行(ドキュメントごとに1行)
            for (int i = 0; i < grdCopyList.RowCount; i++)
            {
                DataGridViewRow row = grdCopyList.Rows[i];
                if (!row.Visible || row.Cells[0].ReadOnly)
                    continue;
                bool exist = false;
                foreach (DataGridViewRow nameRow in dgvName.Rows)
                {
                    if ((string)nameRow.Tag == (string)row.Cells[11].Value)
                        exist = true;
                }
                if (!exist)
                {
                    int n = dgvName.Rows.Add(row.Cells[3].Value, row.Cells[3].Value);
                    dgvName.Rows[n].Tag = row.Cells[11].Value;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvName.EndEdit();
            foreach (DataGridViewRow nameRow in dgvName.Rows)
            {
                string newName = (string)nameRow.Cells[1].Value ?? "";
                if (String.Compare((string)nameRow.Cells[0].Value, newName, true) == 0)
                    continue;
                //--同じドキュメントの行すべてに反映(接頭語・接尾語はなしとする)
                for (int i = 0; i < grdCopyList.RowCount; i++)
                {
                    DataGridViewRow row = grdCopyList.Rows[i];
                    if ((string)row.Cells[11].Value != (string)nameRow.Tag)
                        continue;
                    row.Cells[3].Value = newName;
                    row.Cells[14].Value = "OFF";
                    row.Cells[15].Value = "OFF";
                    row.Cells[3].Style = new DataGridViewCellStyle();
                    if (String.Compare(newName, (string)row.Cells[10].Value, true) != 0)
                        row.Cells[3].Style.ForeColor = Color.LightGreen;
                }
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dgvName = new DataGridView { Name = "dgvName", Location = new Point(12, 12), Size = new Size(460, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.dgvName.Columns.Add("colName", Properties.Resources.DGV_001);
            this.dgvName.Columns.Add("colNewName", Properties.Resources.DGV_002);
            this.dgvName.Columns[0].ReadOnly = true;
            this.dgvName.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(316, 322), Size = new Size(75, 23) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(397, 322), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.AddRange(new Control[] { dgvName, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(484, 357);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ファイル名一括変更";
            this.TopMost = true;
        }
    }
}
