/*
 * Draws a raster image entity by building a RasterImage from its placement and size. The image is
 * passed to the vectoriser only when IsValid is true; an invalid image produces no output.
 */
namespace CADConnect.DWGdirect
{
    using CADConnect.Geometry;
    using CADConnect.GraphicalObjects;
    using OpenDesign.DatabaseServices;

    partial class RasterImage_DWG : CADEntity_DWG
    {
        partial class RasterImage : IRasterImage
        {
            /// <summary>
            /// These properties return the fields exactly as stored; none of them reads the entity
            /// again.
            /// </summary>
            string _sourceFileName;

            int _pixelWidth;
            int _pixelHeight;

            Point3D _origin;

            Vector3D _u;
            Vector3D _v;

            RasterImage_DWG _entity;
            /// <summary>
            /// When false, VectoriseImpl draws nothing for this entity.
            /// </summary>
            bool _isValid;

            #region IRasterImage Members

            public string SourceFileName
            {
                get { return this._sourceFileName; }
            }

            public Point3D Origin
            {
                get { return this._origin; }
            }

            public Vector3D WidthVector
            {
                get { return this._u; }
            }

            public Vector3D HeightVector
            {
                get { return this._v; }
            }

            public int PixelWidth
            {
                get { return this._pixelWidth; }
            }

            public int PixelHeight
            {
                get { return this._pixelHeight; }
            }

            #endregion

            public bool IsValid
            {
                get { return this._isValid; }
            }

        }

        public RasterImage_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        { }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                }
            }
            finally
            { base.Dispose(disposing); }
        }

        /// <summary>
        /// A new RasterImage is built on each call, so every vectorisation reads the entity afresh.
        /// </summary>
        protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
        {
            var raster = new RasterImage(this);

            if (raster.IsValid)
                vectoriser.DrawRasterImage(raster);
        }
    }
}
