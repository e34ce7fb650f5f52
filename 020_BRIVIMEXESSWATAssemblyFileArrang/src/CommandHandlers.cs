/*
 * Declares event delegate types taking a sender and EventArgs; the form and its wrapper use
 * CommandFinishedEventHandler.
 */
namespace BRIVIMEX.ES.SWAT.AssemblyFileArrangement
{
    // イベントハンドラデリゲート
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);
    public delegate void CommitEventHandler(object sender, System.EventArgs e);
    public delegate void FinishEventHandler(object sender, System.EventArgs e);
}
