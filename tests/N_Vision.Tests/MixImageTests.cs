/*
 * Checks MixImage on 2 x 2 solid bitmaps made by Solid: several blend formulas on one column,
 * brightness offsets with rounding and clamping, and a tint through setColors.
 */
using System.Drawing;
using Xunit;

namespace N_Vision.Tests
{
    public class MixImageTests
    {
        readonly MixImage mixer = new MixImage();

        static Bitmap Solid(Color c)
        {
            Bitmap b = new Bitmap(2, 2);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>
        /// Destination (200, 0, 100) and source (100, 200, 0). For example, Average (7) gives (150,
        /// 100, 50), Multiply (1) gives (78, 0, 0) and Difference (11) gives (100, 200, 100).
        /// </summary>
        [Theory]
        [InlineData(7, 150, 100, 50)]
        [InlineData(1, 78, 0, 0)]
        [InlineData(2, 222, 200, 100)]
        [InlineData(11, 100, 200, 100)]
        [InlineData(3, 189, 0, 0)]
        public void BlendCombinesEachChannelOfTheRectangle(int op, int r, int g, int b)
        {
            using (Bitmap dest = Solid(Color.FromArgb(200, 0, 100)))
            using (Bitmap src = Solid(Color.FromArgb(100, 200, 0)))
            {
                // The rectangle starts at x 1 and is 1 wide and 2 high, so only column 1 is
                // blended.
                mixer.BlendImages(dest, 1, 0, 1, 2, src, 0, 0, (MixImage.BlendOperation)op);
                Assert.Equal(Color.FromArgb(r, g, b), dest.GetPixel(1, 1));
                // Column 0 lies outside the rectangle and keeps the destination colour.
                Assert.Equal(Color.FromArgb(200, 0, 100), dest.GetPixel(0, 1));
            }
        }

        /// <summary>
        /// 0.2 * 255 = 51, giving 151; -0.5 * 255 rounds to -128, and 100 - 128 clamps to 0.
        /// </summary>
        [Theory]
        [InlineData(0.0f, 100)]
        [InlineData(0.2f, 151)]
        [InlineData(-0.5f, 0)]
        public void BrightnessShiftsAllChannels(float amount, int expected)
        {
            using (Bitmap b = Solid(Color.FromArgb(100, 100, 100)))
            {
                mixer.AdjustBrightness(b, amount);
                Assert.Equal(Color.FromArgb(expected, expected, expected), b.GetPixel(0, 0));
            }
        }

        [Fact]
        public void TintRemovesTheOtherChannels()
        {
            using (Bitmap b = Solid(Color.FromArgb(10, 20, 30)))
            {
                // Offsets of -255 send green and blue to 0 whatever their starting value, while
                // red is unchanged.
                mixer.setColors(b, 0, -255, -255);
                Assert.Equal(Color.FromArgb(10, 0, 0), b.GetPixel(1, 1));
            }
        }
    }
}
