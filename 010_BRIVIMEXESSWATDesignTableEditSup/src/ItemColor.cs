using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 色($COLOR / $色)。値は RGB の整数(R + G×256 + B×65536)
    /// </summary>
    public class ItemColor : AbstractItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        public ItemColor( bool isJapanese )
            : base(isJapanese, string.Empty, isJapanese ? "$色" : "$COLOR")
        {
        }

        /// <summary>
        /// 色の設定ダイアログで色を選びます。
        /// </summary>
        public override bool Edit( Form owner )
        {
            using (var dialog = new ColorDialog())
            {
                int rgb;
                if (int.TryParse(this.Value, out rgb))
                {
                    dialog.Color = ColorTranslator.FromWin32(rgb);
                }
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                this.Value = ColorTranslator.ToWin32(dialog.Color).ToString();
                return true;
            }
        }
    }
}
