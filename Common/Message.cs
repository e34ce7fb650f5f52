using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// メッセージボックス表示(全機能共通)
    /// </summary>
    public class Message
    {
        #region 共通メッセージ
        /// <summary>アクティブ文書が部品でないとき</summary>
        public const string NOT_PART_DOCUMENT = "部品ドキュメントを開いてから実行してください。";

        /// <summary>アクティブ文書が図面でないとき</summary>
        public const string NOT_DRAW_DOCUMENT = "図面ドキュメントを開いてから実行してください。";

        /// <summary>処理が終わったとき</summary>
        public const string END_PROCESS = "処理が終了しました。";
        #endregion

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
        /// 警告メッセージ表示
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowWarningMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 警告メッセージ表示(親ウィンドウ指定)
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowWarningMessageOwnerSpecified(IWin32Window owner, string caption, string text)
        {
            return MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// 確認メッセージ表示(はい/いいえ)
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowYesNoMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 確認メッセージ表示(はい/いいえ/キャンセル)
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">メッセージ</param>
        public static DialogResult ShowYesNoCancelMessage(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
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
        #endregion
    }
}
