/*
 * Lists the reasons a SolidWorks property manager page can close, as integer codes.
 */
namespace SolidWorks.Interop.swconst
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("682BAA03-DC5E-4CE0-9BAE-3AFDC06BBDD1"), TypeIdentifier("4687F359-55D0-4CD3-B6CF-2EB42C11F989", "SolidWorks.Interop.swconst.swPropertyManagerPageCloseReasons_e")]
    public enum swPropertyManagerPageCloseReasons_e
    {
        /// <summary>
        /// The values are explicit and listed out of numeric order, so matching goes by number: a
        /// close with code 2 maps to Cancel, and 5 maps to UserEscape.
        /// </summary>
        swPropertyManagerPageClose_UnknownReason = 0,
        swPropertyManagerPageClose_Apply = 6,
        swPropertyManagerPageClose_Cancel = 2,
        swPropertyManagerPageClose_Closed = 4,
        swPropertyManagerPageClose_Okay = 1,
        swPropertyManagerPageClose_ParentClosed = 3,
        swPropertyManagerPageClose_Preview = 7,
        swPropertyManagerPageClose_UserEscape = 5
    }
}
