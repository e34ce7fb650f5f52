using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// フィーチャ等単位の一括編集ダイアログ
    /// </summary>
    public class BulkEditItemSelect : ListSelect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items"> 選択肢 </param>
        public BulkEditItemSelect( List<ListItem> items )
            : base("一括編集(フィーチャ等)", items, "全コンフィグに同じ値を設定する")
        {
        }

        /// <summary>選択したフィーチャ等の列位置</summary>
        public int ItemIndex
        {
            get { return this.SelectedItem.Index; }
        }

        /// <summary>最初の値を全コンフィグに反映するか</summary>
        public bool SetAllConfig
        {
            get { return this.chkOption.Checked; }
        }
    }
}
