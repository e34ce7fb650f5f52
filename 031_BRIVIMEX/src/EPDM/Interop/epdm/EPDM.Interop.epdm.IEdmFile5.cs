/*
 * Declares the part of the PDM file COM interface used here: the file's name, the computer it is
 * locked on, and GetFileCopy. The members are called through the runtime by their DispIds, and
 * TypeIdentifier lets this type stand in for the library's equivalent interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EPDM.Interop.epdm
{
  [ComImport]
  [Guid("BDFB0459-491E-4E29-9E86-A726B508766F")]
  [TypeIdentifier]
  public interface IEdmFile5 : IEdmObject5
  {
    [DispId(4)]
    string Name
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    /// <summary>
    /// Both optional ref objects default to null. If the caller omits the last two arguments, the
    /// get flags default to 1 and the new name to an empty string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(10)]
    void GetFileCopy([In] int lParentWnd, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Struct)] ref object poVersionNoOrRevisionName, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Struct)] ref object poPathOrFolderID, [In] int lEdmGetFlags = 1, [In][MarshalAs(UnmanagedType.BStr)] string bsNewName = "");

    [DispId(22)]
    string LockedOnComputer
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(22)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
  }
}
