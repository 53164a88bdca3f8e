/*
 * Cdecl delegate through which native code passes a message, marshalled as an ANSI string, along
 * with an object handle.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.IO.Compression.TinyInflater
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LogCallback(
        [MarshalAs(UnmanagedType.LPStr)] String message,
        IntPtr objectHandle);
}
