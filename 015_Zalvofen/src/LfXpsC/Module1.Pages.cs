/*
 * Produces XPS pages for a SerializerWriterCollator. AddXPSDocument opens an XPS file for reading,
 * walks the pages of every document in its fixed document sequence, and passes the one at the
 * requested position through GetXpsFixedPage and AddXpsFixedPage. WritePageContent writes
 * FixedPage markup by hand instead: one rectangular path the size of the page, filled by an
 * ImageBrush that shows the whole image.
 */
using System;
using System.Globalization;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Xps.Packaging;
using System.Xml;

unsafe internal partial class Module1 {
    // Writes page pageNumber (1-based, counted over all documents) of the original document through the collator.
    internal unsafe static int AddXPSDocument(char* leadDocument, char* origDocument, int pageNumber, SerializerWriterCollator vxpsd)
    {
        XpsDocument document = null;
        try
        {
            document = new XpsDocument(new string(origDocument), System.IO.FileAccess.Read);
            FixedDocumentSequence sequence = document.GetFixedDocumentSequence();
            int pageCount = 0;
            // Pages are counted across documents: documents of 3 and 2 pages with pageNumber 4
            // select the second document's first page.
            foreach (DocumentReference reference in sequence.References)
            {
                FixedDocument fixedDocument = reference.GetDocument(false);
                foreach (PageContent pageContent in fixedDocument.Pages)
                {
                    pageCount = pageCount + 1;
                    if (pageCount == pageNumber)
                    {
                        FixedPage fixedPage = null;
                        // The page is written only when GetXpsFixedPage returns 1; any other
                        // result skips it without changing the return value.
                        if (GetXpsFixedPage(ref fixedPage, pageContent) == 1)
                        {
                            AddXpsFixedPage(fixedPage, vxpsd);
                        }
                    }
                }
            }

            document.Close();
        }
        catch (Exception)
        {
            // Any exception gives -5; otherwise the result is 1, even when pageNumber exceeds the
            // page count and nothing was written.
            return -5;
        }

        return 1;
    }

    // Writes the FixedPage markup of a page that is filled by the image resource. With bUseImageDPI the page has the
    // image's size at xDPI/yDPI, else one image pixel per 1/96 inch (as SaveXpsPngPage sizes its page).
    internal static void WritePageContent(XmlWriter xmlWriter, XpsResource image, int imageWidth, int imageHeight, int xDPI, int yDPI, int bUseImageDPI)
    {
        double pageWidth = imageWidth;
        double pageHeight = imageHeight;
        if (bUseImageDPI != 0)
        {
            // The cast makes this a double division: 600 px at 200 dpi becomes 288 units of 1/96
            // inch, that is 3 inches.
            pageWidth = ((double)imageWidth / xDPI) * 96;
            pageHeight = ((double)imageHeight / yDPI) * 96;
        }

        // The invariant culture keeps a decimal point in the XML attributes whatever the machine's
        // locale.
        string width = pageWidth.ToString(CultureInfo.InvariantCulture);
        string height = pageHeight.ToString(CultureInfo.InvariantCulture);
        // The viewbox always spans the whole image in 1/96-inch units, so with bUseImageDPI 0 a
        // 600×300 image at 200 dpi maps its 288×144 viewbox onto a 600×300 page.
        string viewbox = String.Format(CultureInfo.InvariantCulture, "0,0,{0},{1}", imageWidth * 96.0 / xDPI, imageHeight * 96.0 / yDPI);

        xmlWriter.WriteStartElement("FixedPage", "http://schemas.microsoft.com/xps/2005/06");
        xmlWriter.WriteAttributeString("Width", width);
        xmlWriter.WriteAttributeString("Height", height);
        xmlWriter.WriteAttributeString("xml", "lang", null, "und");
        xmlWriter.WriteStartElement("Path");
        xmlWriter.WriteAttributeString("Data", "M 0,0 L " + width + ",0 " + width + "," + height + " 0," + height + " z");
        xmlWriter.WriteStartElement("Path.Fill");
        xmlWriter.WriteStartElement("ImageBrush");
        xmlWriter.WriteAttributeString("ImageSource", image.Uri.ToString());
        xmlWriter.WriteAttributeString("Viewbox", viewbox);
        xmlWriter.WriteAttributeString("ViewboxUnits", "Absolute");
        xmlWriter.WriteAttributeString("Viewport", "0,0," + width + "," + height);
        xmlWriter.WriteAttributeString("ViewportUnits", "Absolute");
        // The four end calls close ImageBrush, Path.Fill, Path and FixedPage in that order.
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();
    }
}
