// Stand-in for iTextSharp 5's parser listener and what it is handed.
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    public interface IRenderListener
    {
        void BeginTextBlock();
        void EndTextBlock();
        void RenderImage(ImageRenderInfo renderInfo);
        void RenderText(TextRenderInfo renderInfo);
    }

    public class ImageRenderInfo
    {
        private readonly IPdfImage image;

        internal ImageRenderInfo(IPdfImage image)
        {
            this.image = image;
        }

        public PdfImageObject GetImage()
        {
            return new PdfImageObject(image);
        }
    }

    // Text is not parsed: no TextRenderInfo is ever handed to a listener.
    public class TextRenderInfo
    {
    }
}
