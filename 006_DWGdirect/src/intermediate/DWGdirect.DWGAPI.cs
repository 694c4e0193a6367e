using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using CADConnect.Geometry;
using CADConnect.Helpers;

namespace CADConnect
{
    /// <summary>
    /// This class represents the entry point to the whole CAD suite using CADConnect.
    /// </summary>
    public class CADManager : Patterns.Singleton<CADManager>, IDisposable
    {
        /// <summary>
        /// Auto means the format is taken from the file extension in LoadDrawing; no file content
        /// is inspected.
        /// </summary>
        public enum CADFileFormat
        {
            Auto,
            DWG,
            DXF,
            DGN
        };

        /// <summary>
        /// This is the DWG version and copied the List of the OdDb.h file.
        /// </summary>
        public enum DwgVersion
        {
            /// <summary>
            /// Several names share one value (for example vAC13 and kDHL_1012), so a switch can
            /// list only one of them, and ToString may return either name.
            /// </summary>
            kDHL_MC0_0 = 0, // MC  0.0 - 1.0. Release 1.0 - DXF!
            kDHL_AC1_2 = 1, // AC  1.2
            kDHL_AC1_40 = 2, // AC  1.40 - DXF!
            kDHL_AC1_50 = 3, // AC  1.50
            kDHL_AC2_20 = 4, // AC  2.20
            kDHL_AC2_10 = 5, // AC  2.10 - DXF!
            kDHL_AC2_21 = 6, // AC  2.21
            kDHL_AC2_22 = 7, // AC  2.22
            kDHL_1001 = 8, // AC  2.22+   - Change between 13 and 14 (absolute xrefs)
            vAC025 = 9,
            kDHL_1002 = 9, // AC  2.5+    - DXF!
            vAC026 = 10,
            kDHL_1003 = 10, // AC  2.6+    - DXF!
            vAC09 = 11,
            kDHL_1004 = 11, // AC  9.0     - DXF!
            kDHL_1005 = 12, // ? AC 1003.6 ?
            vAC10 = 13,
            kDHL_1006 = 13, // AC 10.0     - DXF!
            kDHL_1007 = 14, // ? AC 11.0   - DXF!            
            kDHL_1008 = 15, // ? AC 12.0   - DXF!
            vAC12 = 16,
            kDHL_1009 = 16, // AC 12.0     - DXF!
            kDHL_1010 = 17, // ? AC 13.0a  - DXF!
            kDHL_1011 = 18, // ? AC 13.0c  - DXF!
            vAC13 = 19,
            kDHL_1012 = 19, // AC 13.0     - DXF!
            vAC14beta = 20,
            kDHL_1013 = 20, // AC 14.0beta - DXF!
            vAC14 = 21,
            kDHL_1014 = 21, // AC 14.0     - DXF!

            kDHL_1500 = 22, // AC 14.0     - Intermediate between 14.0 and 1800/R15 DWG files
            vAC15 = 23,
            kDHL_1015 = 23, // AC 1500 R2000 - Drawing DataBase file DXF!
            kDHL_1800a = 24, // Saved during R2000-R2002 development phase.
            vAC18 = 25,
            kDHL_1800 = 25, // AC 1800 R2004 - Drawing DataBase file DXF!
            kDHL_2100a = 26, // Saved during R2005 development phase.
            vAC21 = 27,
            kDHL_1021 = 27, // AC 2100 R2007
            kDHL_2400a = 28, // Saved during R2008 development phase.
            vAC24 = 29,
            kDHL_1024 = 29, // AC 2400 R2010
            kDHL_2700a = 30, // Saved during R2011 development phase.            
            vAC27 = 31,
            kDHL_1027 = 31, // AC 2700 R2013
            kDHL_3200a = 32, // Saved during R2014 development phase.
            vAC32 = 33,
            kDHL_1032 = 33, // AC 3200 R2018
            /// <summary>
            /// kDHL_PRECURR equals kDHL_1027 and kDHL_CURRENT equals kDHL_1032; moving the current
            /// format means changing both lines together.
            /// </summary>
            kDHL_PRECURR = 31, // Value of previous current format
            kDHL_CURRENT = 33, // Value of current file format.
            kDHL_Unknown = 32766,
            kDHL_Max = 32767 // Internal constant used for comparisons.
        };

        // The system services handed to the DWG library.
        unsafe private CadHandleA* services;

        /// <summary>
        /// This variable returns whether or not the whole DWG API is initialised.
        /// For resource locking, don't set it from outside of this class!
        /// </summary>
        protected bool initialised;

        /// <summary>
        /// Initialises the COM environment (using this allows DWG files with different editions [2007-2010] open).
        /// </summary>
        public static unsafe void OleInitialise()
        {
            Module1.OleInitialize(null);
        }

        /// <summary>
        /// The default constructor for this class.
        /// </summary>
        unsafe protected CADManager()
            : base()
        {
            // A null services pointer tells Initialise that the system services still have to be
            // created.
            services = null;
            initialised = false;
        }



        /// <summary>
        /// This returns the system services instance to use.
        /// </summary>
        unsafe internal CadHandleA* Services
        {
            get { return services; }
        }

        /// <summary>
        /// This returns whether or not the API is initialised.
        /// </summary>
        virtual public bool Initialised
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return initialised; }
            [param: MarshalAs(UnmanagedType.U1)]
            protected set { initialised = value; }
        }



        /// <summary>
        /// This function initialises the API.
        /// </summary>
        virtual unsafe public void Initialise()
        {
            // Repeated calls do nothing until Deinitialise clears the flag.
            if (!initialised)
            {
                if (services == null)
                {
                    // The raw block is allocated first and constructed in place. The finally block
                    // frees it only when construction threw, and services stays null in that case.
                    CadHandleA* newServices = (CadHandleA*) Module1.@new(488ul);
                    bool constructed = false;
                    CadHandleA* created;
                    try
                    {
                        if (newServices != null)
                        {
                            Module1.ConstructSystemServices((CadHandleB*) newServices);
                            created = newServices;
                        }
                        else
                        {
                            created = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                            Module1.delete((void*) newServices, 488ul);
                    }
                    // Assigned only after construction succeeded, so services never points at a
                    // half-built object.
                    services = created;
                }

                // Initialise the DWG library with the system services.
                Module1.odInitialize((OdRxSystemServices*) services);

                // Set last. If odInitialize throws, the flag stays false and the already built
                // services are reused on the next call.
                initialised = true;
            }
        }

        /// <summary>
        /// This function undoes the initialisation of the API. You will no longer
        /// be able to access/find any objects that you have modified throughout the
        /// usage of the API until a new initialisation is done.
        /// </summary>
        virtual unsafe public void Deinitialise()
        {
            if (initialised)
            {
                // The library is shut down before its system services are deleted, because it was
                // initialised with them.
                Module1.odUninitialize();

                CadHandleA* oldServices = services;
                if (oldServices != null)
                {
                    // Destroy and free the system services.
                    Module1.DeleteSystemServices(oldServices, 1u);
                    // Nulled so that a later Initialise builds fresh services instead of reusing
                    // freed memory.
                    services = null;
                }

                initialised = false;
            }
        }

        /// <summary>
        /// This function loads the necessary DWG, DXF or DGN file and provides
        /// access to all the geometry.
        /// </summary>
        public virtual ICADDrawing LoadDrawing(string fileName, CADFileFormat fileFormat)
        {
            // To get the drawing, first of all initialise the API.
            Initialise();

            // This is the check for validity of the input
            Debug.Assert(fileName != null);

            // Try to deduce the proper CAD file format.
            CADFileFormat mFormat = fileFormat;
            // Only the text after the last dot counts, compared ignoring case. "Plan.Dwg" gives
            // DWG. "plan." or a name with no dot stays Auto and is rejected below. "C:\a.b\plan"
            // reads "b\plan" and is rejected too.
            if (fileFormat == CADFileFormat.Auto)
            {
                int dotPos = fileName.LastIndexOf('.');
                if (dotPos >= 0 && dotPos < fileName.Length - 1)
                {
                    string fileExtension = fileName.Substring(dotPos + 1);
                    if (string.Equals(fileExtension, "DXF", StringComparison.InvariantCultureIgnoreCase))
                        mFormat = CADFileFormat.DXF;
                    else if (string.Equals(fileExtension, "DWG", StringComparison.InvariantCultureIgnoreCase))
                        mFormat = CADFileFormat.DWG;
                    else if (string.Equals(fileExtension, "DGN", StringComparison.InvariantCultureIgnoreCase))
                        mFormat = CADFileFormat.DGN;
                }
            }

            // Check whether dwg/dxf/dgn is specified
            if (mFormat != CADFileFormat.DWG && mFormat != CADFileFormat.DXF && mFormat != CADFileFormat.DGN)
                throw new System.NotSupportedException("CADManager.LoadDrawing(): Unknown file format! File: '" + fileName + "'");

            // All supported formats are loaded through the same drawing class.
            return new CADConnect.DWGdirect.CADDrawing_DWG(fileName, mFormat);
        }

        /// <summary>
        /// This function loads the necessary DWG, DXF or DGN file and provides
        /// access to all the geometry, deducing the format from the file extension.
        /// </summary>
        virtual public ICADDrawing LoadDrawing(string fileName)
        {
            // Convenience overload that always deduces the format from the extension.
            return LoadDrawing(fileName, CADFileFormat.Auto);
        }

        /// <summary>
        /// This function creates a new, empty drawing.
        /// </summary>
        virtual public ICADDrawing CreateDrawing([MarshalAs(UnmanagedType.U1)] bool metric)
        {
            // To create a drawing, initialise the API.
            Initialise();

            // Every call returns a new drawing; the manager does not track or cache it.
            return new CADConnect.DWGdirect.CADDrawing_DWG(metric);
        }

        [HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches end in Deinitialise. Disposing the singleton leaves Instance usable,
            // and the next LoadDrawing or CreateDrawing initialises the API again.
            if (disposing)
            {
                // dispose managed state (managed objects).
                disposeManaged();
            }
            else
            {
                disposeUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Deinitialise has already released the native services, so finalisation is no longer
            // needed.
            GC.SuppressFinalize(this);
        }

        private void disposeManaged()
        {
            disposeUnmanaged();
        }

        private void disposeUnmanaged()
        {
            Deinitialise();
        }
    }
}
