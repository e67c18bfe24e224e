/*
 * Checks ImageWriter.SaveImage on a 400×200 PNG: resizing in pixels, percent, inches and points,
 * when DPI is applied, and overwriting. Each test sets only the static options it needs, so the
 * constructor resets all of them first.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FlagImaging;
using Xunit;

namespace PdfImageExtractor.Tests
{
    public class ImageWriterTests
    {
        private readonly string folder = MainWindowTests.NewFolder();

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every one.
        /// </summary>
        public ImageWriterTests()
        {
            ImageWriter.ResizeWidth = ImageWriter.ResizeHeight = 0;
            ImageWriter.Proportional = ImageWriter.InPixels = ImageWriter.InPercent = false;
            ImageWriter.InInches = ImageWriter.InCentimetres = ImageWriter.InPoints = false;
            ImageWriter.HorizontalDpi = ImageWriter.VerticalDpi = 0;
        }

        // A 400×200 PNG image, read back at 96 DPI.
        private static Image Png()
        {
            return Image.FromStream(new MemoryStream(MainWindowTests.Encode(400, 200, ImageFormat.Png)));
        }

        private Size SavedSize(float width, float height)
        {
            ImageWriter.ResizeWidth = width;
            ImageWriter.ResizeHeight = height;
            string path = Path.Combine(folder, Path.GetRandomFileName() + ".png");
            Assert.Equal(path, ImageWriter.SaveImage(Png(), path, false));
            return MainWindowTests.SizeOf(path);
        }

        [Fact]
        public void ResizesByPixelsDerivingAMissingSide()
        {
            ImageWriter.InPixels = true;
            // A zero side is derived from the 2:1 ratio, so height 50 gives width 100; when both
            // sides are given they are used as they are.
            Assert.Equal(new Size(100, 50), SavedSize(0, 50));
            Assert.Equal(new Size(100, 50), SavedSize(100, 0));
            Assert.Equal(new Size(30, 70), SavedSize(30, 70));
        }

        [Fact]
        public void ResizesByPercentWithAndWithoutProportion()
        {
            ImageWriter.InPercent = true;
            // Without proportion each side takes its own percentage, 50% of 400 and 25% of 200;
            // with it the width's 50% applies to both, and a zero width falls back to the height's
            // 25%.
            Assert.Equal(new Size(200, 50), SavedSize(50, 25));
            ImageWriter.Proportional = true;
            Assert.Equal(new Size(200, 100), SavedSize(50, 25));
            Assert.Equal(new Size(100, 50), SavedSize(0, 25));
        }

        [Fact]
        public void ResizesByInchesAndPointsAgainstTheImagesDpi()
        {
            ImageWriter.InInches = true;
            // The PNG reads back at 96 DPI, so 2 inches is 192 pixels, and 144 points is also 2
            // inches.
            Assert.Equal(new Size(192, 96), SavedSize(2, 0));
            ImageWriter.InInches = false;
            ImageWriter.InPoints = true;
            Assert.Equal(new Size(192, 96), SavedSize(144, 0));
        }

        [Fact]
        public void SetsTheDpiOnlyWhenBothValuesAreGiven()
        {
            Image image = Png();
            ImageWriter.HorizontalDpi = 300;
            ImageWriter.SaveImage(image, Path.Combine(folder, "a.png"), false);
            // With only the horizontal DPI set, the resolution stays as it was.
            Assert.Equal(96f, image.HorizontalResolution);
            ImageWriter.VerticalDpi = 150;
            ImageWriter.SaveImage(image, Path.Combine(folder, "b.png"), false);
            // With no unit set, the test expects the caller's own image to carry the new DPI.
            Assert.Equal(300f, image.HorizontalResolution);
            Assert.Equal(150f, image.VerticalResolution);
        }

        [Fact]
        public void OverwritesAnExistingFileWhenNotAskedToConfirm()
        {
            string path = Path.Combine(folder, "existing.png");
            // The file holds text, not an image, so reading a 400×200 size back shows it was
            // replaced without a prompt.
            File.WriteAllText(path, "not an image");
            Assert.Equal(path, ImageWriter.SaveImage(Png(), path, false));
            Assert.Equal(new Size(400, 200), MainWindowTests.SizeOf(path));
        }
    }
}
