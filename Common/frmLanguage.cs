using System;
using System.Globalization;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 表示言語の選択画面(全機能共通)
    /// 選んだ言語は設定ファイルに保存し、次回起動時に適用する
    /// </summary>
    public class frmLanguage : Form
    {
        /// <summary>選べる言語(表示名とカルチャ名)</summary>
        private static readonly string[,] LANGUAGES = { { "日本語", "ja-JP" }, { "English", "en-US" } };

        private ComboBox cmbLanguage;
        private Button btnOK;
        private Button btnCancel;

        public frmLanguage()
        {
            Text = "表示言語の設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 110);

            Label label = new Label { Text = "変更は次回起動時に反映されます。", Left = 12, Top = 44, Width = 276 };
            cmbLanguage = new ComboBox { Name = "cmbLanguage", DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 276 };
            btnOK = new Button { Name = "btnOK", Text = "OK", Left = 132, Top = 72, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Left = 213, Top = 72, Width = 75, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { cmbLanguage, label, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // 現在の表示言語を選んでおく
            for (int i = 0; i < LANGUAGES.GetLength(0); i++)
            {
                cmbLanguage.Items.Add(LANGUAGES[i, 0]);
                if (CultureInfo.CurrentUICulture.Name == LANGUAGES[i, 1])
                {
                    cmbLanguage.SelectedIndex = i;
                }
            }
            if (cmbLanguage.SelectedIndex < 0)
            {
                cmbLanguage.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// OKボタン: 選んだ言語を保存して閉じる
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CultureSet.WriteIniCulture(LANGUAGES[cmbLanguage.SelectedIndex, 1]);
            DialogResult = DialogResult.OK;
        }
    }
}
