using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// ユーザー定義プロパティ($PRP@プロパティ名)
    /// </summary>
    public class ItemPrp : AbstractItem
    {
        /// <summary>プロパティの種類(swCustomInfoType_e)</summary>
        private int prpType;

        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="prpType"> プロパティの種類 </param>
        public ItemPrp( bool isJapanese, string header, int prpType )
            : this(isJapanese, string.Empty, header, prpType)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="prpType"> プロパティの種類 </param>
        public ItemPrp( bool isJapanese, string value, string header, int prpType )
            : base(isJapanese, value, header)
        {
            this.prpType = prpType;
        }

        /// <summary>
        /// コンフィグのプロパティの種類を取得します。
        /// </summary>
        /// <param name="swModel"> モデル情報 </param>
        /// <param name="configName"> コンフィグ名 </param>
        /// <param name="header"> 列の見出し($PRP@プロパティ名) </param>
        /// <returns> swCustomInfoType_e(モデルにないコンフィグやプロパティは swCustomInfoUnknown) </returns>
        public static int GetPrpType( ModelDoc2 swModel, string configName, string header )
        {
            var config = (Configuration)swModel.GetConfigurationByName(configName);
            if (config == null)
            {
                return (int)swCustomInfoType_e.swCustomInfoUnknown;
            }
            return config.CustomPropertyManager.GetType2(header.Substring(header.IndexOf("@") + 1));
        }

        /// <summary>Yes/No の選択肢</summary>
        protected override string[] GetChoices()
        {
            return (this.prpType == (int)swCustomInfoType_e.swCustomInfoYesOrNo) ? new string[] { "Yes", "No" } : null;
        }

        protected override bool IsFixedChoice
        {
            get { return true; }
        }

        /// <summary>数値のプロパティは数値(空は可)</summary>
        protected override bool Check( string value )
        {
            double d;
            if ((this.prpType != (int)swCustomInfoType_e.swCustomInfoNumber && this.prpType != (int)swCustomInfoType_e.swCustomInfoDouble)
                || value.Length == 0 || double.TryParse(value, out d))
            {
                return true;
            }
            CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_003);
            return false;
        }
    }
}
