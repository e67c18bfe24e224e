/*
 * Saves each image the iTextSharp parser reports, like the filter-based listener, but takes the
 * encoded bytes and file type from iTextSharp directly. RenderImage fills the same name
 * placeholders and loads the bytes into a System.Drawing image through a memory stream. It then
 * saves the image via ImageWriter or to a fixed temporary png name.
 */
using System;
using System.IO;
using System.Windows.Forms;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace FlagImaging
{
class StreamImageListener : iTextSharp.text.pdf.parser.IRenderListener
	{
        public bool ConfirmOverwrite = false;
        public bool SaveToTemp = false;
        public int PageNumber = 0;
        public string FilePrefix = "";
        protected string OutputTemplate = "";
        private int imageIndex = 1;

        public StreamImageListener(string outputTemplate)
        {
            this.OutputTemplate = outputTemplate;
        }
        public void BeginTextBlock() { }
        public void EndTextBlock() { }

        public void RenderImage(ImageRenderInfo renderInfo)
        {
            try
            {
                string path = OutputTemplate;

                iTextSharp.text.pdf.parser.PdfImageObject image = renderInfo.GetImage();
                // A null image returns before an index is taken, so only images that get past this
                // point are numbered.
                if (image == null) return;

                // The extension comes from GetFileType, so the name follows the format of the
                // stored bytes.
                path = path.Replace("·R·", PageNumber.ToString()).Replace("·r·", imageIndex.ToString())
                    .Replace("·N·", FilePrefix).Replace("·e·", image.GetFileType());
                imageIndex = imageIndex + 1;

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(image.GetImageAsBytes(), 0, image.GetImageAsBytes().Length);
                    ms.Flush();
                    // Write leaves the position at the end; rewinding lets FromStream read the
                    // image from the start.
                    ms.Position = 0;

                    // img is disposed inside the stream's block, since an image made by FromStream
                    // needs its stream for as long as it lives.
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                    {
                        // The temporary name always ends in .png whatever format the bytes hold,
                        // and each image overwrites it.
                        if (SaveToTemp)
                            img.Save(System.IO.Path.GetTempPath() + "hf2sn.png");
                        else
                        {
                            ImageWriter.SaveImage(img, path, ConfirmOverwrite);
                        }
                    }

                    ms.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are printed and swallowed. The index has already advanced by then, so a
                // failed image leaves a gap in the numbering.
                System.Console.WriteLine(ex.Message);
            }
        }

        public void RenderText(TextRenderInfo renderInfo) { }
	}
}
