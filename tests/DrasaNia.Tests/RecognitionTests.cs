using System;
using System.Drawing;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class RecognitionTests
    {
        [Fact]
        public void ATemplateWithADontCareCornerIsFoundOnAScreenWithoutRed()
        {
            // A white 2x2 block at (4,3) on a black screen; the template's red corner matches anything.
            using (var screen = new Bitmap(10, 10))
            using (var template = new Bitmap(2, 2))
            {
                using (var g = Graphics.FromImage(screen))
                    g.Clear(Color.Black);
                screen.SetPixel(5, 3, Color.White); screen.SetPixel(4, 4, Color.White); screen.SetPixel(5, 4, Color.White);
                template.SetPixel(0, 0, Color.Red); template.SetPixel(1, 0, Color.White);
                template.SetPixel(0, 1, Color.White); template.SetPixel(1, 1, Color.White);
                Assert.Equal(new Point(4, 3), RequestThread.FindTemplate(screen, template, 60));
            }
        }

        [Fact]
        public void TheFiltersMeasureEverySpreadAndReturnAndPlaceTheirResults()
        {
            // Red 250, green 150, blue 50: the red-blue spread of 200 damps the darkest channel,
            // 50 * (1 - 200/255).
            Assert.Equal(new[] { 10 }, RequestThread.SuppressColour(new[] { 250 << 16 | 150 << 8 | 50 }, 1));

            // The brightest pixel becomes 255, its bright neighbour 192 and the rest 0.
            Assert.Equal(new[] { 0, 255, 192, 0 }, RequestThread.MarkBrightest(new[] { 10, 100, 70, 50 }, 0, 0));

            // A lone bright pixel under a sharpening kernel stays where it was.
            var image = new int[10 * 10];
            image[5 + 5 * 10] = 100;
            int[] sharpened = RequestThread.Sharpen(image, 9, 10, 10);
            Assert.Equal(5 + 5 * 10, Array.IndexOf(sharpened, 255));
        }
    }
}
