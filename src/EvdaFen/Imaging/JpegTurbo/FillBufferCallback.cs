/*
 * Cdecl delegate for filling a native buffer; bytesAvailable is passed by reference, so the callee
 * can change the count seen by the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.Imaging.JpegTurbo
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void FillBufferCallback(
        IntPtr         internalBuffer,
        ref Int32      bytesAvailable,
        out IntPtr     dummy, // just to satisfy interface. unused. really
        IntPtr         objectHandle);
}
