/*
 * Declares nine dual-interface methods, DispIds 1 to 9, for reading an image. They give its data
 * type and byte length, write its bytes into a caller-supplied buffer or a stream pointer, and
 * report its scanline width and count, its two resolutions and its pixel format.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenleLor
{
    /// <summary>
    /// Imported COM interface through which the native DLLs read an image; Image2Picture
    /// implements it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("EFE5917E-470F-4FF7-A908-A7F9C7B6E3C0")]
    public interface IWPPicture
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetDataType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetDataLen();

        /// <summary>
        /// The caller owns the memory behind Buffer and passes its size in BufferSize. GetDataLen
        /// gives the length to size it from.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void GetData([In] IntPtr Buffer, [In] int BufferSize);

        /// <summary>
        /// The stream is passed as a raw pointer; the bool result reports whether the data was
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool DataSaveStream([In] IntPtr Stream);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int ScanlineWidth();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int ScanlineCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int HorizontalResolution();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int VerticalResolution();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int PixelFormat();
    }
}
