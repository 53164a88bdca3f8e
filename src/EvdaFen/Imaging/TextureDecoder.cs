using System.IO;

namespace EvdaFen.Imaging
{
	public static class TextureDecoder
	{
		private static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

		/// <summary>
		/// Returns a decoder for the stream's image, or null when its format is not known (only PNG
		/// is). The stream is left where it was, for the decoder to read.
		/// </summary>
		public static ITextureDecoder Create(Stream stream)
		{
			long start = stream.Position;
			var signature = new byte[PngSignature.Length];
			int read = stream.ReadAtLeast(signature, signature.Length, false);
			stream.Position = start;
			for (int i = 0; i < PngSignature.Length; i++)
			{
				if (i >= read || signature[i] != PngSignature[i])
				{
					return null;
				}
			}
			return new PngTextureDecoder();
		}
	}
}
