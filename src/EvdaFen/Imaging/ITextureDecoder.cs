/*
 * Contract for a texture decoder. Decode reads a stream, optionally notifying OnHeaderReady, and
 * exposes the raw bytes, a list of raw arrays with TextureCount, the size, row stride, format and
 * mipmap flag.
 */
using System.IO;

namespace EvdaFen.Imaging {
	public interface ITextureDecoder {
		void Decode(Stream stream, OnHeaderReady onHeaderReady = null);
		
		byte[][] RawDataList { get; }

		int TextureCount { get; }
		
		byte[] RawData { get; }
		
		int Width { get; }
		
		int Height { get; }

		int RowStride { get; }
		
		UnityEngine.TextureFormat TextureFormat { get; }

		bool MipMap { get; }
		
		void SetRawData (byte[] rawData, int width, int height, int rowStride);

		int TargetWidth { get; set; }

		int TargetHeight { get; set; }

		int BufferStart { get; set; }

		void ClearTemporaries ();
	}
}
