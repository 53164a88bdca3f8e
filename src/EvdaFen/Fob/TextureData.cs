/*
 * Base for texture payloads whose size, decompression and release subclasses supply; its dispose
 * pattern makes Destroy run once, whether from Dispose or the finalizer.
 */
using System;
using UnityEngine;

namespace EvdaFen.Fob
{
	// This class is abstract and can't be instantiated directly
	public abstract class TextureData : IDisposable
	{
		public abstract int Width { get; protected set; }
		public abstract int Height { get; protected set; }
		public abstract void Decompress ();
		public abstract bool HasUncompressedData { get; }
		public abstract Color[] GetUncompressedData();
		public abstract void Destroy();

		protected TextureData ()
		{
		}

		private bool disposed = false;

		public void Dispose()
		{
			Dispose(true);
			// After Destroy has run, the finalizer has nothing left to do.
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Guards against a second Destroy when Dispose is called twice.
			if (disposed)
			{
				return;
			} 

			if (disposing)
			{
			}

			Destroy ();

			disposed = true;
		}

		~TextureData()
		{
			Dispose(false);
		}
	}
}
