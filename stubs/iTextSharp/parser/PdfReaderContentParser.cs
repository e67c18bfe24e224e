// Stand-in for iTextSharp 5's PdfReaderContentParser: hands each image drawn on a page to the
// listener, in the order PdfPig reads them.
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    public class PdfReaderContentParser
    {
        private readonly PdfReader reader;

        public PdfReaderContentParser(PdfReader reader)
        {
            this.reader = reader;
        }

        public void ProcessContent(int pageNumber, IRenderListener listener)
        {
            foreach (IPdfImage image in reader.Document.GetPage(pageNumber).GetImages())
                listener.RenderImage(new ImageRenderInfo(image));
        }
    }
}
