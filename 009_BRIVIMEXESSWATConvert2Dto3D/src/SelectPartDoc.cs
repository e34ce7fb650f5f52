using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// 2D→3Dコンバート[変換先部品の選択]クラス
    /// 新規部品か、登録済みの部品ファイルかを選ぶ
    /// </summary>
    public class SelectPartDoc : Form
    {
        /// <summary>変換先部品の区分</summary>
        public enum PartKbn
        {
            /// <summary>新規部品</summary>
            New,
            /// <summary>登録済みの部品</summary>
            Registered,
        }

        private PartKbn partKbn = PartKbn.New;
        private string openFileName = string.Empty;
        private Button btnNew;
        private Button btnOpen;
        private Button btnCancel;

        #region プロパティ
        /// <summary>選ばれた部品の区分</summary>
        public PartKbn PartDocKbn
        {
            get { return this.partKbn; }
        }

        /// <summary>登録済みの部品のファイル名</summary>
        public string OpenFileName
        {
            get { return this.openFileName; }
        }
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public SelectPartDoc()
        {
            this.Text = Convert2Dto3D.APP_NAME;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new Size(300, 110);

            Label label1 = new Label();
            label1.Text = "変換先の部品を選択してください。";
            label1.Location = new Point(12, 12);
            label1.Size = new Size(276, 20);

            this.btnNew = new Button();
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新規部品";
            this.btnNew.Location = new Point(12, 44);
            this.btnNew.Size = new Size(88, 28);
            this.btnNew.Click += new EventHandler(btnNew_Click);

            this.btnOpen = new Button();
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "既存の部品...";
            this.btnOpen.Location = new Point(106, 44);
            this.btnOpen.Size = new Size(88, 28);
            this.btnOpen.Click += new EventHandler(btnOpen_Click);

            this.btnCancel = new Button();
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Location = new Point(200, 44);
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { label1, this.btnNew, this.btnOpen, this.btnCancel });
        }

        #region イベント
        /// <summary>
        /// 新規部品
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.partKbn = PartKbn.New;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 登録済みの部品:ファイルを選ぶ
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "部品 (*.sldprt)|*.sldprt";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                this.openFileName = dlg.FileName;
            }
            this.partKbn = PartKbn.Registered;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
