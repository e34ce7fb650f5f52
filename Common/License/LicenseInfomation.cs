using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// ライセンス期限切れのお知らせ画面
    /// 「今後表示しない」の設定は HKCU\Software\BRIVIMEX\SWAT\License の ShowInformation に保存する
    /// </summary>
    public class LicenseInfomation : Form
    {
        /// <summary>お知らせの表示設定</summary>
        public enum DispalySetting
        {
            Hide = 0,
            Show = 1
        }

        private const string REG_KEY = @"Software\BRIVIMEX\SWAT\License";
        private const string REG_NAME_SHOW_INFO = "ShowInformation";

        private CheckBox chkHide;

        public LicenseInfomation()
        {
            Text = "ライセンス";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 110);
            Label label = new Label { Left = 12, Top = 12, Width = 336, Height = 40, Text = "ライセンスの有効期限が過ぎています。ライセンスを更新してください。" };
            chkHide = new CheckBox { Name = "chkHide", Text = "今後表示しない", Left = 12, Top = 72, Width = 200 };
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 273, Top = 72, Width = 75 };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { label, chkHide, btnOK });
        }

        /// <summary>お知らせを表示するか(未設定なら表示する)</summary>
        public bool ShowInformation
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_KEY))
                {
                    return key == null || (int)key.GetValue(REG_NAME_SHOW_INFO, (int)DispalySetting.Show) != (int)DispalySetting.Hide;
                }
            }
        }

        /// <summary>「今後表示しない」を選べるか</summary>
        public bool IsShowSelectable
        {
            set { chkHide.Visible = value; }
        }

        /// <summary>お知らせの表示設定を保存する</summary>
        public void SetShowInformation2Registry(DispalySetting setting)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_KEY))
            {
                key.SetValue(REG_NAME_SHOW_INFO, (int)setting, RegistryValueKind.DWord);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkHide.Visible && chkHide.Checked)
            {
                SetShowInformation2Registry(DispalySetting.Hide);
            }
            Close();
        }
    }
}
