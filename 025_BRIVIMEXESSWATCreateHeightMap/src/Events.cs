using System;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap
{
    /// <summary>
    /// コマンド終了イベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
