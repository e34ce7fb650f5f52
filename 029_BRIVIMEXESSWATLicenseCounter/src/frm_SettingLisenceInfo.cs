using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    /// <summary>
    /// ライセンス情報設定画面
    /// ライセンス1～6の表示名・フィーチャー名・区切り文字を FNLManager.ini [SettingLicenseInfo] に保存する
    /// </summary>
    public class frm_SettingLisenceInfo : Form
    {
        #region IniFile
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        #endregion

        private const string SECTION = "SettingLicenseInfo";
        private static readonly string[] KEYS = { "LicenseName_", "FeatureName_", "SeparateChar_" };

        private string iniPath;
        // ライセンスごとの入力欄(表示名・フィーチャー名・区切り文字)
        private TextBox[,] txtInfo = new TextBox[6, 3];

        public frm_SettingLisenceInfo()
        {
            AppFolder appFolder = new AppFolder();
            this.iniPath = appFolder.CreateCommandFolder(AppFolder.SWATCommand.LicenseCounterforFNL) + @"\FNLManager.ini";

            this.Text = "ライセンス情報設定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(460, 250);

            string[] titles = { "ライセンス名", "フィーチャー名", "区切り文字" };
            int[] lefts = { 40, 200, 360 };
            int[] widths = { 150, 150, 60 };
            for (int j = 0; j < 3; j++)
            {
                this.Controls.Add(new Label { Text = titles[j], Left = lefts[j], Top = 12, Width = widths[j] });
            }
            StringBuilder sb = new StringBuilder(256);
            for (int i = 0; i < 6; i++)
            {
                this.Controls.Add(new Label { Text = (i + 1).ToString(), Left = 12, Top = 42 + i * 28, Width = 24 });
                for (int j = 0; j < 3; j++)
                {
                    // 保存済みの値を表示する
                    GetPrivateProfileString(SECTION, KEYS[j] + (i + 1), "", sb, (uint)sb.Capacity, this.iniPath);
                    this.txtInfo[i, j] = new TextBox { Name = "txt" + KEYS[j] + (i + 1), Text = sb.ToString(), Left = lefts[j], Top = 40 + i * 28, Width = widths[j] };
                    this.Controls.Add(this.txtInfo[i, j]);
                }
                // 区切り文字は1文字
                this.txtInfo[i, 2].MaxLength = 1;
            }

            Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 292, Top = 212, Width = 75 };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Left = 373, Top = 212, Width = 75, DialogResult = DialogResult.Cancel };
            btnOK.Click += this.btnOK_Click;
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// OKボタン: 入力したライセンス情報を保存して閉じる
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    WritePrivateProfileString(SECTION, KEYS[j] + (i + 1), this.txtInfo[i, j].Text, this.iniPath);
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
