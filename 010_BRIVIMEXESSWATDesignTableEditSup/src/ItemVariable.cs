namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// グローバル変数($VALUE@変数@フォルダー / $値@…)
    /// </summary>
    public class ItemVariable : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        public ItemVariable( bool isJapanese, string header )
            : base(isJapanese, string.Empty, header)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        public ItemVariable( bool isJapanese, string value, string header )
            : base(isJapanese, value, header)
        {
        }
    }
}
