namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// コメント($COMMENT / $ｺﾒﾝﾄ)
    /// </summary>
    public class ItemComment : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        public ItemComment( bool isJapanese )
            : base(isJapanese, string.Empty, isJapanese ? "$ｺﾒﾝﾄ" : "$COMMENT")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        public ItemComment( bool isJapanese, string value )
            : base(isJapanese, value, isJapanese ? "$ｺﾒﾝﾄ" : "$COMMENT")
        {
        }
    }
}
