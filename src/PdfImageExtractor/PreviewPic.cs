/*
 * A PictureBox that logs any exception thrown while painting and then shows
 * ErrorHelper.ErrorImage, resized to fit, in place of its image.
 */
using System;
using System.Windows.Forms;

namespace PdfImageExtractor
{
public class PreviewPic : PictureBox
	{
		public PreviewPic()
        { }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                base.OnPaint(pe);
            }
            catch (Exception ex)
            {
                // Replacing the failing image with ErrorImage means later paints draw that image
                // instead of throwing again.
                Image = null;
                FlagImaging.ErrorHelper.LogError("Error: PreviewPic: OnPaint:" + Environment.NewLine, ex);
                Image = FlagImaging.ErrorHelper.ErrorImage;
                this.Width = FlagImaging.ErrorHelper.ErrorImage.Width;
                this.Height = FlagImaging.ErrorHelper.ErrorImage.Height;
            }
        }
	}
}
