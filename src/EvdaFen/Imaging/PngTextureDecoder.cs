using System;
using System.IO;
using StbImageSharp;
using UnityEngine;

namespace EvdaFen.Imaging
{
	/// <summary>
	/// Decodes a PNG with StbImageSharp into one RGBA32 texture, rows bottom-up as Unity keeps them.
	/// </summary>
	public class PngTextureDecoder : ITextureDecoder
	{
		public void Decode(Stream stream, OnHeaderReady onHeaderReady = null)
		{
			ImageResult image = ImageResult.FromStream(stream, ColorComponents.RedGreenBlueAlpha);
			if (onHeaderReady != null)
			{
				onHeaderReady(image.Width, image.Height);
			}
			// StbImageSharp gives the rows top-down.
			int rowStride = image.Width * 4;
			var rawData = new byte[image.Data.Length];
			for (int y = 0; y < image.Height; y++)
			{
				Array.Copy(image.Data, (image.Height - 1 - y) * rowStride, rawData, y * rowStride, rowStride);
			}
			SetRawData(rawData, image.Width, image.Height, rowStride);
		}

		public byte[][] RawDataList { get; private set; }

		public int TextureCount
		{
			get { return RawDataList == null ? 0 : RawDataList.Length; }
		}

		public byte[] RawData { get; private set; }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public int RowStride { get; private set; }

		public TextureFormat TextureFormat
		{
			get { return TextureFormat.RGBA32; }
		}

		public bool MipMap
		{
			get { return false; }
		}

		public void SetRawData(byte[] rawData, int width, int height, int rowStride)
		{
			RawData = rawData;
			RawDataList = new[] { rawData };
			Width = width;
			Height = height;
			RowStride = rowStride;
		}

		public int TargetWidth { get; set; }

		public int TargetHeight { get; set; }

		public int BufferStart { get; set; }

		/// <summary>
		/// Nothing to clear: StbImageSharp keeps no buffers between images.
		/// </summary>
		public void ClearTemporaries()
		{
		}
	}
}
