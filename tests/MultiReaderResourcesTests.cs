/*
 * Loads every bitmap exposed by the MultiReader resources and checks its size: all are 16 by 16
 * except ZoomOutButton_17x17, which is 17 by 17.
 */
using System.Drawing;
using MultiReader.Properties;
using Xunit;

namespace Tests
{
    public class MultiReaderResourcesTests
    {
        [Fact]
        public void EveryResourcePropertyReturnsABitmapOfItsSize()
        {
            var bitmaps = new[]
            {
                Resources._112_Minus_Blue_16x16_72, Resources._112_Minus_Grey_16x16_72,
                Resources._112_Plus_Blue_16x16_72, Resources._112_Plus_Grey_16x16_72,
                Resources.NavigateBackwards_6270, Resources.NavigateForward_6271, Resources.ZoomOut_12927,
            };
            foreach (Bitmap bitmap in bitmaps)
            {
                Assert.Equal(new Size(16, 16), bitmap.Size);
            }
            Assert.Equal(new Size(17, 17), Resources.ZoomOutButton_17x17.Size);
        }
    }
}
