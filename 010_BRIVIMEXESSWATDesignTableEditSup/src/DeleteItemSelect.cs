using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// フィーチャ等の削除ダイアログ
    /// </summary>
    public class DeleteItemSelect : ListSelect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items"> 選択肢 </param>
        public DeleteItemSelect( List<ListItem> items )
            : base("フィーチャ等削除", items, null)
        {
        }

        /// <summary>選択したフィーチャ等の列位置</summary>
        public int ItemIndex
        {
            get { return this.SelectedItem.Index; }
        }
    }
}
