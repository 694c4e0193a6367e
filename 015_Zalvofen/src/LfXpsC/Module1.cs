using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Printing;
using System.Windows.Resources;
using System.Collections.Generic;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Documents.Serialization;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Xml;

unsafe internal partial class Module1 {
    /// <summary>
    /// Reads the size of one page and the page count of an XPS file. The work runs on a new STA
    /// thread because WPF document objects need a single-threaded apartment. Join blocks until the
    /// thread ends, so the three caller pointers stay valid while the worker writes through them.
    /// Returns 1 on success, -13 for a null path, and -9 when the worker sets its failure flag or
    /// setup throws.
    /// </summary>
    internal unsafe static int XpsInteropGetPageInfo(char* pszFile, int nPageNumber, int* pnWidth, int* pnHeight, int* pnTotalPages)
    {
        Thread worker = null;
        try
        {
            if (pszFile == null)
            {
                return -13;
            }

            {
                // The constructor stores the output pointers in static fields of XpsInfo. Run
                // takes no parameters, so every input travels through those statics and must be
                // set before Start.
                XpsInfo info = new XpsInfo(pnWidth, pnHeight, pnTotalPages);
                XpsInfo.m_pszFile = new string(pszFile);
                XpsInfo.m_pageNumber = nPageNumber;
                // Reset before each run, because the flag is static and would otherwise keep a
                // failure from an earlier call.
                XpsInfo.m_failed = false;
                ThreadStart start = new ThreadStart(XpsInfo.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                // m_failed is read only after Join, once the worker has finished writing it.
                worker.Join();
                if (XpsInfo.m_failed)
                {
                    return -9;
                }
            }
        }
        catch (Exception)
        {
            return -9;
        }

        return 1;
    }

    /// <summary>
    /// Renders one page of pszFile to a PNG file at pszTempFileName, using the same static-field
    /// hand-off and blocking STA worker as the page-info call. Returns -9 on any failure and 1
    /// otherwise, including when the page number matches no page.
    /// </summary>
    internal unsafe static int XpsInteropGetXpsPage(char* pszFile, char* pszTempFileName, int nPageNumber, int nBitsPerPixel, int nXResolution, int nYResolution)
    {
        Thread worker = null;
        try
        {
            {
                XpsLoad loader = new XpsLoad();
                XpsLoad.m_pszTempFileName = new string(pszTempFileName);
                XpsLoad.m_pszFile = new string(pszFile);
                // The resolutions are dots per inch, and WPF uses 96 units per inch, so 300 gives
                // a factor of 3.125 and an 816-unit-wide page becomes 2550 pixels.
                XpsLoad.m_XResFactor = nXResolution / 96.0;
                XpsLoad.m_YResFactor = nYResolution / 96.0;
                XpsLoad.m_pageNumber = nPageNumber;
                XpsLoad.m_failed = false;
                ThreadStart start = new ThreadStart(XpsLoad.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (XpsLoad.m_failed)
                {
                    return -9;
                }
            }
        }
        catch (Exception)
        {
            return -9;
        }

        return 1;
    }

    /// <summary>
    /// Copies the whole of resFile into stream in 1024-byte chunks until Read returns 0, so an
    /// empty file writes nothing. The input file is closed even if a write throws. stream is left
    /// open for the caller, who owns it.
    /// </summary>
    internal static void WriteStream(Stream stream, string resFile)
    {
        FileStream input = new FileStream(resFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        try
        {
            byte[] buffer = new byte[1024];
            int read = input.Read(buffer, 0, 1024);
            if (read > 0)
            {
                do
                {
                    stream.Write(buffer, 0, read);
                    read = input.Read(buffer, 0, 1024);
                }
                while (read > 0);
            }
        }
        finally
        {
            input.Close();
        }
    }

    /// <summary>
    /// Builds a new single-page XPS file at pszFile that holds the JPEG image pszImageFile, using
    /// the same static-field hand-off and STA worker as the other entry points. Failure is reported
    /// as -5.
    /// </summary>
    internal unsafe static int XpsInteropSaveXpsJpgPage(char* pszFile, char* pszImageFile, int imageWidth, int imageHeight, int xDPI, int yDPI, int bUseImageDPI)
    {
        Thread worker = null;
        try
        {
            {
                XpsSaveJpgPage saver = new XpsSaveJpgPage();
                XpsSaveJpgPage.m_fileName = new string(pszFile);
                XpsSaveJpgPage.m_imageFile = new string(pszImageFile);
                XpsSaveJpgPage.m_imageWidth = imageWidth;
                XpsSaveJpgPage.m_imageHeight = imageHeight;
                XpsSaveJpgPage.m_xDPI = xDPI;
                XpsSaveJpgPage.m_yDPI = yDPI;
                XpsSaveJpgPage.m_bUseImageDPI = bUseImageDPI;
                XpsSaveJpgPage.m_failed = false;
                ThreadStart start = new ThreadStart(XpsSaveJpgPage.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (XpsSaveJpgPage.m_failed)
                {
                    return -5;
                }
            }
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// PNG counterpart of the JPEG entry point: the same parameters go into SaveXpsPngPage's static
    /// fields, and failure gives the same -5.
    /// </summary>
    internal unsafe static int XpsInteropSaveXpsPngPage(char* pszFile, char* pszImageFile, int imageWidth, int imageHeight, int xDPI, int yDPI, int bUseImageDPI)
    {
        Thread worker = null;
        try
        {
            {
                SaveXpsPngPage saver = new SaveXpsPngPage();
                SaveXpsPngPage.m_fileName = new string(pszFile);
                SaveXpsPngPage.m_imageFile = new string(pszImageFile);
                SaveXpsPngPage.m_imageWidth = imageWidth;
                SaveXpsPngPage.m_imageHeight = imageHeight;
                SaveXpsPngPage.m_xDPI = xDPI;
                SaveXpsPngPage.m_yDPI = yDPI;
                SaveXpsPngPage.m_bUseImageDPI = bUseImageDPI;
                SaveXpsPngPage.m_failed = false;
                ThreadStart start = new ThreadStart(SaveXpsPngPage.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (SaveXpsPngPage.m_failed)
                {
                    return -5;
                }
            }
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// Runs RemoveXpsPage on an STA worker for the given file and page. Unlike the other entry
    /// points, failure is reported as 0, not as a negative code.
    /// </summary>
    internal unsafe static int RemovePagesFromXpsFile(char* pszFile, int pageToRemove)
    {
        Thread worker = null;
        try
        {
            {
                RemoveXpsPage remover = new RemoveXpsPage();
                RemoveXpsPage.m_FileName = new string(pszFile);
                RemoveXpsPage.m_pageToRemove = pageToRemove;
                RemoveXpsPage.m_failed = false;
                ThreadStart start = new ThreadStart(RemoveXpsPage.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (RemoveXpsPage.m_failed)
                {
                    return 0;
                }
            }
        }
        catch (Exception)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// The raw char pointers are stored as they are, not copied into strings, so they must stay
    /// valid until the worker ends. The blocking Join ensures this for the length of this call.
    /// </summary>
    internal unsafe static int CreateXPSStreamPages(char* targetDocument, char* leadDocument, char* origDocument, int pageNumber)
    {
        Thread worker = null;
        try
        {
            {
                CreateXPSpages creator = new CreateXPSpages();
                CreateXPSpages.m_targetDocument = targetDocument;
                CreateXPSpages.m_leadDocument = leadDocument;
                CreateXPSpages.m_origDocument = origDocument;
                CreateXPSpages.m_pageNumber = pageNumber;
                CreateXPSpages.m_failed = false;
                ThreadStart start = new ThreadStart(CreateXPSpages.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (CreateXPSpages.m_failed)
                {
                    return -5;
                }
            }
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// Loads a page's root and lays it out at its own declared size with its origin at 0,0, so it
    /// has measure and arrange results before it is written or rendered. fixedPage is a ref
    /// parameter: if GetPageRoot throws, it keeps its old value and -5 is returned.
    /// </summary>
    internal static int GetXpsFixedPage(ref FixedPage fixedPage, PageContent pageContent)
    {
        double width;
        double height;
        try
        {
            fixedPage = pageContent.GetPageRoot(false);
            width = fixedPage.Width;
            height = fixedPage.Height;
            fixedPage.Width = width;
            fixedPage.Height = height;
            Size measureSize = new Size(width, height);
            fixedPage.Measure(measureSize);
            Size arrangeSize = new Size(width, height);
            Point origin = new Point();
            Rect arrangeRect = new Rect(origin, arrangeSize);
            fixedPage.Arrange(arrangeRect);
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// Writes one page through the collator, wrapped in a ContainerVisual. The print ticket's media
    /// size is set to the page's width and height, so each written page keeps its own size and does
    /// not take a default paper size. Any exception gives -5.
    /// </summary>
    internal static int AddXpsFixedPage(FixedPage fixedPage, SerializerWriterCollator vxpsd)
    {
        ContainerVisual container;
        PrintTicket ticket;
        try
        {
            container = new ContainerVisual();
            container.Children.Add(fixedPage);
            ticket = new PrintTicket();
            ticket.PageMediaSize = new PageMediaSize(fixedPage.Width, fixedPage.Height);
            vxpsd.Write(container, ticket);
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// Three-document overload: it appends pages through AppendXpsPage instead of CreateXPSpages
    /// and takes no page number. The pointer lifetime rule of the four-argument overload holds here
    /// too.
    /// </summary>
    internal unsafe static int CreateXPSStreamPages(char* targetDocument, char* leadDocument, char* sourceDocument)
    {
        Thread worker = null;
        try
        {
            {
                AppendXpsPage appender = new AppendXpsPage();
                AppendXpsPage.m_targetDocument = targetDocument;
                AppendXpsPage.m_leadDocument = leadDocument;
                AppendXpsPage.m_sourceDocument = sourceDocument;
                AppendXpsPage.m_failed = false;
                ThreadStart start = new ThreadStart(AppendXpsPage.Run);
                worker = new Thread(start);
                worker.SetApartmentState(System.Threading.ApartmentState.STA);
                worker.Start();
                worker.Join();
                if (AppendXpsPage.m_failed)
                {
                    return -5;
                }
            }
        }
        catch (Exception)
        {
            return -5;
        }

        return 1;
    }

    /// <summary>
    /// Adds a copy of every document reference of an existing XPS file to seqNew. If the file does
    /// not exist, nothing is added. Each copy is a new reference with the same Source and BaseUri,
    /// so a relative Source still resolves against the original location.
    /// </summary>
    internal static void AddXPSDocuments(string mergedDocument, FixedDocumentSequence seqNew)
    {
        if (File.Exists(mergedDocument))
        {
            XpsDocument document = new XpsDocument(mergedDocument, System.IO.FileAccess.Read);
            // The enumerator is walked by hand and disposed in finally, the same cleanup a foreach
            // would give.
            IEnumerator<DocumentReference> references = document.GetFixedDocumentSequence().References.GetEnumerator();
            try
            {
                while (references.MoveNext())
                {
                    DocumentReference reference = references.Current;
                    DocumentReference newReference = new DocumentReference();
                    ((IUriContext)newReference).BaseUri = ((IUriContext)reference).BaseUri;
                    newReference.Source = reference.Source;
                    seqNew.References.Add(newReference);
                }
            }
            finally
            {
                if (references != null)
                {
                    references.Dispose();
                }
            }

            // The source package is closed after its references are copied. The new references in
            // seqNew carry only the Source and BaseUri values.
            document.Close();
        }
    }
}

/// <summary>
/// Keeps the inputs and output pointers for the page-info worker in static fields, because a
/// ThreadStart target takes no arguments.
/// </summary>
public unsafe class XpsInfo
{
    static public string m_pszFile;
    static public int m_pageNumber;
    static public int* m_pImageWidth;
    static public int* m_pImageHeight;
    static public int* m_pTotalPages;
    static public bool m_failed;
    unsafe public XpsInfo(int* pnWidth, int* pnHeight, int* pnTotalPages)
    {
        m_pImageWidth = pnWidth;
        m_pImageHeight = pnHeight;
        m_pTotalPages = pnTotalPages;
    }

    /// <summary>
    /// Walks every page of every document in the sequence and numbers them from 1 in order. With
    /// documents of 3 and 2 pages, page 4 is the second page of the second document and the total
    /// is 5. Each page root is loaded only to count it. The matching page's width and height are
    /// truncated to int. If no page matches, those two outputs are left untouched, but the total is
    /// still written.
    /// </summary>
    [STAThread]
    unsafe static public void Run()
    {
        XpsDocument document = null;
        try
        {
            double width = 0.0;
            double height = 0.0;
            document = new XpsDocument(m_pszFile, System.IO.FileAccess.Read);
            FixedDocumentSequence sequence = document.GetFixedDocumentSequence();
            int pageCount = 0;
            foreach (DocumentReference reference in sequence.References)
            {
                FixedDocument fixedDocument = reference.GetDocument(false);
                foreach (PageContent pageContent in fixedDocument.Pages)
                {
                    FixedPage page = pageContent.GetPageRoot(false);
                    width = page.Width;
                    height = page.Height;
                    pageCount = pageCount + 1;
                    if (pageCount == m_pageNumber)
                    {
                        *m_pImageWidth = (int)width;
                        *m_pImageHeight = (int)height;
                    }
                }
            }

            *m_pTotalPages = pageCount;
            document.Close();
        }
        catch (Exception)
        {
            // Any exception, such as a missing or unreadable file, is reported only through this
            // flag. Outputs written before the failure stay as they are.
            m_failed = true;
        }
    }
}

public class XpsLoad
{
    static public string m_pszTempFileName;
    static public bool m_failed;
    static public string m_pszFile;
    static public double m_XResFactor;
    static public double m_YResFactor;
    static public int m_pageNumber;
    /// <summary>
    /// Uses the same numbering from 1 across all documents but loads only the matching page. That
    /// page is arranged at its own size and rendered to a bitmap. The bitmap's pixel size is the
    /// scale factor times the page size, and its DPI is the factor times 96, so the stated DPI
    /// matches the requested resolution. The bitmap is then saved as PNG.
    /// </summary>
    [STAThread]
    static public void Run()
    {
        XpsDocument document = null;
        try
        {
            document = new XpsDocument(m_pszFile, System.IO.FileAccess.Read);
            FixedDocumentSequence sequence = document.GetFixedDocumentSequence();
            int pageCount = 0;
            foreach (DocumentReference reference in sequence.References)
            {
                FixedDocument fixedDocument = reference.GetDocument(false);
                // The origin stays at 0,0; only width and height are taken from the matching page.
                Rect pageRect = new Rect();
                foreach (PageContent pageContent in fixedDocument.Pages)
                {
                    pageCount = pageCount + 1;
                    if (pageCount == m_pageNumber)
                    {
                        FixedPage page = pageContent.GetPageRoot(false);
                        double width = page.Width;
                        double height = page.Height;
                        pageRect.Height = height;
                        pageRect.Width = width;
                        page.Arrange(pageRect);
                        PixelFormat format = new PixelFormat();
                        RenderTargetBitmap bitmap = new RenderTargetBitmap((int)(m_XResFactor * width), (int)(m_YResFactor * height), m_XResFactor * 96.0, m_YResFactor * 96.0, format);
                        bitmap.Render(page);
                        PngBitmapEncoder encoder = new PngBitmapEncoder();
                        encoder.Frames.Add(BitmapFrame.Create(bitmap));
                        // FileMode.Create replaces any existing file at the temp path. The stream
                        // is closed even if encoding fails.
                        FileStream output = new FileStream(m_pszTempFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        try
                        {
                            encoder.Save(output);
                        }
                        finally
                        {
                            output.Close();
                        }
                    }
                }
            }

            document.Close();
        }
        catch (Exception)
        {
            m_failed = true;
        }
    }
}

public class XpsSaveJpgPage
{
    static public string m_fileName;
    static public bool m_failed;
    static public string m_imageFile;
    static public int m_imageWidth;
    static public int m_imageHeight;
    static public int m_xDPI;
    static public int m_yDPI;
    static public int m_bUseImageDPI;
    /// <summary>
    /// Builds a fresh package: any existing file is deleted first, so the new sequence, document,
    /// page and image start empty. The JPEG bytes are copied unchanged into the image resource, and
    /// then the page markup is written through the page's XmlWriter. Parts are committed innermost
    /// first: image, then page, document and sequence, and then the package is closed.
    /// </summary>
    [STAThread]
    static public void Run()
    {
        XpsResource image = null;
        IXpsFixedPageWriter pageWriter = null;
        IXpsFixedDocumentWriter documentWriter = null;
        XpsDocument document = null;
        IXpsFixedDocumentSequenceWriter sequenceWriter = null;
        try
        {
            if (File.Exists(m_fileName))
            {
                File.Delete(m_fileName);
            }

            document = new XpsDocument(m_fileName, System.IO.FileAccess.ReadWrite);
            sequenceWriter = document.AddFixedDocumentSequence();
            documentWriter = sequenceWriter.AddFixedDocument();
            pageWriter = documentWriter.AddFixedPage();
            image = pageWriter.AddImage(XpsImageType.JpegImageType);
            // A zero DPI is replaced by 150 before the values reach WritePageContent. The
            // replacement is stored in the static field, so it stays until the next caller sets
            // the field again.
            if (0 == m_xDPI)
            {
                m_xDPI = 150;
            }

            if (0 == m_yDPI)
            {
                m_yDPI = 150;
            }

            Module1.WriteStream(image.GetStream(), m_imageFile);
            XmlWriter writer = pageWriter.XmlWriter;
            Module1.WritePageContent(writer, image, m_imageWidth, m_imageHeight, m_xDPI, m_yDPI, m_bUseImageDPI);
            image.Commit();
            pageWriter.Commit();
            documentWriter.Commit();
            sequenceWriter.Commit();
            document.Close();
        }
        catch (Exception)
        {
            m_failed = true;
            // On failure the package is closed inside its own try, and any exception from that is
            // dropped, so the failure is reported only through m_failed.
            if (document != null)
            {
                try
                {
                    document.Close();
                }
                catch (Exception)
                {}
            }
        }
    }
}
