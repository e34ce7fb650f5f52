namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 抑制状態($STATE@フィーチャー / $状態@フィーチャー。S:抑制 U:抑制解除)
    /// </summary>
    public class ItemState : AbstractItem
    {
        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        public ItemState( bool isJapanese, string header )
            : base(isJapanese, string.Empty, header)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        public ItemState( bool isJapanese, string value, string header )
            : base(isJapanese, value, header)
        {
        }

        /// <summary>S(抑制)か U(抑制解除)</summary>
        protected override string[] GetChoices()
        {
            return new string[] { "U", "S" };
        }

        protected override bool IsFixedChoice
        {
            get { return true; }
        }
    }
}
