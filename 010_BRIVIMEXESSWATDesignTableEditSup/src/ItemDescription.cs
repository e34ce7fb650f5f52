namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 説明($DESCRIPTION / $ﾕｰｻﾞｰ_注記)
    /// </summary>
    public class ItemDescription : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        public ItemDescription( bool isJapanese )
            : base(isJapanese, string.Empty, isJapanese ? "$ﾕｰｻﾞｰ_注記" : "$DESCRIPTION")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        public ItemDescription( bool isJapanese, string value )
            : base(isJapanese, value, isJapanese ? "$ﾕｰｻﾞｰ_注記" : "$DESCRIPTION")
        {
        }
    }
}
