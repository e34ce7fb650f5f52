namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 選択ダイアログの一覧の項目(表示名とグリッドの行・列位置)
    /// </summary>
    public class ListItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text"> 表示名 </param>
        /// <param name="index"> 行・列位置 </param>
        public ListItem( string text, int index )
        {
            this.Text = text;
            this.Index = index;
        }

        /// <summary>表示名</summary>
        public string Text { get; private set; }

        /// <summary>行・列位置</summary>
        public int Index { get; private set; }

        /// <summary>一覧に表示名を出す</summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
}
