namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 部品番号($PARTNUMBER / $部品番号。$D:文書名 $C:コンフィグ名 $P:親の名前 ほか:その名前)
    /// </summary>
    public class ItemPartNumber : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        public ItemPartNumber( bool isJapanese )
            : base(isJapanese, string.Empty, isJapanese ? "$部品番号" : "$PARTNUMBER")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        public ItemPartNumber( bool isJapanese, string value )
            : base(isJapanese, value, isJapanese ? "$部品番号" : "$PARTNUMBER")
        {
        }

        protected override string[] GetChoices()
        {
            return new string[] { "$D", "$C", "$P" };
        }
    }
}
