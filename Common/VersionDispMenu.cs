using System.Reflection;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// バージョン情報画面(全機能共通): 呼び出した製品のバージョンとライセンスの期間を表示する
    /// </summary>
    public class VersionDispMenu : Form
    {
        /// <param name="licensedFrom">ライセンス開始日</param>
        /// <param name="licensedTo">ライセンス終了日</param>
        public VersionDispMenu(string licensedFrom, string licensedTo)
        {
            Assembly exe = Assembly.GetCallingAssembly();
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 120);

            Label lblVersion = new Label { Name = "lblVersion", Left = 12, Top = 12, Width = 296, Text = "バージョン: " + exe.GetName().Version };
            Label lblLicense = new Label { Name = "lblLicense", Left = 12, Top = 44, Width = 296, Text = "ライセンス期間: " + licensedFrom + " ～ " + licensedTo };
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 233, Top = 84, Width = 75, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { lblVersion, lblLicense, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }
    }
}
