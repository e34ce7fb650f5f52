/*
 * Declares members of the SolidWorks model document COM interface. Each member is a direct COM
 * call: DispId gives its dispatch id, and the MarshalAs attributes fix how strings, objects and
 * interfaces cross the boundary. TypeIdentifier with the Guid lets the runtime treat this
 * interface as equivalent to the interop type with the same identity.
 */
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B90793FB-EF3D-4B80-A5C4-99959CDB6CEB"), TypeIdentifier]
    public interface IModelDoc2
    {
        /// <summary>
        /// This property is typed as object and marshalled as IDispatch, so callers must cast the
        /// result themselves.
        /// </summary>
        [DispId(0x10001)]
        object SelectionManager { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10048)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPathName();
        /// <summary>
        /// Returns the document type as an int rather than a Type, and Run in SuitableDXF compares
        /// it with swDocumentTypes_e.swDocDRAWING.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10049)]
        int GetType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10096)]
        void EditDelete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x100df)]
        void SetAddToDB([In] bool Setting);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x101c2)]
        bool GetSaveFlag();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10258)]
        int GetUserPreferenceIntegerValue([In] int UserPreferenceValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10259)]
        bool SetUserPreferenceIntegerValue([In] int UserPreferenceValue, [In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1029d)]
        bool SketchUseEdge2([In] bool Chain);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x102d7)]
        void ClearSelection2([In] bool All);
        [DispId(0x10302)]
        ModelDocExtension Extension { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10302)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
