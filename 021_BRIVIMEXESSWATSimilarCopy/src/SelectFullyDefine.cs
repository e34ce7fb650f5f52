using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// スケッチ参照を削除する前の確認。OK:完全定義でないスケッチを知らせる No:知らせない Cancel:コピーをやめる
    /// </summary>
    public class SelectFullyDefine : System.Windows.Forms.Form
    {
        private Label label1;
        private Button btnYes;
        private Button btnNo;
        private Button btnCancel;

        public SelectFullyDefine()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Text = "コピーしたドキュメントのスケッチから外部参照の拘束を削除します。" + Environment.NewLine + "削除したあと完全定義でないスケッチを表示しますか？", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(400, 36) };
            this.btnYes = new Button { Name = "btnYes", Text = "はい", Location = new System.Drawing.Point(175, 58), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.OK };
            this.btnNo = new Button { Name = "btnNo", Text = "いいえ", Location = new System.Drawing.Point(256, 58), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.No };
            this.btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new System.Drawing.Point(337, 58), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { label1, btnYes, btnNo, btnCancel });
            this.AcceptButton = btnYes;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 93);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "スケッチ参照の削除";
            this.TopMost = true;
        }
    }
}
