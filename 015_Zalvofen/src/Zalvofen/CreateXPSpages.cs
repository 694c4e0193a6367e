/*
 * Writes an XPS file at m_targetDocument through a visuals collator. Module1.AddXPSDocument fills
 * it from the lead and original document pointers and the page number, all of which the caller
 * sets before calling Run.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Media3D;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;
using System.Windows.Documents.Serialization;



public class CreateXPSpages
{
    /// <summary>
    /// Converted with new string(char*), so it must point to a null-terminated buffer.
    /// </summary>
    public static unsafe char* m_targetDocument;
    /// <summary>
    /// The lead and original pointers go to Module1.AddXPSDocument as raw pointers, without
    /// conversion.
    /// </summary>
    public static unsafe char* m_leadDocument;
    public static unsafe char* m_origDocument;
    public static int m_pageNumber;
    public static bool m_failed;

    [STAThread]
    public static unsafe void Run(){
    	Package package=null;
    	XpsDocument xpsd=null;
    	XpsDocumentWriter xw=null;
        SerializerWriterCollator writerCollator=null;

        
        try{
            package = System.IO.Packaging.Package.Open(new string(m_targetDocument), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

            //Create XPS document inside package and a writer
            xpsd = new XpsDocument(package);
            xw = XpsDocument.CreateXpsDocumentWriter(xpsd);

			//start write xps
			writerCollator = xw.CreateVisualsCollator();
			writerCollator.BeginBatchWrite();
			// A return value other than 1 counts as failure, but the batch is still ended and the
			// package closed.
			if( Module1.AddXPSDocument(m_leadDocument,m_origDocument,m_pageNumber,writerCollator) != 1 ) m_failed = true;
			writerCollator.EndBatchWrite();
            xpsd.Close();
            package.Close();         
		}
		catch(Exception ){
			m_failed = true;
			
		};


    }
}
