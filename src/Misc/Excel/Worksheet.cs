/*
 * COM interop declaration of Excel's worksheet interface that exposes only the Cells property,
 * fetched by dispatch ID through IDispatch.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet
    {
        [DispId(238)]
        Range Cells { [DispId(238)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
