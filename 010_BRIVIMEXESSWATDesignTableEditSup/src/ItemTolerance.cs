namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 公差($TOLERANCE@寸法 / $公差@寸法)
    /// </summary>
    public class ItemTolerance : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        public ItemTolerance( bool isJapanese, string header )
            : base(isJapanese, string.Empty, header)
        {
        }
    }
}
