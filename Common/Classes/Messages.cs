using System.Resources;

namespace BRIVIMEX.ES.SWAT.Common.Classes
{
    /// <summary>
    /// 共通メッセージ(メッセージ番号で読み込む)
    /// </summary>
    public class Messages
    {
        private static readonly ResourceManager resources = new ResourceManager("BRIVIMEX.ES.SWAT.Common.Classes.Messages", typeof(Messages).Assembly);

        /// <summary>
        /// メッセージ番号のメッセージを読み込む
        /// </summary>
        /// <param name="key">メッセージ番号(MSG_nnn)</param>
        /// <returns>メッセージ</returns>
        public static string TrsLoad(string key)
        {
            return resources.GetString(key);
        }
    }
}
