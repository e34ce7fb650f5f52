using System.Windows.Forms;

namespace TemplateDesign.Common
{
    /// <summary>
    /// メッセージボックス表示(テンプレート設計の各画面共通)
    /// </summary>
    public static class Cls_Message
    {
        #region メッセージ表示
        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowErrorMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 情報メッセージ表示
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowOKMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 確認メッセージ表示(OK/キャンセル)
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowOKCancelMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 確認メッセージ表示(はい/いいえ)
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowYesNoMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion
    }
}
