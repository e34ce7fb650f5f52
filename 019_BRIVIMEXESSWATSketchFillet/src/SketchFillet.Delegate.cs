/*
 * Declares three event delegate types with the standard sender/EventArgs signature; the
 * SketchFillet class uses CommandFinishedEventHandler.
 */
namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    #region デリゲート

    public delegate void FinishEventHandler(object sender, System.EventArgs e);
    public delegate void CommitEventHandler(object sender, System.EventArgs e);
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);
    #endregion
}
