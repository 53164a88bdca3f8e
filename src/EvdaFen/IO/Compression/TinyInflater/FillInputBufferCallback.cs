/*
 * Cdecl delegate that native code calls to fill a byte buffer, getting back the bytes supplied and
 * whether more input remains.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.IO.Compression.TinyInflater
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate Boolean FillInputBufferCallback(
        IntPtr publicBuffer, // byte *
        int bytesToFill,
        IntPtr objectHandle,
        out int bytesAvailable,
        out Boolean hasMoreInput);
}
