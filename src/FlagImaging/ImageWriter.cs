using System;
using System.IO;
using System.Windows.Forms;

namespace FlagImaging
{
    class ImageWriter
    {
        // Resize options, as ImageResizer.ResizeImage takes them; no unit set means no resize.
        public static float ResizeWidth = 0;
        public static float ResizeHeight = 0;
        public static bool Proportional = false;
        public static bool InPixels = false;
        public static bool InPercent = false;
        public static bool InInches = false;
        public static bool InCentimetres = false;
        public static bool InPoints = false;
        // 0 keeps the image's DPI.
        public static int HorizontalDpi = 0;
        public static int VerticalDpi = 0;

        /// <summary>
        /// Resizes the image, sets its DPI and saves it to path in its own format; returns path,
        /// or "" when the user keeps an existing file.
        /// </summary>
        public static String SaveImage(System.Drawing.Image image, string path, bool confirmOverwrite)
        {
            if (confirmOverwrite && File.Exists(path)
                && MessageBox.Show("The file " + path + " already exists. Overwrite it?", "Confirm overwrite",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return "";

            System.Drawing.Bitmap bitmap = ImageResizer.ResizeImage((System.Drawing.Bitmap)image, ResizeWidth, ResizeHeight,
                Proportional, InPixels, InPercent, InInches, InCentimetres, InPoints);
            if (HorizontalDpi > 0 && VerticalDpi > 0)
                BitmapResolution.SetDpi(bitmap, HorizontalDpi, VerticalDpi);
            bitmap.Save(path, image.RawFormat);
            if (bitmap != image)
                bitmap.Dispose();
            return path;
        }
    }
}
