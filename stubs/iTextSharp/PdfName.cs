// Stand-in for iTextSharp 5's PdfName: only the names that the listeners compare. A name read
// from a PDF comes back as the same instance as its static field, so == compares them.
using System.Collections.Generic;

namespace iTextSharp.text.pdf
{
    public class PdfName
    {
        private static readonly Dictionary<string, PdfName> names = new Dictionary<string, PdfName>();

        public static readonly PdfName FILTER = Of("Filter");
        public static readonly PdfName DCTDECODE = Of("DCTDecode");
        public static readonly PdfName JPXDECODE = Of("JPXDecode");
        public static readonly PdfName FLATEDECODE = Of("FlateDecode");
        public static readonly PdfName LZWDECODE = Of("LZWDecode");

        internal readonly string Name;

        private PdfName(string name)
        {
            Name = name;
        }

        internal static PdfName Of(string name)
        {
            lock (names)
            {
                PdfName pdfName;
                if (!names.TryGetValue(name, out pdfName))
                    names[name] = pdfName = new PdfName(name);
                return pdfName;
            }
        }

        public override string ToString()
        {
            return "/" + Name;
        }
    }
}
