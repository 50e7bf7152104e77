using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace lab2
{
    class HopfieldNetwork  
    {
        private int[,] synapticWeights;

        public HopfieldNetwork(List<int[]> images)
        {
            // First() throws on an empty list, so at least one image is required.
            var lenImages = images.First().Length;
            foreach (var image in images)
                if(image.Length != lenImages) 
                    throw new Exception("All input images must be the same size!");
            synapticWeights = TeachNeuralNetwork(images);
        }

        /// <summary>
        /// Hebbian rule: w[i,j] is the sum over images of image[i]*image[j], with a zero diagonal.
        /// The matrix is symmetric, and each weight lies between -N and N for N images.
        /// </summary>
        private int[,] TeachNeuralNetwork(List<int[]> images)
        {
            var size = images[0].Length;
            var weights = new int[size, size];
            for(var i = 0; i < size; i++)
                for(var j = 0; j < size; j++)
                {
                    if(i == j)
                        weights[i, j] = 0;
                    else
                    {
                        var weight = 0;
                        foreach(var image in images)
                            weight += image[i] * image[j];
                        weights[i, j] = weight;
                    }
                }
            return weights;
        }

        /// <summary>
        /// Processing of the image that was put at the input
        /// </summary>
        /// <param name="image">input image</param>
        /// <returns>processed image</returns>
        public int[] RecognizeImage(int[] image)
        {
            // checking the compliance of the dimensions of the input image with the Hopfield network
            if(synapticWeights.GetLength(0) != image.Length)
                throw new Exception("Bad input image length.");

            // Getting local variables
            var size = image.Length;                        // size of the images (the size of the Hopfield network)
            // The clone keeps the caller's array untouched, because after the first swap this
            // array is overwritten as the output buffer.
            var inImage = (int[])image.Clone();             // copy of the input image
            int[] outImage = new int[size];                 // image processed by the network

            // This is a synchronous update: every neuron reads the previous state only. The loop
            // stops at a fixed point or at a two-state oscillation, either of which the
            // synchronous rule can reach.
            do
            {
                // Output is always ±1, so the all-zero first snapshot never matches and at least
                // two passes run. After a swap this holds the state from two passes back.
                var previousImage = (int[])outImage.Clone();  // the state two steps back
                for (var i = 0; i < size; i++)              // for each neuron
                {
                    int sum = 0;
                    for (var j = 0; j < size; j++)          // for each synaptic link
                        sum += synapticWeights[i, j] * inImage[j];
                    // A zero sum maps to -1, so ties always fall to the -1 state.
                    if(sum > 0) outImage[i] = 1;
                    else outImage[i] = -1;
                }

                // if the following condition is true, then the state of the network has changed
                // and does not go back to the state two steps back
                if (!inImage.SequenceEqual(outImage) && !outImage.SequenceEqual(previousImage))
                {
                    // The swap makes this pass's output the next pass's input and reuses the old
                    // input array as the output buffer.
                    var tmp = outImage;
                    outImage = inImage;
                    inImage = tmp;
                }
                else break;

            } while (true);     // loop until the state does not change or alternates between two states

            return outImage;
        }

        /// <summary>
        /// Convert Bitmap (Source png pixelformat default to Format24bppRgb) to array element 1 and -1
        /// </summary>
        /// <param name="bitmapSrc"></param>
        /// <returns>array of 1 and -1 value for each pixel processed</returns>
        public static unsafe int[] GetInputImageFromBitmap(Bitmap bitmapSrc)
        {
            // Only 24-bit and 32-bit color depths are supported
            if (bitmapSrc.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb &&
                bitmapSrc.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb &&
                bitmapSrc.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppRgb &&
                bitmapSrc.PixelFormat != System.Drawing.Imaging.PixelFormat.Canonical)
                throw new Exception("Unsupported color depth. Support only 24bppRgb, 32bppArgb and 32bppRgb");

            // Get dimension input image
            var width = bitmapSrc.Width;
            var height = bitmapSrc.Height;
            
            // image for Hopfield Networe
            var image = new int[width * height];

            // Pixel sample get from one source
            var pixelSize = Image.GetPixelFormatSize(bitmapSrc.PixelFormat);
            var regularPixelSize = pixelSize / 8;

            // For each pixel get size scanLine (width + padding (4 byte aligned))
            // and check size (%4) for 4-align
            int scanLine;
            scanLine = width * regularPixelSize;
            // Rows are padded to a multiple of 4 bytes. For example, width 5 at 3 bytes per pixel
            // gives 15 bytes, rounded up to 16.
            if ((scanLine % 4) != 0) scanLine = 4 * ((scanLine / 4) + 1);

            var unsafeBitmap = new UnsafeBitmap(bitmapSrc);
            var blk = unsafeBitmap.LockBitmap();
            for (var i = 0; i < height; i++)
                for (var j = 0; j < width; j++)
                {
                    int source = i * scanLine + j * regularPixelSize;
                    int save = i * width + j;

                    // Only the first byte of each pixel is tested. Any value below 255 counts as
                    // 1, so only pure 255 maps to -1.
                    if (blk[source] < 255) image[save] = 1;
                    else image[save] = -1;
                }

            unsafeBitmap.UnlockBitmap();

            return image;
        }

        /// <summary>
        /// Create bitmap source from 1 and -1 array
        /// </summary>
        /// <param name="image">array of 1 and -1 values</param>
        /// <returns>bitmap Format24bppRgb</returns>
        public static unsafe Bitmap GetBitmapFromImage(int[] image,int width, int height)
        {
            var bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            var pixelSize = Image.GetPixelFormatSize(bitmap.PixelFormat);
            var regularPixelSize = pixelSize / 8;

            // blk pointer and steap pad
            var scanLine = width * regularPixelSize;
            if ((scanLine % 4) != 0) scanLine = 4 * ((scanLine / 4) + 1);

            // Output Unsafe bitmap
            var unsafeBitmap = new UnsafeBitmap(bitmap);
            var blk = unsafeBitmap.LockBitmap();

            // convert from 1 <-> -1 to byte
            for (var i = 0; i < height; i++)
                for (var j = 0; j < width; j++)
                {
                    int source = i * scanLine + j * regularPixelSize;
                    int save = i * width + j;
                    if (image[save] == 1)
                    {
                        *(blk + source) = *(blk + source + 1) = *(blk+ source + 2) = 0;
                    }
                    else
                    {
                        *(blk + source) = *(blk + source + 1) = *(blk + source + 2) = 255;
                    }
                }

            unsafeBitmap.UnlockBitmap();

            return bitmap;
        }

        public static int[] ApplyNoiseOnImage(int[] image, int percentageOfNoise)
        {
            if(percentageOfNoise < 0 || percentageOfNoise > 100) 
                throw new Exception("Bad percentage of noise!");

            // Copy or Invert image (Invert Area)
            bool copyImage = true;
            int noisePixelsCount = 0;
            // At 50% or more, the whole image is inverted and the picked pixels are left
            // unchanged, so fewer random positions are needed. For example, 100 pixels at 70%
            // gives 30 untouched and 70 flipped.
            if (percentageOfNoise < 50)
            {
                // Integer division truncates, so 10 pixels at 15% gives 1.
                noisePixelsCount = image.Length * percentageOfNoise / 100;
                copyImage = true;
            }
            else
            {
                noisePixelsCount = image.Length * (100 - percentageOfNoise) / 100;
                copyImage = false;
            }
            // get random position a color for touching 
            var random = new Random();
            var count = 0;
            var position_array = new int[noisePixelsCount];
            while (count < noisePixelsCount)
            {
                var pos = random.Next(0, image.Length);
                // Repeated positions are rejected so that every chosen pixel is distinct.
                if (position_array.Take(count).Contains(pos)) continue;
                position_array[count] = pos;
                count++;
            }

            // Get output image from input image and noise
            int[] outputImage = null;
            if (copyImage)
            {
                outputImage = (int[])image.Clone();
                // Negation assumes the values are ±1.
                for (var i = 0; i < noisePixelsCount; i++) outputImage[position_array[i]] *= -1;
            }
            else
            {
                outputImage = new int[image.Length];
                for (var i = 0; i < image.Length; i++) outputImage[i] = image[i] * -1;
                for (var i = 0; i < noisePixelsCount; i++) outputImage[position_array[i]] = image[position_array[i]];
            }

            return outputImage;
        }
    }
}
