using System.IO;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 入力パスのチェック(全機能共通)
    /// </summary>
    public class ClassCheck
    {
        /// <summary>メッセージのタイトル</summary>
        private const string CAPTION = "SWAT";
        /// <summary>フォルダーが空のとき</summary>
        private const string MSG_NO_PATH = "コピー先フォルダーを指定してください。";
        /// <summary>フォルダーに使えない文字があるとき</summary>
        private const string MSG_BAD_PATH = "コピー先フォルダーに使用できない文字が含まれています。";

        /// <summary>
        /// フォルダーパスチェック。相対パスは基準フォルダーからのパスに直す。誤りはメッセージを表示する
        /// </summary>
        /// <param name="path">チェックするフォルダー(相対パスなら絶対パスに直して返す)</param>
        /// <param name="topPath">基準フォルダー(トップアセンブリのフォルダー)</param>
        /// <returns>true:正常 false:誤りあり</returns>
        public static bool FilePathCheck(ref string path, string topPath)
        {
            if (string.IsNullOrEmpty(path))
            {
                Message.ShowWarningMessage(CAPTION, MSG_NO_PATH);
                return false;
            }
            if (!InputCheck.InputCheckText(InputCheck.CheckTextType.ディレクトリパス, path))
            {
                Message.ShowWarningMessage(CAPTION, MSG_BAD_PATH);
                return false;
            }
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(topPath, path);
            }
            return true;
        }
    }
}
