using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using lab2;

namespace lab4
{
    internal static class ImageOperations
    {
        /// <summary>
        ///     Read an image lying in bitmap. Read pixels and convert them to double
        /// </summary>
        /// <param name="bitmapSrc">Bitmap from where we read the pixels</param>
        public static unsafe double[] GetInputImageFromBitmap(Bitmap bitmapSrc)
        {
            if (bitmapSrc.PixelFormat != PixelFormat.Format24bppRgb
                && bitmapSrc.PixelFormat != PixelFormat.Format32bppArgb
                && bitmapSrc.PixelFormat != PixelFormat.Format32bppRgb
                && bitmapSrc.PixelFormat != PixelFormat.Canonical)
                throw new Exception(
                    "Unsupported color depth. Support only 24bppRgb, 32bppArgb and 32bppRgb");

            var width = bitmapSrc.Width;
            var height = bitmapSrc.Height;
            var image = new double[width * height];
            var nBitsPerPixel = Image.GetPixelFormatSize(bitmapSrc.PixelFormat);

            //length of picture line (in bytes)
            var nBytesPerPixel = nBitsPerPixel / 8;
            var nLength = width * nBytesPerPixel;
            if (nLength % 4 != 0) nLength = 4 * (nLength / 4 + 1);

            var bitmapBuf = new UnsafeBitmap(bitmapSrc);
            var pBase = bitmapBuf.LockBitmap();
            int index;
            int imageIndex;
            for (var j = 0; j < height; j++)
            for (var i = 0; i < width; i++)
            {
                index = j * nLength + i * nBytesPerPixel;
                imageIndex = j * width + i;
                if (pBase[index] < 255)
                    image[imageIndex] = 1; //RED
                else
                    image[imageIndex] = -1; //WHITE
            }

            bitmapBuf.UnlockBitmap();


            return image;
        }

        /// <summary>
        ///     Returns image as Bitmap. Writes pixels in Bitmap.
        /// </summary>
        /// <param name="image">Input image (source)</param>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        public static unsafe Bitmap GetBitmapFromImage(double[] image, int width, int height)
        {
            var bitmapRes = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            var nBitsPerPixel = Image.GetPixelFormatSize(bitmapRes.PixelFormat);

            //length of picture line (in bytes)
            var nBytesPerPixel = nBitsPerPixel / 8;
            var nLength = width * nBytesPerPixel;
            if (nLength % 4 != 0) nLength = 4 * (nLength / 4 + 1);


            var bitmapBuf = new UnsafeBitmap(bitmapRes);
            var pBase = bitmapBuf.LockBitmap();
            int index;
            int imageIndex;
            for (var j = 0; j < height; j++)
            for (var i = 0; i < width; i++)
            {
                index = j * nLength + i * nBytesPerPixel;
                imageIndex = j * width + i;
                //BGR
                if (image[imageIndex] == 1)
                    pBase[index] = pBase[index + 1] = pBase[index + 2] = 0; //BLACK
                else
                    pBase[index] = pBase[index + 1] = pBase[index + 2] = 255; //WHITE
            }

            bitmapBuf.UnlockBitmap();

            return bitmapRes;
        }

        /// <summary>
        ///     Inverts a defined share of pixels. Above 50% the whole image is inverted and the remaining share is kept.
        /// </summary>
        /// <param name="image">Source image.</param>
        /// <param name="percentageOfNoise">Stated as 0-100</param>
        /// <returns>Image with <c>percentageOfNoise</c>% of pixels inverted</returns>
        /// <exception cref="System.Exception">in case <c>percentageOfNoise</c> is outside 0-100 it will throw exception</exception>
        public static double[] ApplyNoiseOnImage(double[] image, int percentageOfNoise)
        {
            if (percentageOfNoise < 0 || percentageOfNoise > 100)
                throw new Exception("Bad percentage of noise!");

            int noisePixelsCount;
            bool transformFromGrayToBlack;
            if (percentageOfNoise < 50)
            {
                noisePixelsCount = image.Length * percentageOfNoise / 100;
                transformFromGrayToBlack = true;
            }
            else
            {
                noisePixelsCount = image.Length * (100 - percentageOfNoise) / 100;
                transformFromGrayToBlack = false;
            }

            var rand = new Random();
            var i = 0;
            var pixelsToProcess = new int[noisePixelsCount];
            int curPix;
            while (i < noisePixelsCount)
            {
                curPix = rand.Next(0, image.Length);
                if (pixelsToProcess.Take(i).Contains(curPix)) continue;
                pixelsToProcess[i] = curPix;
                i++;
            }

            double[] noisedImage = null;
            if (transformFromGrayToBlack)
            {
                noisedImage = (double[]) image.Clone();
                for (i = 0; i < noisePixelsCount; i++)
                    noisedImage[pixelsToProcess[i]] *= -1;
            }
            else
            {
                noisedImage = new double[image.Length];
                for (i = 0; i < image.Length; i++)
                    noisedImage[i] = image[i] * -1;
                for (i = 0; i < noisePixelsCount; i++)
                    noisedImage[pixelsToProcess[i]] = image[pixelsToProcess[i]];
            }

            return noisedImage;
        }
    }
}
