using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// ファイル名で選択・解除・置換するダイアログ。ボタンごとに Selected、閉じるときに Finished を起こす。
    /// </summary>
    public class SelectReplace : System.Windows.Forms.Form
    {
        /// <summary>選択・解除・置換の要求</summary>
        public event SelectEventHandler Selected;
        /// <summary>ダイアログを閉じたとき</summary>
        public event FinishEventHandler Finished;

        private Label label1;
        private TextBox txtSerchText;
        private Label label2;
        private TextBox txtNewName;
        private RadioButton rdoSelect;
        private RadioButton rdoRelease;
        private RadioButton rdoReplace;
        private CheckBox chkDistinction;
        private CheckBox chkAgree;
        private Button btnNext;
        private Button btnAll;
        private Button btnClose;

        public SelectReplace()
        {
            InitializeComponent();
        }

        /// <summary>1:一件ずつ 2:すべて</summary>
        public int RunMode { get; private set; }

        /// <summary>検索する文字列</summary>
        public string SerchText
        {
            get { return txtSerchText.Text; }
        }

        /// <summary>1:選択 2:解除 3:置換</summary>
        public int SelectMode
        {
            get { return rdoSelect.Checked ? 1 : (rdoRelease.Checked ? 2 : 3); }
        }

        /// <summary>true:大文字と小文字を区別しない</summary>
        public bool Distinction
        {
            get { return chkDistinction.Checked; }
        }

        /// <summary>true:完全一致 false:部分一致</summary>
        public bool Agree
        {
            get { return chkAgree.Checked; }
        }

        /// <summary>置換後の文字列</summary>
        public string NewName
        {
            get { return txtNewName.Text; }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            RunSelect(1);
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            RunSelect(2);
        }

        private void RunSelect(int mode)
        {
            //--検索文字列チェック
            if (txtSerchText.Text.Length == 0)
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_003);
                txtSerchText.Focus();
                return;
            }
            RunMode = mode;
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }

        private void rdoReplace_CheckedChanged(object sender, EventArgs e)
        {
            txtNewName.Enabled = rdoReplace.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SelectReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Finished != null)
                Finished(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Text = "検索する文字列", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            this.txtSerchText = new TextBox { Name = "txtSerchText", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 19) };
            this.label2 = new Label { Text = "置換後の文字列", Location = new System.Drawing.Point(12, 43), AutoSize = true };
            this.txtNewName = new TextBox { Name = "txtNewName", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 19), Enabled = false };
            this.rdoSelect = new RadioButton { Name = "rdoSelect", Text = "選択", Location = new System.Drawing.Point(14, 70), Size = new System.Drawing.Size(64, 18), Checked = true };
            this.rdoRelease = new RadioButton { Name = "rdoRelease", Text = "解除", Location = new System.Drawing.Point(84, 70), Size = new System.Drawing.Size(64, 18) };
            this.rdoReplace = new RadioButton { Name = "rdoReplace", Text = "置換", Location = new System.Drawing.Point(154, 70), Size = new System.Drawing.Size(64, 18) };
            this.chkDistinction = new CheckBox { Name = "chkDistinction", Text = "大文字と小文字を区別しない", Location = new System.Drawing.Point(14, 96), Size = new System.Drawing.Size(300, 18) };
            this.chkAgree = new CheckBox { Name = "chkAgree", Text = "ファイル名全体が一致するものだけ", Location = new System.Drawing.Point(14, 118), Size = new System.Drawing.Size(300, 18) };
            this.btnNext = new Button { Name = "btnNext", Text = "次へ", Location = new System.Drawing.Point(123, 148), Size = new System.Drawing.Size(75, 23) };
            this.btnAll = new Button { Name = "btnAll", Text = "すべて", Location = new System.Drawing.Point(204, 148), Size = new System.Drawing.Size(75, 23) };
            this.btnClose = new Button { Name = "btnClose", Text = "閉じる", Location = new System.Drawing.Point(285, 148), Size = new System.Drawing.Size(75, 23) };
            this.rdoReplace.CheckedChanged += new EventHandler(this.rdoReplace_CheckedChanged);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.FormClosed += new FormClosedEventHandler(this.SelectReplace_FormClosed);
            this.Controls.AddRange(new Control[] { label1, txtSerchText, label2, txtNewName, rdoSelect, rdoRelease, rdoReplace, chkDistinction, chkAgree, btnNext, btnAll, btnClose });
            this.ClientSize = new System.Drawing.Size(374, 183);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "選択／置換";
            this.TopMost = true;
        }
    }
}
