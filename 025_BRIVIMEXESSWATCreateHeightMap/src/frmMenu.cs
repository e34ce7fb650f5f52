using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib;

using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap
{
    /// <summary>
    /// ハイトマップ作成のメニュー: 色分けの段階(高さと色)を選び、面のマーキング(frmAutoDim)を開く
    /// </summary>
    public class frmMenu : Form
    {
        private Label lblColor;
        private DataGridView dgvColor;
        private DataGridViewTextBoxColumn ColHeight;
        private DataGridViewTextBoxColumn ColColor;
        private Button btnRun;
        private Button btnClose;

        public frmMenu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblColor = new Label();
            this.dgvColor = new DataGridView();
            this.ColHeight = new DataGridViewTextBoxColumn();
            this.ColColor = new DataGridViewTextBoxColumn();
            this.btnRun = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColor
            // 
            this.lblColor.Location = new Point(12, 9);
            this.lblColor.Size = new Size(276, 30);
            this.lblColor.Text = "色分けの段階: 基準点からの高さがその値以下の面に、その色を付けます。";
            // 
            // dgvColor
            // 
            this.dgvColor.AllowUserToAddRows = false;
            this.dgvColor.AllowUserToDeleteRows = false;
            this.dgvColor.AllowUserToResizeRows = false;
            this.dgvColor.Columns.AddRange(new DataGridViewColumn[] { this.ColHeight, this.ColColor });
            this.dgvColor.Location = new Point(12, 42);
            this.dgvColor.Name = "dgvColor";
            this.dgvColor.RowHeadersVisible = false;
            this.dgvColor.Size = new Size(276, 150);
            this.dgvColor.CellClick += new DataGridViewCellEventHandler(this.dgvColor_CellClick);
            // 
            // ColHeight
            // 
            this.ColHeight.HeaderText = "高さ(mm)以下";
            this.ColHeight.Name = "ColHeight";
            this.ColHeight.Width = 150;
            // 
            // ColColor
            // 
            this.ColColor.HeaderText = "色(クリックで変更)";
            this.ColColor.Name = "ColColor";
            this.ColColor.ReadOnly = true;
            this.ColColor.Width = 120;
            // 
            // btnRun
            // 
            this.btnRun.Location = new Point(112, 202);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(85, 26);
            this.btnRun.Text = "面の選択...";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(203, 202);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmMenu
            // 
            this.ClientSize = new Size(300, 240);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.dgvColor);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMenu";
            this.Text = CreateHeightMap.DLL_NAME;
            this.TopMost = true;
            this.Load += new EventHandler(this.frmMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColor)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmMenu_Load(object sender, EventArgs e)
        {
            //現在の色分けの段階を表示(高さは mm)
            foreach (KeyValuePair<double, BraranexConfig.sctColorInfo> step in BraranexConfig.ColorSteps)
            {
                int row = dgvColor.Rows.Add(BraranexLib.Utility.ConvertMeter(step.Key).ToString());
                SetCellColor(dgvColor.Rows[row].Cells[ColColor.Index], Color.FromArgb(
                    (int)(step.Value.RedPure * 255), (int)(step.Value.GreenPure * 255), (int)(step.Value.BluePure * 255)));
            }
        }

        private void dgvColor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != ColColor.Index)
            {
                return;
            }

            //色の設定ダイアログで色を選ぶ
            DataGridViewCell cell = dgvColor.Rows[e.RowIndex].Cells[e.ColumnIndex];
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = cell.Style.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SetCellColor(cell, dlg.Color);
                }
            }
        }

        private static void SetCellColor(DataGridViewCell cell, Color color)
        {
            cell.Style.BackColor = color;
            cell.Style.SelectionBackColor = color;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            //色分けの段階を読み、高さの順に並べて設定する
            List<KeyValuePair<double, BraranexConfig.sctColorInfo>> lstSteps = new List<KeyValuePair<double, BraranexConfig.sctColorInfo>>();
            foreach (DataGridViewRow dgvRow in dgvColor.Rows)
            {
                double dblHeight;
                if (!double.TryParse(Convert.ToString(dgvRow.Cells[ColHeight.Index].Value), out dblHeight))
                {
                    Message.ShowWarningMessage(CreateHeightMap.DLL_NAME, Properties.Resources.MSG_005);
                    return;
                }

                Color color = dgvRow.Cells[ColColor.Index].Style.BackColor;
                lstSteps.Add(new KeyValuePair<double, BraranexConfig.sctColorInfo>(dblHeight / 1000, new BraranexConfig.sctColorInfo
                {
                    RedPure = color.R / 255.0,
                    GreenPure = color.G / 255.0,
                    BluePure = color.B / 255.0,
                }));
            }
            lstSteps.Sort((a, b) => a.Key.CompareTo(b.Key));
            BraranexConfig.ColorSteps = lstSteps;

            //面のマーキングを開き、閉じたらメニューに戻る
            frmAutoDim frm = new frmAutoDim();
            frm.FormClosed += (s, ev) => Show();
            Hide();
            frm.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
