// Replacement for Aspose.Pdf.Facades.PdfExtractor, a paid library that is not to be had here.
// It holds only the calls this program makes and hands the reading of attachments on to PdfPig.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Aspose.Pdf.Facades
{
    public class PdfExtractor
    {
        private string pdfPath;
        private readonly ArrayList attachNames = new ArrayList();
        private readonly List<MemoryStream> attachments = new List<MemoryStream>();

        public void BindPdf(string path)
        {
            pdfPath = path;
        }

        /// <summary>
        /// Reads the embedded files of the bound PDF: their file names and their contents, in the
        /// same order.
        /// </summary>
        public void ExtractAttachment()
        {
            attachNames.Clear();
            attachments.Clear();
            using (PdfDocument document = PdfDocument.Open(pdfPath))
            {
                if (!document.Advanced.TryGetEmbeddedFiles(out IReadOnlyList<EmbeddedFile> files))
                    return;

                foreach (EmbeddedFile file in files)
                {
                    attachNames.Add(string.IsNullOrEmpty(file.FileSpecification) ? file.Name : file.FileSpecification);
                    attachments.Add(new MemoryStream(file.Bytes.ToArray()));
                }
            }
        }

        public IList GetAttachNames()
        {
            return attachNames;
        }

        public MemoryStream[] GetAttachment()
        {
            return attachments.ToArray();
        }

        /// <summary>
        /// Releases the bound PDF and what was read from it.
        /// </summary>
        public void Close()
        {
            pdfPath = null;
            attachNames.Clear();
            attachments.Clear();
        }
    }
}
