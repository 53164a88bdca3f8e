/*
 * Hands JPEG decoding to the native jpeg-turbo library through P/Invoke; the caller supplies
 * callbacks that feed compressed input, receive decoded scanlines and receive header data, plus an
 * opaque handle passed to the native side unchanged.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace EvdaFen.Imaging.JpegTurbo
{
	public class JpegTurboWrapper
	{
		/// <summary>
		/// The runtime adds platform-specific prefixes and file extensions when it resolves this
		/// library name.
		/// </summary>
		private const string DllName = "jpeg-turbo";

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void InitLibrary_JpegTurbo ();
		
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		private static extern void Decompress_JpegTurbo (FillBufferCallback fillBufferCallback, int buffersize,
			WriteScanlineCallback writeScanlineCallback, OnHeaderReadyCallback headerCallback, IntPtr objectHandle);
		
		public static void InitLibrary ()
		{
			InitLibrary_JpegTurbo ();
		}

		public static void Decompress (FillBufferCallback fillBufferCallback, int buffersize,
			WriteScanlineCallback writeScanlineCallback, OnHeaderReadyCallback headerCallback, IntPtr objectHandle)
		{
			// Exceptions raised here are logged and rethrown, so the caller knows the decode failed.
			try 
			{
				Decompress_JpegTurbo(fillBufferCallback, buffersize, writeScanlineCallback, headerCallback, objectHandle);
			} 
			catch(Exception ex)
			{
				Debug.LogException(ex);
				// A bare throw keeps the original stack trace, unlike throw ex.
				throw;
			}
		}
	}
};
