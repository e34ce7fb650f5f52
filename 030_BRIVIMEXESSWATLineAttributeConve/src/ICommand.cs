using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
    /// <summary>
    /// 処理の終了を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void FinishEventHandler(object sender, EventArgs e);

    /// <summary>
    /// コマンドの経過状態を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommitEventHandler(object sender, EventArgs e);

    /// <summary>
    /// コマンドの経過状態を他のオブジェクトに伝える為のイベント
    /// </summary>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
