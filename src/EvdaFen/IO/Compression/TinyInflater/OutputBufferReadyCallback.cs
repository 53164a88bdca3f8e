/*
 * Cdecl delegate that native code calls with a byte buffer and its count of available bytes,
 * getting back a Boolean.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.IO.Compression.TinyInflater
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate Boolean OutputBufferReadyCallback(
        IntPtr publicBuffer, // byte *
        int bytesAvailable,
        IntPtr objectHandle);
}
