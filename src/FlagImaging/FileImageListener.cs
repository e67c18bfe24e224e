/*
 * Saves each image that the iTextSharp content parser reports to its own file, named from a
 * template. The parser calls RenderImage once per image, and the text callbacks do nothing. The
 * name is filled from PageNumber, a running image count, FilePrefix and an extension chosen from
 * the image's PDF filter. The image is then written through ImageWriter or, when SaveToTemp is
 * set, to a fixed temporary name. An error on one image is printed and does not stop the rest of
 * the page.
 */
using System;
using System.IO;
using System.Windows.Forms;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace FlagImaging
{
class FileImageListener : iTextSharp.text.pdf.parser.IRenderListener
	{
        /// <summary>
        /// Passed on unchanged to ImageWriter.SaveImage for every saved image.
        /// </summary>
        public bool ConfirmOverwrite = false;
        public bool SaveToTemp = false;
        /// <summary>
        /// Read when each image is rendered, so it must hold the current page number before that
        /// page is parsed.
        /// </summary>
        public int PageNumber = 0;
        protected string OutputTemplate = "";
        public string FilePrefix = "";
        /// <summary>
        /// Starts at 1 and only ever grows, so numbering runs on across pages for the life of the
        /// listener rather than restarting per page.
        /// </summary>
        private int imageIndex = 1;

        public FileImageListener(string outputTemplate)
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
                PdfName filter = (PdfName)image.Get(PdfName.FILTER);
                if (image == null) return;
                // Images with no Filter entry are skipped without using up an index.
                if (null != filter)
                {
                    using (System.Drawing.Image newImage = image.GetDrawingImage())
                    {
                        if (newImage == null)
                            return;

                        String file_extension = "";

                        // DCT maps to jpg, JPX to jp2, and Flate or LZW to png; any other filter
                        // leaves the extension empty, so the ·e· placeholder becomes nothing.
                        if (filter == PdfName.DCTDECODE)
                        {
                            file_extension = iTextSharp.text.pdf.parser.PdfImageObject.ImageBytesType.JPG.FileExtension;
                        }
                        else if (filter == PdfName.JPXDECODE)
                        {
                            file_extension = iTextSharp.text.pdf.parser.PdfImageObject.ImageBytesType.JP2.FileExtension;
                        }
                        else if (filter == PdfName.FLATEDECODE || filter == PdfName.LZWDECODE)
                        {
                            file_extension = iTextSharp.text.pdf.parser.PdfImageObject.ImageBytesType.PNG.FileExtension;
                        }

                        // Example: template "·N·_·R·_·r·.·e·" with prefix "scan", page 3, index 2
                        // and a DCT image gives "scan_3_2.jpg".
                        path = path.Replace("·R·", PageNumber.ToString()).Replace("·r·", imageIndex.ToString())
                            .Replace("·N·", FilePrefix).Replace("·e·", file_extension);

                        imageIndex = imageIndex + 1;
                        // Temporary output reuses one name per extension, so each image overwrites
                        // the one saved before it.
                        if (SaveToTemp)
                            newImage.Save(System.IO.Path.GetTempPath() + "hf2sn." + file_extension);
                        else
                        {
                            ImageWriter.SaveImage(newImage, path, ConfirmOverwrite);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
         
        }

        public void RenderText(TextRenderInfo renderInfo) { }
	}
}
