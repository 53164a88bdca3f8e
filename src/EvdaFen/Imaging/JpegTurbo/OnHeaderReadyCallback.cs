/*
 * Cdecl delegate that receives image width, height, depth and sample count from native code, along
 * with an object handle.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaFen.Imaging.JpegTurbo
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void OnHeaderReadyCallback(
        Int32 width,
        Int32 height,
        Int32 depth,
        Int32 samples,
        IntPtr objectHandle);
}
