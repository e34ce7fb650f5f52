using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// セルの値の編集ダイアログ(選択肢があればコンボボックス、なければテキストボックス)
    /// </summary>
    public class ItemEdit : Form
    {
        private readonly Control txtValue;
        private readonly Func<string, bool> check;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title"> 列の見出し </param>
        /// <param name="value"> 現在の値 </param>
        /// <param name="choices"> 選択肢(null なら自由入力) </param>
        /// <param name="fixedChoice"> 選択肢以外を入力できないか </param>
        /// <param name="check"> 入力値のチェック </param>
        public ItemEdit( string title, string value, string[] choices, bool fixedChoice, Func<string, bool> check )
        {
            this.check = check;
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 80);

            if (choices == null)
            {
                this.txtValue = new TextBox();
            }
            else
            {
                var combo = new ComboBox { DropDownStyle = fixedChoice ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                combo.Items.AddRange(choices);
                this.txtValue = combo;
            }
            this.txtValue.Name = "txtValue";
            this.txtValue.SetBounds(12, 12, 276, 20);
            this.txtValue.Text = value;

            var btnOK = new Button { Name = "btnOK", Text = "OK" };
            btnOK.SetBounds(132, 45, 75, 23);
            btnOK.Click += this.btnOK_Click;
            var btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(213, 45, 75, 23);

            this.Controls.AddRange(new Control[] { this.txtValue, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>入力した値</summary>
        public string Value
        {
            get { return this.txtValue.Text; }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            if (this.check(this.Value))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
