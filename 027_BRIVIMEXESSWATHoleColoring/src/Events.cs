using System;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    /// <summary>
    /// コマンド終了の通知(FrmHoleMain が閉じたとき)
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
