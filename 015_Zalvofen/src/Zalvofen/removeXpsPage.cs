using System;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Media3D;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;

/// <summary>
/// Rewrites the markup of the first FixedDocument in the package and drops the page whose
/// PageNumber equals m_pageToRemove. Other documents in the sequence are left untouched. If no page
/// matches, the markup is rewritten with every page and nothing is deleted.
/// </summary>
public class RemoveXpsPage
{
    public static string m_FileName;
    public static int m_pageToRemove;
    public static bool m_failed;

    [STAThread]
    public static void Run(){
    	Package package=null;
    	XpsDocument xpsDoc=null;
    	IXpsFixedDocumentSequenceReader documentSequenceReader=null;
    	IXpsFixedDocumentReader documentReader=null;
    	MemoryStream memStream=null;

    	XmlTextWriter writer=null;
    	IXpsFixedPageReader pageReader=null;
    	byte[] fpbytes=null;
    	PackagePart part=null;
    	Stream outStream=null;

        
        try{
	  		package = Package.Open(m_FileName, FileMode.Open, FileAccess.ReadWrite);
            xpsDoc = new XpsDocument(package);
            //Create a document Sequence Reader, it will iterate over the xps document in the package.
            documentSequenceReader = xpsDoc.FixedDocumentSequenceReader;
            int count1 = documentSequenceReader.FixedDocuments.Count;
            
            //get document reader
            documentReader = documentSequenceReader.FixedDocuments[0];
            memStream = new MemoryStream();
            //Create a writer over the memory stream for the new document markup.
            writer = new XmlTextWriter(memStream, System.Text.Encoding.UTF8);
            //Start the writing and don't add the part that I don't want.
            writer.WriteStartDocument();
            // Unprefixed PageContent elements inherit this XPS namespace as their default.
            writer.WriteStartElement("FixedDocument", "http://schemas.microsoft.com/xps/2005/06");
            for (int pageLoop = 0; pageLoop < documentReader.FixedPages.Count; pageLoop++)
            {
                pageReader = documentReader.FixedPages[pageLoop];
                //Skip the page to remove, reference all others.
                if( m_pageToRemove == pageReader.PageNumber )
                {
					//delete part from the package
					package.DeletePart(pageReader.Uri);
                }
                else
                {
	                writer.WriteStartElement("PageContent");
	                writer.WriteAttributeString("Source", pageReader.Uri.ToString());
	                writer.WriteEndElement();
                };
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            //Flush the memory stream to make sure everything was written.
            writer.Flush();
            //Close
            writer.Close();
            //Save the changed document back into the package.
            fpbytes = memStream.ToArray();
            part = package.GetPart(documentReader.Uri);
            // FileMode.Create truncates the part, so no tail of the older, longer markup remains
            // after the write.
            outStream = part.GetStream(FileMode.Create);
            outStream.Write(fpbytes, 0, fpbytes.Length);
            outStream.Close();               
            package.Close();       
		}
		catch(Exception ){
			m_failed = true;
			
		};
    }
}
