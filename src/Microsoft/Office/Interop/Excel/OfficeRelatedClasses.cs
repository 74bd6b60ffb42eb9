/*
 * Declares local COM interop interfaces and one enum for part of the Excel object model: the
 * Borders collection, a single Border, an Interior and the edge indices. Calls are late-bound
 * through IDispatch, so each member is found by its DispId. A caller indexes Borders with an
 * XlBordersIndex value to get a Border and sets its LineStyle, or sets an Interior's Color.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;

    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is an embedded interop type. The GUID and DispIds must match Excel's own Border
    /// interface or late-bound calls fail. InterfaceIsIDispatch makes it a dispatch-only interface.
    /// </summary>
    [TypeIdentifier, Guid("00020854-0000-0000-C000-000000000046")]
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Border
    {
        /// <summary>
        /// Typed as object and marshaled as UnmanagedType.Struct, so the value crosses as a
        /// VARIANT: the setter boxes whatever the caller passes and the getter returns an object
        /// that must be cast.
        /// </summary>
        [DispId(0x77)]
        object LineStyle
        {
            // Both accessors carry the property's own DispId, so get and set dispatch to the same
            // member ID.
            [DispId(0x77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Deriving from IEnumerable lets callers foreach over the border objects, while the indexer
    /// picks one edge.
    /// </summary>
    [Guid("00020855-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// DispId 0 marks the default member; IndexerName makes the indexer appear as _Default in
        /// metadata instead of the usual Item.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        Border this[[In] XlBordersIndex Index]
        {
            // Marshaled as an interface pointer, so the getter hands back a Border wrapper rather
            // than a VARIANT.
            [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, ComImport, Guid("00020870-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Interior
    {
        /// <summary>
        /// Color is object-typed like LineStyle, so numeric values are boxed on set and must be
        /// cast back after get.
        /// </summary>
        [DispId(0x63)]
        object Color
        {
            [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is an embedded Excel enum naming the edges that the Borders indexer selects.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-C000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
    public enum XlBordersIndex
    {
        /// <summary>
        /// The values run consecutively from 5 to 12 and are passed unchanged to the Borders
        /// indexer, so renumbering them would select different edges.
        /// </summary>
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }
}
