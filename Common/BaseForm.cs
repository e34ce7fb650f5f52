using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 各機能の画面のベースになるフォーム
    /// </summary>
    public class BaseForm : Form
    {
    }
}
