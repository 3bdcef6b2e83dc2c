/*
 * Static helpers for text and images: padding text into columns, getting an indexed palette for a
 * color count, finding a GDI+ encoder by format, and scaling images into new bitmaps. Each image
 * method disposes the temporary Bitmap or Graphics it creates, and the bitmap it returns is left
 * for the caller to dispose.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace Velnodex
{
    internal static class Tools
    {
        public static class Strings
        {
            /// <summary>
            /// Pads with spacer until the right text starts at column length. The right text's own
            /// length is not counted, and no spacer is added when left is already length or longer.
            /// For example, ("ab", "9", '.', 5) gives "ab...9".
            /// </summary>
            public static string AlignLeftRight(string left, string right, char spacer, int length)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(left);

                int end = length - left.Length;
                for (int i = 0; i < end; i++)
                {
                    sb.Append(spacer);
                }

                sb.Append(right);

                return sb.ToString();
            }
        }

        public static class Images
        {
            /// <summary>
            /// Chooses the smallest indexed format for nColors: up to 2 gives 1 bpp, 3 to 16 gives
            /// 4 bpp, and above 16 gives 8 bpp. It returns the palette of a 1x1 bitmap in that
            /// format.
            /// </summary>
            public static System.Drawing.Imaging.ColorPalette GetColorPalette(uint nColors)
            {
                // what pixel format should we try to use for this bitmap
                System.Drawing.Imaging.PixelFormat pf = PixelFormat.Format1bppIndexed;
                if (nColors > 2)
                {
                    pf = PixelFormat.Format4bppIndexed;
                }
                if (nColors > 16)
                {
                    pf = PixelFormat.Format8bppIndexed;
                }

                System.Drawing.Imaging.ColorPalette pl;
                Bitmap bm = new Bitmap(1, 1, pf);

                pl = bm.Palette;

                bm.Dispose();
                
                return pl;
            }

            /// <summary>
            /// Returns the first installed encoder whose FormatID equals the format's Guid, or null
            /// when none matches.
            /// </summary>
            public static ImageCodecInfo FindEncoder(ImageFormat format)
            {
                if (format == null)
                    throw new ArgumentNullException("format");

                foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders())
                {
                    if (encoder.FormatID.Equals(format.Guid))
                        return encoder;
                }
                return null;
            }

            /// <summary>
            /// Scales by the longer side so the image fills that side of size, then centers the
            /// result. For example, 400x200 into 100x100 gives scale 0.25, which draws at 100x50 at
            /// offset (0, 25).
            /// </summary>
            public static System.Drawing.Image MakeThumbnail(System.Drawing.Image original, Size size)
            {
                Bitmap thumbnail = new Bitmap(size.Width, size.Height);
                Graphics graphic = Graphics.FromImage(thumbnail);

                float scale;

                if (original.Width > original.Height)
                {
                    scale = (float)size.Width / original.Width;
                }
                else
                {
                    scale = (float)size.Height / original.Height;
                }

                SizeF scaledSize = new SizeF(scale * original.Width, scale * original.Height);
                PointF offset = new PointF();
                offset.X = (size.Width - scaledSize.Width) / 2.0f;
                offset.Y = (size.Height - scaledSize.Height) / 2.0f;

                graphic.DrawImage(original, offset.X, offset.Y, scaledSize.Width, scaledSize.Height);
                graphic.Dispose();
                return thumbnail;
            }

            public static Image MakeThumbnailEx(Image original, int maxSize)
            {
                SizeF newSize = new SizeF();
                // The longer side becomes maxSize and the other side is truncated to an int. For
                // example, 1000x750 with maxSize 200 gives 200x150. A very thin image keeps at
                // least 1 pixel on its short side.
                if (original.Width > original.Height)
                {
                    newSize.Height = Math.Max(1, (int)(original.Height * ((float)maxSize / original.Width)));
                    newSize.Width = maxSize;
                }
                else
                {
                    newSize.Width = Math.Max(1, (int)(original.Width * ((float)maxSize / original.Height)));
                    newSize.Height = maxSize;
                }

                // The image is stretched over the whole bitmap from its origin, so no border is
                // left. A maxSize larger than the original side enlarges the image.
                Bitmap thumbnail = new Bitmap((int)newSize.Width, (int)newSize.Height);
                Graphics graphic = Graphics.FromImage(thumbnail);
                graphic.DrawImage(original, 0.0f, 0.0f, newSize.Width, newSize.Height);
                graphic.Dispose();

                return thumbnail;
            }
        }
    }
}
