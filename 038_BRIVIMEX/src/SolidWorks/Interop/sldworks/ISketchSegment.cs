/*
 * Declares sketch segment members reached over COM. Color and Style are read-write properties
 * whose getter and setter share one dispatch id, GetType returns an int code, and Select4 selects
 * the segment.
 */
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("83A33DBF-27C5-11CE-BFD4-00400513BB57"), TypeIdentifier]
    public interface ISketchSegment
    {
		[DispId(0x10004)]
		int Color { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] [param: In] set; }
		[DispId(0x10005)]
        int Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [param: In] set; }
		[DispId(0x10001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetType();
		/// <summary>
		/// Append chooses whether the segment joins the current selection or replaces it.
		/// </summary>
		[DispId(0x1001a)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Select4([In] bool Append, [In, MarshalAs(UnmanagedType.Interface)] SelectData Data);
    }
}
