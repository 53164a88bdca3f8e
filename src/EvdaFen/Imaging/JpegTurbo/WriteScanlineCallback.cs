/*
 * Cdecl delegate that native code calls with a buffer pointer and its byte count for a scanline,
 * along with an object handle.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.Imaging.JpegTurbo
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void WriteScanlineCallback(
        IntPtr         internalBuffer,
        Int32          bytesAvailable,
        IntPtr         objectHandle);
}
