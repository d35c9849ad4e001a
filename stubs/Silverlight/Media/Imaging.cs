// Stand-in for Silverlight's System.Windows.Media.Imaging (BitmapSource, BitmapImage,
// WriteableBitmap): nothing is decoded or drawn. SetSource keeps the image's bytes and reads its
// pixel size from the PNG, JPEG or GIF header; a BitmapImage made from an address keeps the address.
using System;
using System.IO;

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource
    {
        private byte[] bytes;

        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }

        /// <summary>Host/tests: the image's bytes as SetSource read them (null before).</summary>
        public byte[] Bytes { get { return bytes; } }

        /// <summary>Reads the whole image from the stream (the stream may be closed afterwards).</summary>
        public void SetSource(Stream streamSource)
        {
            if (streamSource == null) throw new ArgumentNullException("streamSource");
            using (var ms = new MemoryStream())
            {
                streamSource.CopyTo(ms);
                bytes = ms.ToArray();
            }
            int w, h;
            if (ImageHeader.TryReadSize(bytes, out w, out h))
            {
                PixelWidth = w;
                PixelHeight = h;
            }
        }
    }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage() { }

        public BitmapImage(Uri uriSource) { UriSource = uriSource; }

        public Uri UriSource { get; set; }
    }

    public sealed class WriteableBitmap : BitmapSource
    {
        /// <summary>A blank bitmap of the given size; Pixels holds its premultiplied ARGB pixels, row by row.</summary>
        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            Pixels = new int[pixelWidth * pixelHeight];
        }

        public int[] Pixels { get; private set; }
    }

    /// <summary>Reads the pixel size from the header of a PNG, JPEG or GIF image.</summary>
    internal static class ImageHeader
    {
        public static bool TryReadSize(byte[] b, out int width, out int height)
        {
            width = height = 0;
            if (b == null) return false;
            // PNG: signature, then the IHDR chunk with width and height (big-endian)
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
            {
                width = BigEndian(b, 16, 4);
                height = BigEndian(b, 20, 4);
                return true;
            }
            // GIF: "GIF87a"/"GIF89a", then the logical screen size (little-endian)
            if (b.Length >= 10 && b[0] == (byte)'G' && b[1] == (byte)'I' && b[2] == (byte)'F')
            {
                width = b[6] | (b[7] << 8);
                height = b[8] | (b[9] << 8);
                return true;
            }
            // JPEG: walk the segments up to a start-of-frame marker
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    byte marker = b[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
                    int length = BigEndian(b, i + 2, 2);
                    bool startOfFrame = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (startOfFrame)
                    {
                        height = BigEndian(b, i + 5, 2);
                        width = BigEndian(b, i + 7, 2);
                        return true;
                    }
                    if (length < 2) return false;
                    i += 2 + length;
                }
            }
            return false;
        }

        private static int BigEndian(byte[] b, int offset, int count)
        {
            int v = 0;
            for (int i = 0; i < count; i++) v = (v << 8) | b[offset + i];
            return v;
        }
    }
}
