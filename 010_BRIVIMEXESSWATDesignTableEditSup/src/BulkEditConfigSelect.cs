using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// コンフィグ単位の一括編集ダイアログ
    /// </summary>
    public class BulkEditConfigSelect : ListSelect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items"> 選択肢 </param>
        public BulkEditConfigSelect( List<ListItem> items )
            : base("一括編集(コンフィグ)", items, null)
        {
        }

        /// <summary>選択したコンフィグの行位置</summary>
        public int ConfigIndex
        {
            get { return this.SelectedItem.Index; }
        }
    }
}
