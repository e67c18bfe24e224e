using System;

namespace FlagImaging
{
    class ErrorHelper
    {
        // A blank placeholder shown in place of a picture that fails to paint.
        public static readonly System.Drawing.Bitmap ErrorImage = new System.Drawing.Bitmap(32, 32);

        public static void LogError(string message, Exception ex)
        {
            System.Console.WriteLine(message + ex);
        }
    }
}
