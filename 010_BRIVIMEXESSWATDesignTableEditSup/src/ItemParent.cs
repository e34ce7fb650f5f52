using System.Collections.Generic;
using System.Linq;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 親コンフィグ($PARENT / $親)。モデルにあるコンフィグの親は変えられない
    /// </summary>
    public class ItemParent : AbstractItem
    {
        /// <summary>この行のコンフィグ名</summary>
        private string configName;
        /// <summary>モデル情報のコンフィグ名リスト</summary>
        private List<string> modelConfigNames;
        /// <summary>デザインテーブルのコンフィグ名リスト</summary>
        private List<string> designConfigNames = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="configName"> この行のコンフィグ名 </param>
        /// <param name="modelConfigNames"> モデル情報のコンフィグ名リスト </param>
        public ItemParent( bool isJapanese, string configName, List<string> modelConfigNames )
            : base(isJapanese, string.Empty, isJapanese ? "$親" : "$PARENT")
        {
            this.configName = configName;
            this.modelConfigNames = modelConfigNames;
            this.IsEditable = !modelConfigNames.Contains(configName);
        }

        /// <summary>デザインテーブルのコンフィグ名リスト(選択肢に加える)</summary>
        public List<string> DesignConfigNames
        {
            set { this.designConfigNames = value; }
        }

        /// <summary>空(親なし)、モデルとデザインテーブルのコンフィグ(自分を除く)</summary>
        protected override string[] GetChoices()
        {
            var choices = new List<string> { string.Empty };
            foreach (string name in this.modelConfigNames.Concat(this.designConfigNames))
            {
                if (!name.Equals(this.configName) && !choices.Contains(name))
                {
                    choices.Add(name);
                }
            }
            return choices.ToArray();
        }

        protected override bool IsFixedChoice
        {
            get { return true; }
        }
    }
}
