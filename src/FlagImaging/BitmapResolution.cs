/*
 * Sets a bitmap's horizontal and vertical DPI in place and returns that same instance.
 */
namespace FlagImaging {
    class BitmapResolution {

        public static System.Drawing.Bitmap SetDpi(System.Drawing.Bitmap image, int horizontalDpi, int verticalDpi) {
            image.SetResolution(horizontalDpi, verticalDpi);
            return image;
        }
    }
}
