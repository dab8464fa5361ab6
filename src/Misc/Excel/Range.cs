/*
 * Declares a COM view of an Excel cell range as a dispatch interface, so the program can read,
 * write and format cells. Each member is reached through IDispatch by its dispatch ID. Object
 * parameters marshal as VARIANTs, which lets one signature accept numbers, strings or dates.
 * Inheriting IEnumerable lets foreach walk the cells.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// Default member: Range[row, column] returns the cell at those indexes, counted from 1
        /// relative to the range's top-left cell; both indexes are optional VARIANTs.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [DispId(0)][return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] get; [DispId(0)][param: In][param: Optional][param: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] set; }
        [DispId(193)]
        object NumberFormat { [DispId(193)][param: In][param: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] set; [DispId(193)][return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] get; }

        [DispId(238)]
        Range Cells { [DispId(238)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] get; }
        /// <summary>
        /// Write-only here. Assigning Value2 sets cell contents without the currency and date
        /// conversion that Value applies.
        /// </summary>
        [DispId(1388)]
        object Value2 { [DispId(1388)][param: In][param: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] set; }

        /// <summary>
        /// Value takes an optional data-type argument, so it is declared as a get_/set_ method pair
        /// with SpecialName and a shared DispId 6 rather than as a C# property. set_Value takes
        /// that argument first and the new value second.
        /// </summary>
        [SpecialName]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        object get_Value([In][Optional][MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);


        [SpecialName]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void set_Value([In][Optional][MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object p1);
    }
}
