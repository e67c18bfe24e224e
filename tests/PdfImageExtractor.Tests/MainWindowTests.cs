/*
 * Drives the main window end to end: builds a two-page PDF with PdfPig, fills the window's fields,
 * clicks its buttons and reads the written files back to check their names and pixel sizes.
 * NewFolder, Encode and SizeOf are shared with ImageWriter's tests, and parallel runs are turned
 * off because both sets change ImageWriter's static options.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FlagImaging;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;

// The window's tests and ImageWriter's share ImageWriter's static options.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PdfImageExtractor.Tests
{
    public class MainWindowTests
    {
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static byte[] Encode(int width, int height, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.SteelBlue);
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        internal static Size SizeOf(string path)
        {
            // Disposing the image releases the file that Image.FromFile holds open.
            using (Image image = Image.FromFile(path))
                return image.Size;
        }

        // Two pages, each with a JPEG and then a PNG image, all of different sizes.
        private static string BuildPdf(string folder)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // Scales 1 and 2 give page 1 a 40×30 JPEG and a 20×50 PNG, and page 2 an 80×60 JPEG
            // and a 40×100 PNG.
            foreach (int scale in new[] { 1, 2 })
            {
                PdfPageBuilder page = builder.AddPage(PageSize.A4);
                page.AddJpeg(Encode(40 * scale, 30 * scale, ImageFormat.Jpeg), new PdfRectangle(50, 500, 250, 650));
                page.AddPng(Encode(20 * scale, 50 * scale, ImageFormat.Png), new PdfRectangle(50, 200, 250, 350));
            }
            string path = Path.Combine(folder, "sample.pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        private static frmMain OpenWindow(string folder)
        {
            frmMain window = new frmMain();
            // The window is shown so its buttons can be selected; PerformClick does nothing on a
            // button that is not visible.
            window.Show();
            window.txtPdf.Text = BuildPdf(folder);
            window.txtOutput.Text = Path.Combine(folder, "·N·_·R·_·r·.·e·");
            return window;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExtractWritesEveryImageByTheTemplateAndResizesIt(bool typeFromBytes)
        {
            string folder = NewFolder();
            using (frmMain window = OpenWindow(folder))
            {
                window.chkTypeFromBytes.Checked = typeFromBytes;
                window.btnExtract.PerformClick();
                Assert.Equal("2 pages done.", window.lblStatus.Text);
                // The expected file names are built from the PDF's name, the page number, the
                // image number and the image's type.
                Assert.Equal(new Size(40, 30), SizeOf(Path.Combine(folder, "sample_1_1.jpg")));
                Assert.Equal(new Size(20, 50), SizeOf(Path.Combine(folder, "sample_1_2.png")));
                // One listener runs over every page, so the image number goes on across pages.
                Assert.Equal(new Size(80, 60), SizeOf(Path.Combine(folder, "sample_2_3.jpg")));
                Assert.Equal(new Size(40, 100), SizeOf(Path.Combine(folder, "sample_2_4.png")));

                // The second run uses Pixels with width 10 and height 0, so each height is
                // derived: 40×30 gives 10×7.5, expected as 10×7, and 40×100 gives 10×25.
                window.txtOutput.Text = Path.Combine(folder, "small_·R·_·r·.·e·");
                window.cboUnit.SelectedIndex = 1;
                window.nudWidth.Value = 10;
                window.btnExtract.PerformClick();
                Assert.Equal(new Size(10, 7), SizeOf(Path.Combine(folder, "small_1_1.jpg")));
                Assert.Equal(new Size(10, 25), SizeOf(Path.Combine(folder, "small_2_4.png")));
            }
        }

        [Fact]
        public void PreviewShowsThePagesLastImage()
        {
            using (frmMain window = OpenWindow(NewFolder()))
            {
                window.nudPage.Value = 2;
                window.btnPreview.PerformClick();
                // Page 2's last image is the 40×100 PNG, so that is what the preview is expected
                // to show.
                Assert.Equal(new Size(40, 100), window.picPreview.Image.Size);
            }
        }

        [Fact]
        public void APictureThatFailsToPaintIsReplacedByTheErrorImage()
        {
            using (frmMain window = new frmMain())
            {
                window.Show();
                Bitmap broken = new Bitmap(10, 10);
                window.picPreview.Image = broken;
                // Disposing the bitmap before it is painted makes the paint fail; Refresh paints
                // at once, and the control is expected to swap in ErrorHelper's shared ErrorImage.
                broken.Dispose();
                window.picPreview.Refresh();
                Assert.Same(ErrorHelper.ErrorImage, window.picPreview.Image);
            }
        }
    }
}
