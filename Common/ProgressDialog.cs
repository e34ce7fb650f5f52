using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 進捗ダイアログ(件数と表示文字列)
    /// </summary>
    public class ProgressDialog : Form
    {
        private ProgressBar progressBar;
        private Label lblText;

        public ProgressDialog()
        {
            Text = "処理中...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 70);
            lblText = new Label { Name = "lblText", Left = 12, Top = 10, Width = 296, Height = 18 };
            progressBar = new ProgressBar { Name = "progressBar", Left = 12, Top = 34, Width = 296, Height = 22 };
            Controls.Add(lblText);
            Controls.Add(progressBar);
        }

        /// <summary>
        /// 全件数と処理済み件数、表示文字列を設定して表示し直す
        /// </summary>
        /// <param name="total">全件数</param>
        /// <param name="count">処理済み件数</param>
        /// <param name="text">表示文字列</param>
        public void func_SetCount(int total, int count, string text)
        {
            progressBar.Maximum = total;
            progressBar.Value = System.Math.Min(count, total);
            lblText.Text = text;
            Refresh();
        }

        /// <summary>
        /// 表示文字列を設定してオーナーの前に表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="text">表示文字列</param>
        public void Show(IWin32Window owner, string text)
        {
            lblText.Text = text;
            base.Show(owner);
            Refresh();
        }
    }
}
