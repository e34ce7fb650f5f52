/*
 * Describes one PDM vault view as a struct laid out in sequence with 4-byte packing for COM calls:
 * the vault name, view and vault IDs and path as BSTR strings, plus a short login flag.
 */
using System;
using System.Runtime.InteropServices;

namespace EPDM.Interop.epdm
{
  [Guid("E8ECB63C-55B3-4FFC-A3D6-1C303D9675B7")]
  [StructLayout(LayoutKind.Sequential, Pack = 4)]
  [TypeIdentifier("5FA2C692-8393-4F31-9BDB-05E6F807D0D3", "EPDM.Interop.epdm.EdmViewInfo")]
  public struct EdmViewInfo
  {
    [MarshalAs(UnmanagedType.BStr)]
    public string mbsVaultName;

    [MarshalAs(UnmanagedType.BStr)]
    public string mbsViewID;

    [MarshalAs(UnmanagedType.BStr)]
    public string mbsVaultID;

    [MarshalAs(UnmanagedType.BStr)]
    public string mbsPath;

    public short mbLoggedIn;
  }
}
