/*
 * Calls the XPS interop functions in a chain where each step uses files made by the earlier ones.
 * It builds two single-page documents from the images, combines them, reads page info, renders
 * page 1 to PNG, copies page 2 out, and removes page 1. Each return code is printed. All paths are
 * made absolute and pinned as char pointers for the whole chain, and the outputs go to the current
 * folder.
 */
using System;
using System.IO;

namespace Xps
{
    // The native host's part: wide-character paths and int pointers into the Module1 XpsInterop* functions.
    // Xps.exe picture.png picture.jpg widthPx heightPx dpi: writes png.xps, jpg.xps, merged.xps, page1.png and page2.xps
    // into the current folder.
    unsafe class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("usage: Xps.exe picture.png picture.jpg widthPx heightPx dpi");
                return 1;
            }

            string png = Path.GetFullPath(args[0]);
            string jpg = Path.GetFullPath(args[1]);
            // int.Parse throws FormatException on a non-numeric size or dpi, which ends the
            // program before any file is written.
            int width = int.Parse(args[2]);
            int height = int.Parse(args[3]);
            int dpi = int.Parse(args[4]);
            string pngXps = Path.GetFullPath("png.xps");
            string jpgXps = Path.GetFullPath("jpg.xps");
            string merged = Path.GetFullPath("merged.xps");
            string page1Png = Path.GetFullPath("page1.png");
            string page2Xps = Path.GetFullPath("page2.xps");

            // fixed pins every string for the whole block, so the native calls get stable pointers
            // to null-terminated text; the pointers must not be used after the block ends.
            fixed (char* pPng = png, pJpg = jpg, pPngXps = pngXps, pJpgXps = jpgXps, pMerged = merged, pPage1Png = page1Png, pPage2Xps = page2Xps)
            {
                // The same dpi is passed for both the horizontal and the vertical resolution.
                Console.WriteLine("SaveXpsPngPage: {0}", Module1.XpsInteropSaveXpsPngPage(pPngXps, pPng, width, height, dpi, dpi, 1));
                Console.WriteLine("SaveXpsJpgPage: {0}", Module1.XpsInteropSaveXpsJpgPage(pJpgXps, pJpg, width, height, dpi, dpi, 1));
                Console.WriteLine("Append (merged = png.xps, then jpg.xps): {0}", Module1.CreateXPSStreamPages(pMerged, pJpgXps, pPngXps));
                // The merged file is expected to hold two pages here; the later checks expect 1
                // page after extraction and after removal.
                PrintPageInfo(pMerged, 2);
                Console.WriteLine("GetXpsPage 1 -> page1.png: {0}", Module1.XpsInteropGetXpsPage(pMerged, pPage1Png, 1, 24, dpi, dpi));
                Console.WriteLine("Page 2 of merged.xps -> page2.xps: {0}", Module1.CreateXPSStreamPages(pPage2Xps, pPngXps, pMerged, 2));
                PrintPageInfo(pPage2Xps, 1);
                Console.WriteLine("Remove page 1 of merged.xps: {0}", Module1.RemovePagesFromXpsFile(pMerged, 1));
                PrintPageInfo(pMerged, 1);
            }

            return 0;
        }

        private static void PrintPageInfo(char* file, int page)
        {
            // The outputs start at 0, so a call that fails without writing them prints zeros.
            int w = 0, h = 0, total = 0;
            // w, h and total are stack locals, so their addresses can be passed without fixed.
            int result = Module1.XpsInteropGetPageInfo(file, page, &w, &h, &total);
            // new string(char*) reads up to the terminating null, giving back the full path.
            Console.WriteLine("GetPageInfo {0} page {1}: {2} ({3} x {4}, {5} pages)", new string(file), page, result, w, h, total);
        }
    }
}
