/*
 * Changes a Bitmap's pixels in place. BlendImages combines each colour channel of a source region
 * with the matching destination region through one of the BlendOperation formulas, while
 * AdjustBrightness and setColors add fixed offsets to every channel. Each operation takes the same
 * path: readPixels copies a rectangle into an int array of 32-bit ARGB values, the array is
 * changed, and writePixels copies it back into the same rectangle. Alpha is never changed; only
 * red, green and blue pass through blend or clamp.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace N_Vision
{
    /// <summary>
    /// Pixel operations on the base image: blending a second image into it, brightness and tint.
    /// All of them change the given bitmap in place.
    /// </summary>
    class MixImage
    {
        /// <summary>
        /// Ways to combine a destination (base) channel a with a source (blend) channel b.
        /// </summary>
        public enum BlendOperation
        {
            /// <summary>
            /// Normal has no case of its own in blend, so it reaches the default branch and yields
            /// the source channel unchanged.
            /// </summary>
            Normal = 0,
            Multiply = 1,
            Screen = 2,
            Overlay = 3,
            Darken = 4,
            Lighten = 5,
            ColorDodge = 6,
            Average = 7,
            ColorBurn = 8,
            HardLight = 9,
            SoftLight = 10,
            Difference = 11,
            Exclusion = 12,
            Add = 13,
            Subtract = 14,
            LinearBurn = 15,
            LinearLight = 16,
            VividLight = 17,
            PinLight = 18,
            HardMix = 19,
            Negation = 20,
            Reflect = 21,
            Glow = 22,
            Phoenix = 23
        }

        #region Perform

        /// <summary>
        /// blends srcImage, from (srcX, srcY), into the given rectangle of destImage
        /// </summary>
        public void BlendImages(Bitmap destImage, int destX, int destY, int destWidth, int destHeight, Image srcImage, int srcX, int srcY, BlendOperation blendOp)
        {
            // Width and height are cut to what fits in both images to the right of and below the
            // start points. Example: a 2-wide destination with destX 1 and destWidth 1, and a
            // 2-wide source from srcX 0, gives min(1, 2 - 1, 2 - 0) = 1.
            int width = Math.Min(Math.Min(destWidth, destImage.Width - destX), srcImage.Width - srcX);
            int height = Math.Min(Math.Min(destHeight, destImage.Height - destY), srcImage.Height - srcY);
            // With no overlap the method returns before any bitmap is locked or copied.
            if (width <= 0 | height <= 0) return;

            // LockBits exists only on Bitmap, so any other Image is copied first; that copy is
            // disposed at the end and the caller's image is left alone.
            Bitmap src = srcImage as Bitmap ?? new Bitmap(srcImage);
            // Both arrays have width * height entries in row order, so index i refers to the same
            // relative pixel in source and destination.
            int[] srcPixels = readPixels(src, new Rectangle(srcX, srcY, width, height));
            Rectangle destRect = new Rectangle(destX, destY, width, height);
            int[] destPixels = readPixels(destImage, destRect);
            for (int i = 0; i < destPixels.Length; i++)
            {
                Color a = Color.FromArgb(destPixels[i]);
                Color b = Color.FromArgb(srcPixels[i]);
                // The destination's alpha is kept and the source's alpha is ignored.
                destPixels[i] = Color.FromArgb(a.A, blend(a.R, b.R, blendOp), blend(a.G, b.G, blendOp), blend(a.B, b.B, blendOp)).ToArgb();
            }
            writePixels(destImage, destRect, destPixels);
            if (src != srcImage) src.Dispose();
        }

        /// <summary>
        /// changes the brightness of an image: amount -1 to 1, 0 leaves it unchanged
        /// </summary>
        public void AdjustBrightness(Image image, float amount)
        {
            // Math.Round rounds halves to even, so 0.2 gives 51 and -0.5 gives -127.5, which
            // becomes -128; an offset of 0 skips all pixel work.
            int offset = (int)Math.Round(amount * 255);
            // The cast throws for any Image that is not a Bitmap.
            if (offset != 0) setColors((Bitmap)image, offset, offset, offset);
        }

        /// <summary>
        /// adds the offsets to each pixel's channels, clamped to 0..255
        /// </summary>
        public void setColors(Bitmap image, int red, int green, int blue)
        {
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            int[] pixels = readPixels(image, rect);
            for (int i = 0; i < pixels.Length; i++)
            {
                Color c = Color.FromArgb(pixels[i]);
                // Each sum is clamped on its own, so 100 + 51 gives 151 and 100 - 128 gives 0
                // rather than wrapping.
                pixels[i] = Color.FromArgb(c.A, clamp(c.R + red), clamp(c.G + green), clamp(c.B + blue)).ToArgb();
            }
            writePixels(image, rect, pixels);
        }
        #endregion

        /// <summary>
        /// a is the destination channel and b the source channel, both 0..255. Integer division
        /// truncates, and clamp is applied only in the formulas whose result can leave 0..255.
        /// </summary>
        private int blend(int a, int b, BlendOperation blendOp)
        {
            switch (blendOp)
            {
                // Example: 200 and 100 give 20000 / 255 = 78.
                case BlendOperation.Multiply: return a * b / 255;
                // Example: 200 and 100 give 255 - 55 * 155 / 255 = 255 - 33 = 222.
                case BlendOperation.Screen: return 255 - (255 - a) * (255 - b) / 255;
                // Overlay is HardLight with the roles swapped, so the destination decides which
                // half applies. Example: a = 200, b = 100 becomes HardLight(100, 200) = 255 - 2 *
                // 155 * 55 / 255 = 189.
                case BlendOperation.Overlay: return blend(b, a, BlendOperation.HardLight);
                case BlendOperation.Darken: return Math.Min(a, b);
                case BlendOperation.Lighten: return Math.Max(a, b);
                // The b == 255 test keeps the divisor 255 - b from reaching zero; large quotients
                // such as 100 * 255 / 55 = 463 are clamped to 255.
                case BlendOperation.ColorDodge: return b == 255 ? 255 : clamp(a * 255 / (255 - b));
                case BlendOperation.Average: return (a + b) / 2;
                // The b == 0 test keeps the division by b from dividing by zero.
                case BlendOperation.ColorBurn: return b == 0 ? 0 : clamp(255 - (255 - a) * 255 / b);
                // Below 128 the source acts like a doubled multiply, and from 128 up like a
                // doubled screen.
                case BlendOperation.HardLight: return b < 128 ? 2 * a * b / 255 : 255 - 2 * (255 - a) * (255 - b) / 255;
                // Mixes multiply (a * b / 255) and screen, weighted by the destination: (255 - a)
                // for the multiply part and a for the screen part, then divided by 255.
                case BlendOperation.SoftLight: return ((255 - a) * (a * b / 255) + a * (255 - (255 - a) * (255 - b) / 255)) / 255;
                case BlendOperation.Difference: return Math.Abs(a - b);
                case BlendOperation.Exclusion: return a + b - 2 * a * b / 255;
                case BlendOperation.Add: return clamp(a + b);
                case BlendOperation.Subtract: return clamp(a - b);
                case BlendOperation.LinearBurn: return clamp(a + b - 255);
                case BlendOperation.LinearLight: return clamp(a + 2 * b - 255);
                // The source's two halves are stretched to 0..254 and handed to ColorBurn or
                // ColorDodge, whose own guards handle the ends; b = 128 gives ColorDodge with 0,
                // which returns a.
                case BlendOperation.VividLight: return b < 128 ? blend(a, 2 * b, BlendOperation.ColorBurn) : blend(a, 2 * (b - 128), BlendOperation.ColorDodge);
                case BlendOperation.PinLight: return b < 128 ? Math.Min(a, 2 * b) : Math.Max(a, 2 * (b - 128));
                case BlendOperation.HardMix: return a + b >= 255 ? 255 : 0;
                // Equals 255 minus the distance of a + b from 255, so a sum of exactly 255 gives
                // 255.
                case BlendOperation.Negation: return 255 - Math.Abs(255 - a - b);
                // Guarded like ColorDodge because 255 - b is the divisor.
                case BlendOperation.Reflect: return b == 255 ? 255 : clamp(a * a / (255 - b));
                // Here the destination is the divisor, so a == 255 is the guarded case.
                case BlendOperation.Glow: return a == 255 ? 255 : clamp(b * b / (255 - a));
                // Equals 255 - |a - b|; for example, 200 and 100 give 155.
                case BlendOperation.Phoenix: return Math.Min(a, b) - Math.Max(a, b) + 255;
                // Covers Normal and any value outside the enum.
                default: return b;
            }
        }

        /// <summary>
        /// Limits a channel value to 0..255.
        /// </summary>
        private int clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        /// <summary>
        /// The whole bitmap is locked rather than just rect, so each row's address is worked out by
        /// hand: Scan0 plus (rect.Y + row) * Stride plus 4 bytes per pixel. Example: a 2-wide
        /// bitmap has a stride of 8, so row 1 at X = 1 starts 12 bytes in.
        /// </summary>
        private int[] readPixels(Bitmap image, Rectangle rect)
        {
            // Locking as Format32bppArgb presents each pixel as one int in the same layout as
            // Color.ToArgb, so Color.FromArgb can read it directly.
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[rect.Width * rect.Height];
            for (int row = 0; row < rect.Height; row++)
            {
                // Rows are copied one at a time because Stride can be larger than width * 4.
                Marshal.Copy(data.Scan0 + (rect.Y + row) * data.Stride + rect.X * 4, pixels, row * rect.Width, rect.Width);
            }
            // The bitmap has to be unlocked before writePixels locks it again.
            image.UnlockBits(data);
            return pixels;
        }

        /// <summary>
        /// Mirrors readPixels row for row, so the array has to come from readPixels on the same
        /// rect.
        /// </summary>
        private void writePixels(Bitmap image, Rectangle rect, int[] pixels)
        {
            // ReadWrite fills the buffer with the current pixels, so pixels outside rect are
            // written back unchanged on unlock.
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int row = 0; row < rect.Height; row++)
            {
                Marshal.Copy(pixels, row * rect.Width, data.Scan0 + (rect.Y + row) * data.Stride + rect.X * 4, rect.Width);
            }
            image.UnlockBits(data);
        }
    }
}
