/*
 * Declares image helpers: size-checked byte extraction, raw bytes to an image object, and JPEG
 * encoding of a WriteableBitmap into a stream.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IImageTools
    {
        Byte[] CheckSizeAndGetImageData(Object extImage, System.Windows.Size extMaxSize);
        Object BitmapImageFromRawData(Byte[] extRawData);
        void EncodeJpeg(WriteableBitmap extBmp, Stream extDestinationStream);
    }
}
