/*
 * Declares the part of Excel's COM Application interface the program uses, namely its Workbooks
 * collection and Quit, bound to Excel through the given GUID and dispatch ids.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    public interface Application
    {
        [DispId(572)]
        Workbooks Workbooks { [DispId(572)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
    }
}
