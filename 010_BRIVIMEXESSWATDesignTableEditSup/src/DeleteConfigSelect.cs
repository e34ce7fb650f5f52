using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// コンフィグの削除ダイアログ
    /// </summary>
    public class DeleteConfigSelect : ListSelect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items"> 選択肢 </param>
        public DeleteConfigSelect( List<ListItem> items )
            : base("コンフィグ削除", items, "派生コンフィグも削除する")
        {
        }

        /// <summary>選択したコンフィグの行位置</summary>
        public int ConfigIndex
        {
            get { return this.SelectedItem.Index; }
        }

        /// <summary>選択したコンフィグ名</summary>
        public string ConfigName
        {
            get { return this.SelectedItem.Text; }
        }

        /// <summary>派生コンフィグも削除するか</summary>
        public bool DeleteReferenceConfig
        {
            get { return this.chkOption.Checked; }
        }
    }
}
