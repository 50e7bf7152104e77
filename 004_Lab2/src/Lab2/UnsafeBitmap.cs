/*
 * Wraps a Bitmap to give raw access to its pixel memory. LockBitmap locks the whole image for
 * reading and writing in its own pixel format and returns the address of the first scan line.
 * UnlockBitmap must follow, using the stored BitmapData.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace lab2
{
    public class UnsafeBitmap
    {
        private Bitmap bitmap;
        private BitmapData bitmapData = null;

        public UnsafeBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public Bitmap Bitmap { get { return bitmap; } }

        public unsafe byte* LockBitmap()
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;
            // Asking for pixel units gives bounds covering the entire image, which are then
            // truncated to an integer rectangle.
            RectangleF boundsF = bitmap.GetBounds(ref unit);
            Rectangle bounds = new Rectangle((int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height);

            // Lock Bitmap
            lock (bitmap)
                bitmapData = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, bitmap.PixelFormat);

            // The pointer stays valid only until UnlockBitmap is called.
            return (byte*)bitmapData.Scan0.ToPointer();
        }

        public void UnlockBitmap()
        {
            lock (bitmap)
                bitmap.UnlockBits(bitmapData);
            // Clearing the field records that no lock is held.
            bitmapData = null;
        }

    }

}
