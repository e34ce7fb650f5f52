using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// プロパティページに載せるフォーム
    /// </summary>
    public class PropertyPageForm : Form
    {
        /// <summary>ページ上のコントロールID</summary>
        public int ResourceId { get; set; }

        /// <summary>このフォームを載せているプロパティページ(表示前は null)</summary>
        public PropertyManagerPage2 PropertyPage { get; internal set; }
    }
}
