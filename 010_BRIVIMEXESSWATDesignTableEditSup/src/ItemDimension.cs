using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 寸法(寸法名@フィーチャー名)。値は文書の単位
    /// </summary>
    public class ItemDimension : AbstractItem
    {
        /// <summary>長さの単位の表示(swLengthUnit_e の順)</summary>
        private static readonly string[] LENGTH_UNITS = { "mm", "cm", "m", "in", "ft", "ft-in", "Å", "nm", "μm", "mil", "μin" };

        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="dimType"> 寸法の種類(0:長さ 1:角度) </param>
        /// <param name="unitType"> 現在の単位 </param>
        /// <param name="linearUnitType"> 長さ単位 </param>
        public ItemDimension( bool isJapanese, string header, int dimType, int unitType, int linearUnitType )
            : this(isJapanese, string.Empty, header, dimType, unitType, linearUnitType)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="dimType"> 寸法の種類(0:長さ 1:角度) </param>
        /// <param name="unitType"> 現在の単位 </param>
        /// <param name="linearUnitType"> 長さ単位 </param>
        public ItemDimension( bool isJapanese, string value, string header, int dimType, int unitType, int linearUnitType )
            : base(isJapanese, value, header)
        {
            // 編集ダイアログのタイトルに単位を付ける
            string unit = (dimType == 1) ? "deg" : (0 <= linearUnitType && linearUnitType < LENGTH_UNITS.Length) ? LENGTH_UNITS[linearUnitType] : "";
            this.header = header + " [" + unit + "]";
        }

        /// <summary>数値(空は可)</summary>
        protected override bool Check( string value )
        {
            double d;
            if (value.Length == 0 || double.TryParse(value, out d))
            {
                return true;
            }
            CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_003);
            return false;
        }
    }
}
