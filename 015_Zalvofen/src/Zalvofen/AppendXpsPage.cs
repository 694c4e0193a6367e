/*
 * Merges two XPS documents, source first and lead second, into a new package at the
 * m_targetDocument path. Callers set the pointer fields to null-terminated strings before calling
 * Run. Both paths feed one shared FixedDocumentSequence, which a single writer call then stores in
 * the package.
 */
using System;
using System.Collections.Generic;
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

public class AppendXpsPage
{
    /// <summary>
    /// Each pointer is read with new string(char*), so it must point to a null-terminated character
    /// buffer that stays valid while Run executes.
    /// </summary>
    public static unsafe char* m_targetDocument;
    public static unsafe char* m_leadDocument;
    public static unsafe char* m_sourceDocument;
    public static bool m_failed;

    [STAThread]
    public static unsafe void Run(){
    	List <string> lstCommands=null;
        Package package=null;
        XpsDocument xpsd=null;
        FixedDocumentSequence fixedDocFinal=null;
    	XpsDocumentWriter xw=null;

    
        try{
        
			//remove file if exists
       		if( File.Exists(new string(m_targetDocument))==true ) File.Delete(new string(m_targetDocument));

        	// List order sets the order in which the paths reach Module1.AddXPSDocuments: source,
        	// then lead.
        	lstCommands = new List <string>();
            lstCommands.Add(new String(m_sourceDocument));
            lstCommands.Add(new String(m_leadDocument));

            // Create a document
            package = System.IO.Packaging.Package.Open(new string(m_targetDocument), System.IO.FileMode.Create);
            xpsd	= new XpsDocument(package);
			fixedDocFinal = new FixedDocumentSequence();


			foreach ( string fName in lstCommands)
			{
				Module1.AddXPSDocuments( fName, fixedDocFinal);
			}
			//start write xps
			xw = XpsDocument.CreateXpsDocumentWriter(xpsd);
			//write the combined sequence into the package
			xw.Write(fixedDocFinal);            
            
            xpsd.Close();
            package.Close();        
		}
		catch(Exception ){
			// Any exception skips every remaining step, including the write and both Close calls.
			m_failed = true;
		};
    }
}
