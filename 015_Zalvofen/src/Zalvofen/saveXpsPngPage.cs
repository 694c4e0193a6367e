/*
 * Wraps one image file in a new single-page XPS document at m_fileName, replacing any existing
 * file. The page size comes from the pixel dimensions, either scaled by the given DPI into
 * 96-units-per-inch layout units or used unchanged. The image is stretched to fill its box on the
 * page.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;
using System.Windows.Media.Imaging;
using System.Printing;

public class SaveXpsPngPage
{
    public static string m_fileName;
    public static string m_imageFile;
    public static int m_imageWidth;
    public static int m_imageHeight;
    public static int m_xDPI;
    public static int m_yDPI;
    public static int m_bUseImageDPI;
    public static bool m_failed;

    [STAThread]
    public static void Run(){
        FixedPage page=null;
        Image im;
        BitmapImage bi;
        XpsDocument xpsd=null;
        XpsDocumentWriter xw=null;
        
        try{
        	//add png image
        	bi = new BitmapImage();
			bi.BeginInit();
			bi.UriSource = new Uri(m_imageFile);
			bi.EndInit();

        	im = new Image();
			im.Source = bi;

			//remove file if exists
       		if( File.Exists(m_fileName)==true ) File.Delete(m_fileName);
			
			//create document obj
			xpsd = new XpsDocument(m_fileName,System.IO.FileAccess.ReadWrite);
			
			//start write xps
			xw = XpsDocument.CreateXpsDocumentWriter(xpsd);
			
			//create a blank page 
			page = new FixedPage();
			
			// Any nonzero value selects DPI scaling: a 1920-pixel width at 192 DPI is 10 inches,
			// which gives a page width of 960. In this branch the image gets no explicit size.
			if( m_bUseImageDPI != 0)
			{
				page.Width =  ((double)m_imageWidth/m_xDPI ) * 96;
				page.Height = ((double)m_imageHeight/m_yDPI) * 96;
			}
			else
			{
				// Otherwise each pixel maps to one page unit, and the image is sized to match the
				// page.
				page.Width =  m_imageWidth;
				page.Height = m_imageHeight;			
				im.Width = 	m_imageWidth;
				im.Height = m_imageHeight;
			};

			im.Stretch = Stretch.Fill;
			page.Children.Add(im);
			im.Stretch = Stretch.Fill;
			xw.Write(page);
			xpsd.Close();					
		}
		catch(Exception ){
			m_failed = true;
		};
    }
}
