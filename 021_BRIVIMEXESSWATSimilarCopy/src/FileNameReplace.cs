using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// 一つのファイル名(拡張子なし)を変えるダイアログ。OK のあと NewName を読む。
    /// </summary>
    public class FileNameReplace : System.Windows.Forms.Form
    {
        private Label label1;
        private TextBox txtNewName;
        private Button btnOK;
        private Button btnCancel;

        public FileNameReplace()
        {
            InitializeComponent();
        }

        /// <summary>新しいファイル名(拡張子なし)</summary>
        public string NewName
        {
            get { return txtNewName.Text; }
            set { txtNewName.Text = value; }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Text = "新しいファイル名", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            this.txtNewName = new TextBox { Name = "txtNewName", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 19), MaxLength = 100 };
            this.btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(204, 44), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.OK };
            this.btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new System.Drawing.Point(285, 44), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { label1, txtNewName, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 79);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "ファイル名変更";
            this.TopMost = true;
        }
    }
}
