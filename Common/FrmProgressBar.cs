using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 進捗ダイアログ(全機能共通)
    /// </summary>
    public class FrmProgressBar : Form
    {
        private ProgressBar progressBar;

        public FrmProgressBar()
        {
            Text = "処理中...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 50);
            progressBar = new ProgressBar { Name = "progressBar", Left = 12, Top = 14, Width = 296, Height = 22, Maximum = 100, Step = 20 };
            Controls.Add(progressBar);
        }

        /// <summary>
        /// 進捗を1段階進めて表示し直す
        /// </summary>
        public void ProgressBarValueUp()
        {
            progressBar.PerformStep();
            Refresh();
        }
    }
}
