using System;

namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    /// <summary>
    /// コマンド終了の通知(FrmMain が閉じたとき)
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
