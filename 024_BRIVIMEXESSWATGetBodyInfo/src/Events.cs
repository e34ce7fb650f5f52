using System;

namespace BRIVIMEX.ES.SWAT.GetBodyInfo
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
