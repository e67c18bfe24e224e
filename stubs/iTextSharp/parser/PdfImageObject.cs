// Stand-in for iTextSharp 5's PdfImageObject: JPEG and JPEG 2000 images keep their stored bytes,
// the others are decoded to PNG by PdfPig.
using System;
using System.IO;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Tokens;

namespace iTextSharp.text.pdf.parser
{
    public class PdfImageObject
    {
        /// <summary>
        /// This stub has only PNG, JPG and JP2; iTextSharp's ImageBytesType also has CCITT and
        /// JBIG2.
        /// </summary>
        public class ImageBytesType
        {
            public static readonly ImageBytesType PNG = new ImageBytesType("png");
            public static readonly ImageBytesType JPG = new ImageBytesType("jpg");
            public static readonly ImageBytesType JP2 = new ImageBytesType("jp2");

            public readonly string FileExtension;

            private ImageBytesType(string fileExtension)
            {
                FileExtension = fileExtension;
            }
        }

        private readonly IPdfImage image;
        private readonly ImageBytesType type = ImageBytesType.PNG;
        private readonly byte[] bytes;

        internal PdfImageObject(IPdfImage image)
        {
            this.image = image;
            object filter = Get(PdfName.FILTER);
            if (filter == PdfName.DCTDECODE || filter == PdfName.JPXDECODE)
            {
                type = filter == PdfName.DCTDECODE ? ImageBytesType.JPG : ImageBytesType.JP2;
                bytes = image.RawBytes.ToArray();
            }
            else if (!image.TryGetPng(out bytes))
                throw new NotSupportedException("The image's data cannot be decoded.");
        }

        /// <summary>
        /// The entry of the image's dictionary: a name as a PdfName, any other value as PdfPig's token.
        /// </summary>
        public object Get(PdfName key)
        {
            IToken token;
            // Gives back this stub's PdfName or a PdfPig token, where iTextSharp returns its own
            // PdfObject from the image dictionary.
            if (!image.ImageDictionary.Data.TryGetValue(key.Name, out token))
                return null;
            NameToken name = token as NameToken;
            return name != null ? PdfName.Of(name.Data) : (object)token;
        }

        public byte[] GetImageAsBytes()
        {
            return bytes;
        }

        public string GetFileType()
        {
            return type.FileExtension;
        }

        public System.Drawing.Image GetDrawingImage()
        {
            return System.Drawing.Image.FromStream(new MemoryStream(bytes));
        }
    }
}
