/*
 * Declares a COM dual interface bound by the runtime to a COM object with this GUID, so calls go
 * through COM interop, by vtable or by IDispatch with the listed dispatch IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenleLor
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("6E876673-C4DF-46B2-A6BF-0CD2EAD934B2")]
    public interface IWPStream
    {
        /// <summary>
        /// Both arguments are marshaled in and back out, so the callee can replace the pointer and
        /// integer the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void MakeBuffer([In, Out] ref IntPtr DataPtr, [In, Out] ref int DataMax);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int ReadData([In] int Len);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int WriteData([In] int Len);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int Seek([In] int Offset, [In] int Origin);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetSize();

        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetExceptionText();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        IntPtr GetHGlobal();
    }
}
