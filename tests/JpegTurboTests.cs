/*
 * Runs JpegTurboWrapper.Decompress with managed callbacks and records everything they report in a
 * Decode object reached through a GCHandle. Run feeds the bytes in chunks and returns that record.
 * The tests then check the header, the rows and the number of chunks read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using EvdaFen.Imaging.JpegTurbo;
using Xunit;

// JPEG decoding through JpegTurboWrapper and the native jpeg-turbo stand-in.
public class JpegTurboTests
{
    /// <summary>
    /// Record of one decode. Header holds width, height, depth and samples; Rows holds a copy of
    /// each scanline; Fills counts fill calls; WrongHandle turns true if any callback got a
    /// different handle.
    /// </summary>
    class Decode
    {
        public int[] Header;
        public List<byte[]> Rows = new List<byte[]>();
        public int Fills;
        public bool WrongHandle;
    }

    // Feeds data through the fill callback 64 bytes at a time. objectHandle is a GCHandle of the
    // Decode; the callbacks check that it arrives and only record, as nothing may throw into native code.
    static Decode Run(byte[] data)
    {
        var handle = GCHandle.Alloc(new Decode());
        IntPtr me = GCHandle.ToIntPtr(handle);
        // Read position in data, shared by every call of the fill callback.
        int pos = 0;
        Decode At(IntPtr h)
        {
            var d = (Decode)handle.Target;
            d.WrongHandle |= h != me;
            return d;
        }
        FillBufferCallback fill = (IntPtr buffer, ref int bytes, out IntPtr dummy, IntPtr h) =>
        {
            dummy = IntPtr.Zero;
            At(h).Fills++;
            // Copies at most the requested size and reports 0 bytes once the data is used up.
            int n = Math.Min(bytes, data.Length - pos);
            Marshal.Copy(data, pos, buffer, n);
            pos += n;
            bytes = n;
        };
        OnHeaderReadyCallback header = (w, ht, depth, samples, h) => At(h).Header = new[] { w, ht, depth, samples };
        WriteScanlineCallback row = (IntPtr buffer, int bytes, IntPtr h) =>
        {
            var line = new byte[bytes];
            Marshal.Copy(buffer, line, 0, bytes);
            At(h).Rows.Add(line);
        };
        try
        {
            JpegTurboWrapper.InitLibrary();
            JpegTurboWrapper.Decompress(fill, 64, row, header, me);
            return (Decode)handle.Target;
        }
        finally { handle.Free(); }
    }

    [Fact]
    public void DecodesSmallJpeg()
    {
        // 16x8, every pixel RGB (200, 60, 30), 288 bytes: several fills of 64.
        var d = Run(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Data", "brick-16x8.jpg")));

        Assert.Equal(new[] { 16, 8, 8, 3 }, d.Header);
        // 288 bytes in chunks of 64 take 5 fills: 64, 64, 64, 64, 32.
        Assert.True(d.Fills >= 5);
        Assert.False(d.WrongHandle);
        Assert.Equal(8, d.Rows.Count);
        foreach (var line in d.Rows)
        {
            // 16 pixels × 3 samples = 48 bytes per row.
            Assert.Equal(16 * 3, line.Length);
            for (int i = 0; i < line.Length; i += 3)
            {
                // A margin of ±4 around (200, 60, 30), because JPEG is lossy.
                Assert.InRange(line[i], 196, 204);
                Assert.InRange(line[i + 1], 56, 64);
                Assert.InRange(line[i + 2], 26, 34);
            }
        }
    }

    [Fact]
    public void DataThatIsNoJpegReturnsWithoutCallbacks()
    {
        var d = Run(Encoding.ASCII.GetBytes("this is no JPEG at all"));

        // The decoder still reads data before giving up, but it reports no header and no row.
        Assert.True(d.Fills >= 1);
        Assert.Null(d.Header);
        Assert.Empty(d.Rows);
    }
}
