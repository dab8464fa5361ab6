/*
 * Declares the Excel sheet collection as a dispatch interface whose only member is a read-only
 * indexer. The Index VARIANT can hold a position or a name, and the result comes back as an
 * untyped IDispatch object for the caller to cast.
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
    [Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
