/*
 * Resizes a bitmap to a target size given in one unit, chosen by five flags checked in the order
 * pixels, percent, inches, centimetres, points, where the first true flag wins. Physical units
 * become pixels through the image's own horizontal and vertical resolution, and every path then
 * draws into a new bitmap through DrawScaled or ScaleByPercent. When no branch applies, the input
 * is returned unchanged.
 */
namespace FlagImaging
{
    class ImageResizer
    {
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Bitmap image, float width, float height, bool proportional, bool inPixels, bool inPercent, bool inInches, bool inCentimetres, bool inPoints)
        {
            if (inPixels) // Width and height are specified in pixels
            {
                // Calculate proportion
                float ratio = (float)image.Width / (float)image.Height;

                // Both sides are given, so the proportional flag is not read and the aspect ratio
                // may change.
                if (width > 0 && height > 0)
                {
                    return DrawScaled(image, (int)width, (int)height);
                }
                else if (width <= 0)
                {
                    // The width is derived from the height to keep the aspect ratio. A 200x100
                    // source (ratio 2) with height 50 gives width 100, and the int cast truncates.
                    int newWidth = (int)(height * ratio);
                    return DrawScaled(image, newWidth, (int)height);
                }
                else if (height <= 0)
                {
                    // The height is derived from the width, so the same 200x100 source with width
                    // 80 gives 80 / 2 = 40.
                    int newHeight = (int)(width / ratio);
                    return DrawScaled(image, (int)width, newHeight);
                }
            }
            else if (inPercent) // Width and height are specified in PERCENTAGE
            {
                // The first positive value is used as the percentage for both axes, so width 50 on
                // a 200x100 source gives 100x50. If both values are non-positive, nothing returns
                // here and control reaches the final return.
                if (proportional)
                {
                    if (width > 0)
                    {
                        return ScaleByPercent(image, width, width);
                    }
                    else if (height > 0)
                    {
                        return ScaleByPercent(image, height, height);
                    }
                }
                else
                {
                    // Each axis takes its own percentage, so the aspect ratio can change.
                    return ScaleByPercent(image, width, height);
                }
            }
            else if (inInches) // Width and height are specified in INCH
            {
                // Calculate proportion
                float ratio = (float)image.Width / (float)image.Height;
                // Inches times dots per inch give pixels, so 2 inches at 96 dpi is 192 pixels.
                float pixelHeight = height * image.VerticalResolution;
                float pixelWidth = width * image.HorizontalResolution;

                if (width > 0 && height > 0)
                {
                    return DrawScaled(image, (int)pixelWidth, (int)pixelHeight);
                }
                else if (width <= 0)
                {
                    int newWidth = (int)(pixelHeight * ratio);
                    return DrawScaled(image, newWidth, (int)pixelHeight);
                }
                else if (height <= 0)
                {
                    int newHeight = (int)(pixelWidth / ratio);
                    return DrawScaled(image, (int)pixelWidth, newHeight);
                }
            }
            else if (inCentimetres) // Width and height are specified in CENTIMETRES
            {
                // Calculate proportion
                float ratio = (float)image.Width / (float)image.Height;
                // Centimetres are divided by 2.54 to get inches before the dpi is applied, so 5.08
                // cm at 96 dpi gives 192 pixels.
                float pixelHeight = (1f / 2.54f) * (height * image.VerticalResolution);
                float pixelWidth = (1f / 2.54f) * (width * image.HorizontalResolution);

                if (width > 0 && height > 0)
                {
                    return DrawScaled(image, (int)pixelWidth, (int)pixelHeight);
                }
                else if (width <= 0)
                {
                    int newWidth = (int)(pixelHeight * ratio);
                    return DrawScaled(image, newWidth, (int)pixelHeight);
                }
                else if (height <= 0)
                {
                    int newHeight = (int)(pixelWidth / ratio);
                    return DrawScaled(image, (int)pixelWidth, newHeight);
                }
            }
            else if (inPoints) // Width and height are specified in POINTS
            {
                // Calculate proportion
                float ratio = (float)image.Width / (float)image.Height;
                // A point is 1/72 inch, so 72 points at 96 dpi gives 96 pixels.
                float pixelHeight = height * image.VerticalResolution / 72f;
                float pixelWidth = width * image.HorizontalResolution / 72f;

                if (width > 0 && height > 0)
                {
                    return DrawScaled(image, (int)pixelWidth, (int)pixelHeight);
                }
                else if (width <= 0)
                {
                    int newWidth = (int)(pixelHeight * ratio);
                    return DrawScaled(image, newWidth, (int)pixelHeight);
                }
                else if (height <= 0)
                {
                    int newHeight = (int)(pixelWidth / ratio);
                    return DrawScaled(image, (int)pixelWidth, newHeight);
                }
            }
            // The caller gets the same instance back, not a copy.
            return image;
        }
        /// <summary>
        /// Stretches the whole source onto a new bitmap of exactly width by height. Both must be
        /// positive, or the Bitmap constructor throws. The caller owns the result, and the source
        /// is not disposed.
        /// </summary>
        public static System.Drawing.Bitmap DrawScaled(System.Drawing.Bitmap image, int width, int height)
        {
            System.Drawing.Bitmap result = new System.Drawing.Bitmap(width, height);

            // The using block disposes the Graphics before the bitmap is returned.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
                graphics.DrawImage(image, 0, 0, width, height);

            return result;
        }
        public static System.Drawing.Bitmap ScaleByPercent(System.Drawing.Bitmap image, float widthPercent, float heightPercent)
        {
            // Percentages of the original size are truncated, so 33% of 200 gives 66.
            var width = (int)(widthPercent / 100f * image.Width);
            var height = (int)(heightPercent / 100f * image.Height);

            System.Drawing.Bitmap result = new System.Drawing.Bitmap(width, height);

            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
                graphics.DrawImage(image, 0, 0, width, height);

            return result;
        }
    }
}
