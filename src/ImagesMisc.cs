using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;

    class ImagesMisc
    {
        public static byte[] Image2ByteArray(Image img)
        {
            // A null image gives an empty array rather than an exception, so callers can store it
            // directly.
            if (img == null) return new byte[0];
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encoded as JPEG regardless of the source format, so transparency is lost.
                img.Save(ms, ImageFormat.Jpeg);
                // Convert Image to byte[]
                return ms.ToArray();
            }
        }
        public static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The smaller of the two ratios is used so the result fits inside size with the aspect
            // kept; 400x200 into 100x100 gives ratios 0.25 and 0.5, so the result is 100x50.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW) nPercent = nPercentH;
            else nPercent = nPercentW;


            // Truncation can produce zero for a very thin image, and a zero width or height makes
            // new Bitmap throw, so each side is kept at one pixel or more.
            int destWidth = Math.Max(1, (int)(sourceWidth * nPercent));
            int destHeight = Math.Max(1, (int)(sourceHeight * nPercent));

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.Bilinear;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }
    }
