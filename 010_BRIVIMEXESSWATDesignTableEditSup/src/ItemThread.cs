namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 装飾ねじ山の寸法テキスト($THREAD_CALLOUT@フィーチャー / $ねじ山_寸法ﾃｷｽﾄ@…)
    /// </summary>
    public class ItemThread : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        public ItemThread( bool isJapanese, string header )
            : base(isJapanese, string.Empty, header)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        public ItemThread( bool isJapanese, string value, string header )
            : base(isJapanese, value, header)
        {
        }
    }
}
