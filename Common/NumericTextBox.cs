using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 数値入力用テキストボックス(全機能共通)
    /// 数字と小数点、InputMinus が true のときは先頭のマイナスだけを受け付ける
    /// </summary>
    public class NumericTextBox : TextBox
    {
        /// <summary>テキスト変更イベント</summary>
        public delegate void TextChangedHandler(object sender, EventArgs e);

        /// <summary>テキストが変わったとき</summary>
        public new event TextChangedHandler TextChanged;

        /// <summary>マイナスの入力を許すか</summary>
        public bool InputMinus { get; set; }

        #region イベント
        /// <summary>
        /// キー入力:数値にならない文字を捨てる
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (char.IsControl(c) || char.IsDigit(c))
            {
            }
            else if (c == '.')
            {
                // 小数点はひとつだけ
                e.Handled = this.Text.Remove(this.SelectionStart, this.SelectionLength).Contains(".");
            }
            else if (c == '-')
            {
                // マイナスは先頭にひとつだけ
                e.Handled = !this.InputMinus || this.SelectionStart != 0
                    || this.Text.Remove(this.SelectionStart, this.SelectionLength).Contains("-");
            }
            else
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// テキスト変更を通知する
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }
        #endregion
    }
}
