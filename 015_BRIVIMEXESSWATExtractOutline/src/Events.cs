/*
 * Declares an event handler delegate taking a sender object and EventArgs.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
