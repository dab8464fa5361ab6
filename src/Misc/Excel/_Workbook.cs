/*
 * Declares the workbook dispatch interface, exposing Close, Save and the Sheets collection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        /// <summary>
        /// All three Close arguments are optional. LCIDConversion(3) appends the locale ID after
        /// them, just as Save uses position 0 for its empty parameter list.
        /// </summary>
        [DispId(277)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        [DispId(283)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(485)]
        Sheets Sheets { [DispId(485)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
