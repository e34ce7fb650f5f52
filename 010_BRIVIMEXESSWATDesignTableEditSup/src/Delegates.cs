using System;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>コマンド終了時のイベント</summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>選択確定時のイベント</summary>
    public delegate void CommitEventHandler(object sender, EventArgs e);

    /// <summary>選択ダイアログ終了時のイベント</summary>
    public delegate void FinishEventHandler(object sender, EventArgs e);
}
