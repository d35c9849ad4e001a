using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;
using BitMiracle.LibJpeg;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Image helpers for the vehicle images: raw image data (PNG, JPEG, GIF) to a BitmapImage, the
    /// size check before an image is stored, and JPEG encoding of a WriteableBitmap.
    /// </summary>
    public class ImageTools : IImageTools
    {
        /// <summary>
        /// The data each BitmapImage made by BitmapImageFromRawData was read from, so that the
        /// checked image is stored as it was loaded.
        /// </summary>
        private static readonly ConditionalWeakTable<BitmapImage, Byte[]> rawDataOfImages = new ConditionalWeakTable<BitmapImage, Byte[]>();

        public Object BitmapImageFromRawData(Byte[] extRawData)
        {
            if (extRawData == null)
                throw new ArgumentNullException("extRawData");

            BitmapImage bmp = new BitmapImage();
            using (MemoryStream ms = new MemoryStream(extRawData))
            {
                bmp.SetSource(ms);
            }
            rawDataOfImages.AddOrUpdate(bmp, extRawData);

            return bmp;
        }

        /// <summary>
        /// Returns the data to store for the image, if it is a readable image within extMaxSize
        /// pixels; throws otherwise. An image made by BitmapImageFromRawData gives back its data, a
        /// WriteableBitmap is encoded as JPEG.
        /// </summary>
        public Byte[] CheckSizeAndGetImageData(Object extImage, Size extMaxSize)
        {
            BitmapSource bmp = extImage as BitmapSource;
            if (bmp == null)
                throw new ArgumentException("The image is not a bitmap", "extImage");

            if (bmp.PixelWidth <= 0 || bmp.PixelHeight <= 0)
                throw new ArgumentException("The image could not be read", "extImage");

            if (bmp.PixelWidth > extMaxSize.Width || bmp.PixelHeight > extMaxSize.Height)
                throw new ArgumentOutOfRangeException("extImage", String.Format("The image has {0} x {1} pixels, more than {2} x {3}", bmp.PixelWidth, bmp.PixelHeight, extMaxSize.Width, extMaxSize.Height));

            WriteableBitmap wb = bmp as WriteableBitmap;
            if (wb != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    EncodeJpeg(wb, ms);
                    return ms.ToArray();
                }
            }

            Byte[] rawData;
            BitmapImage bi = bmp as BitmapImage;
            if (bi != null && rawDataOfImages.TryGetValue(bi, out rawData))
                return rawData;

            throw new ArgumentException("The image was not made from image data", "extImage");
        }

        /// <summary>
        /// Writes the bitmap's pixels (premultiplied ARGB) as a JPEG image.
        /// </summary>
        public void EncodeJpeg(WriteableBitmap extBmp, Stream extDestinationStream)
        {
            if (extBmp == null)
                throw new ArgumentNullException("extBmp");

            if (extDestinationStream == null)
                throw new ArgumentNullException("extDestinationStream");

            int width = extBmp.PixelWidth, height = extBmp.PixelHeight;
            int[] pixels = extBmp.Pixels;
            SampleRow[] rows = new SampleRow[height];

            for (int y = 0; y < height; y++)
            {
                byte[] row = new byte[width * 3];
                for (int x = 0; x < width; x++)
                {
                    int argb = pixels[y * width + x];
                    int a = (argb >> 24) & 0xFF;
                    row[x * 3] = Unpremultiply((argb >> 16) & 0xFF, a);
                    row[x * 3 + 1] = Unpremultiply((argb >> 8) & 0xFF, a);
                    row[x * 3 + 2] = Unpremultiply(argb & 0xFF, a);
                }
                rows[y] = new SampleRow(row, width, 8, 3);
            }

            JpegImage jpeg = new JpegImage(rows, Colorspace.RGB);
            jpeg.WriteJpeg(extDestinationStream);
        }

        private static byte Unpremultiply(int extColor, int extAlpha)
        {
            if (extAlpha == 0)
                return 0;

            return (byte)Math.Min(255, extColor * 255 / extAlpha);
        }
    }
}
