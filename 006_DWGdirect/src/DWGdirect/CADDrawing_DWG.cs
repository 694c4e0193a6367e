/*
 * Wraps a DWG database behind the ICADDrawing interface. It exposes model space and the layer,
 * text style and line type tables as filtered object collections, walks entities for
 * vectorisation, saves the drawing, and adds shapes by forwarding short overloads to fuller
 * AddArc, AddText and polygon or polyline builders. The DatabaseHandle it holds owns the native
 * database and is released when the drawing is disposed. Native calls go through Module1 with raw
 * OdDbObjectId pointers, and the static predicates serve as collection and vectorisation filters.
 */
using CADConnect.Geometry;
using System;
using System.Collections.Generic;
using ILineType = CADConnect.ICADLineType;

namespace CADConnect.DWGdirect
{
    internal partial class CADDrawing_DWG : ICADDrawing
    {
        static readonly System.Collections.Generic.IDictionary<string, System.Type> odToCADConnectTypes;
        readonly DatabaseHandle database;
        IDictionary<OdDbHandleManaged, CADObject_DWG> cadObjects;

        /// <summary>
        /// A null native id yields null without touching the database; otherwise the id's handle,
        /// wrapped in OdDbHandleManaged, is passed together with the id to the two-argument
        /// overload.
        /// </summary>
        internal unsafe CADObject_DWG GetCADObject(OdDbObjectId* objectId)
        {
            if (Module1.IsObjectIdNull(objectId))
                return null;
            return GetCADObject(new OdDbHandleManaged(Module1.GetObjectIdHandle(objectId)), objectId);
        }

        /// <summary>
        /// Matches by interface simple name through reflection, so any implemented interface named
        /// ICADEntity counts, whatever its namespace; IsLayer and IsLineType work the same way.
        /// </summary>
        internal static bool IsEntity(ICADObject @object)
        {
            return @object.GetType().GetInterface("ICADEntity") != null;
        }

        internal static bool IsLayer(ICADObject @object)
        {
            return @object.GetType().GetInterface("ICADLayer") != null;
        }

        internal static bool IsLineType(ICADObject @object)
        {
            return @object.GetType().GetInterface("ICADLineType") != null;
        }

        /// <summary>
        /// True only for a CADEntity_DWG whose layer is visible and for which
        /// Module1.GetEntityVisibility reports 0; any other ICADObject type returns false.
        /// </summary>
        internal static unsafe bool IsVisibleEntity(ICADObject @object)
        {
            var entity = @object as CADEntity_DWG;
            return entity != null && entity.Layer.Visible && Module1.GetEntityVisibility(entity.DWGEntity) == 0;
        }

        /// <summary>
        /// Block references pass whether or not they are visible; every other object must pass
        /// IsVisibleEntity.
        /// </summary>
        internal static bool IsBlockReferenceOrVisibleEntity(ICADObject @object)
        {
            return IsVisibleEntity(@object) || @object as BlockReference_DWG != null;
        }

        /// <summary>
        /// Passes the caller's id pointer with the database to Module1 and returns that same
        /// pointer, so the caller supplies and owns the id storage; the by-layer getter and the
        /// LineTypeByBlockId indexer follow the same pattern.
        /// </summary>
        internal unsafe OdDbObjectId* get_LineTypeContinuousId(OdDbObjectId* lineTypeId)
        {
            Module1.GetLinetypeContinuousId(database.op_MemberSelection(), lineTypeId);
            return lineTypeId;
        }

        internal unsafe OdDbObjectId* get_LineTypeByLayerId(OdDbObjectId* lineTypeId)
        {
            Module1.GetLinetypeByLayerId(database.op_MemberSelection(), lineTypeId);
            return lineTypeId;
        }

        /// <summary>
        /// IndexerName makes this indexer appear to other languages under the name
        /// LineTypeByBlockId instead of Item; its argument is both input and result, as in the
        /// getters above.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LineTypeByBlockId")]
        internal unsafe OdDbObjectId* this[OdDbObjectId* lineTypeId]
        {
            get
            {
                Module1.GetLinetypeByBlockId(database.op_MemberSelection(), lineTypeId);
                return lineTypeId;
            }
        }

        internal double ConvertLineWeightToMM(OdDb.LineWeight lw)
        {
            // Non-negative enum values are divided by 100, so 25 becomes 0.25; any negative value
            // returns DefaultLineWeight.
            return (int)lw >= 0 ? (int)lw / 100.0 : DefaultLineWeight;
        }

        /// <summary>
        /// Finds the circle through three points by solving, with Cramer's rule, the 2x2 linear
        /// system from the perpendicular bisectors of (p1,p2) and (p1,p3), then takes the radius as
        /// the distance from the centre to p1. For (0,0), (2,0), (0,2): a11=4, a12=0, a21=0, a22=4,
        /// b1=4, b2=4, determinant 16, giving centre (1,1) and radius √2. Collinear points give a
        /// zero determinant, and the double division then yields infinite or NaN results rather
        /// than an exception.
        /// </summary>
        internal unsafe void Determine2DCircleBy3Points(double x1, double y1, double x2, double y2, double x3, double y3, double* xcentre, double* ycentre, double* radius)
        {
            var dx2 = x2 - x1;
            var dy2 = y2 - y1;
            var dx3 = x3 - x1;
            var dy3 = y3 - y1;
            double a11 = dx2 * 2.0;
            double a12 = dy2 * 2.0;
            double a21 = dx3 * 2.0;
            double a22 = dy3 * 2.0;
            double b1 = (y1 + y2) * dy2 + (x1 + x2) * dx2;
            double b2 = (y1 + y3) * dy3 + (x1 + x3) * dx3;
            double determinant = a22 * a11 - a21 * a12;
            *xcentre = (b1 * a22 - b2 * a12) / determinant;
            double centreY = (b2 * a11 - b1 * a21) / determinant;
            *ycentre = centreY;
            double offsetX = *xcentre - x1;
            double offsetY = centreY - y1;
            *radius = System.Math.Sqrt(offsetY * offsetY + offsetX * offsetX);
        }

        #region ICADDrawing implementation

        /// <summary>
        /// Concatenates four collections in the fixed order entities, layers, text styles, line
        /// types; views and user coordinate systems are not included, and their getters throw
        /// NotSupportedException.
        /// </summary>
        public virtual ICADObjectCollection GetAllObjects()
        {
            var retval = new CompositeCADObjectCollection();
            retval.Add(GetEntities());
            retval.Add(GetLayers());
            retval.Add(GetTextStyles());
            retval.Add(GetLineTypes());
            return retval;
        }

        public virtual ICADObjectCollection GetEntities()
        {
            // Model space is walked through a HierarchicalCADObjectCollection and then narrowed by
            // IsEntity; the layer, text style and line type getters build the same two-stage
            // collection over their tables.
            return new FilteredCADObjectCollection(new HierarchicalCADObjectCollection(ModelSpace, true), IsEntity);
        }

        public virtual ICADObjectCollection GetLayers()
        {
            return new FilteredCADObjectCollection(new HierarchicalCADObjectCollection(LayerTable, true), IsLayer);
        }

        public virtual ICADObjectCollection GetViews()
        {
            throw new NotSupportedException("CADDrawing_DWG.GetViews() not yet implemented!");
        }

        public virtual ICADObjectCollection GetUserCoordinateSystems()
        {
            throw new NotSupportedException("CADDrawing_DWG.GetUserCoordinateSystems() not yet implemented!");
        }

        public virtual ICADObjectCollection GetTextStyles()
        {
            // Inline counterpart of IsLayer and IsLineType for text styles, matching the interface
            // by simple name.
            return new FilteredCADObjectCollection(new HierarchicalCADObjectCollection(TextStyleTable, true),
                @object => @object.GetType().GetInterface("ICADTextStyle") != null);
        }

        public virtual ICADObjectCollection GetLineTypes()
        {
            return new FilteredCADObjectCollection(new HierarchicalCADObjectCollection(LineTypeTable, true), IsLineType);
        }

        /// <summary>
        /// The filter travels only inside the vectorisation context: every entity returned by
        /// GetEntities is still visited here, each cast to CADEntity_DWG by the foreach, so an
        /// entity of another class would throw InvalidCastException. With exclusion on, block
        /// references still pass the filter even when not visible.
        /// </summary>
        public virtual void Vectorise(ICADEntityVectoriser vectoriser, bool excludeInvisibleEntities)
        {
            CADObjectFilter filter;

            if (excludeInvisibleEntities)
                filter = IsBlockReferenceOrVisibleEntity;
            else
                filter = IsEntity;

            var context = new CADEntityVectorisationContext_DWG(null, null, false, filter);
            var entities = GetEntities();
            foreach (CADEntity_DWG entity in entities)
                entity.Vectorise(vectoriser, context);
        }

        public virtual void Vectorise(ICADEntityVectoriser vectoriser)
        {
            // Defaults to including invisible entities.
            Vectorise(vectoriser, false);
        }

        /// <summary>
        /// Keeps the requested format but takes the DWG version that Module1.GetOriginalFileVersion
        /// reports for the database, casts it to CADManager.DwgVersion and delegates to the
        /// three-argument Save.
        /// </summary>
        public virtual unsafe void Save(string fileName, CADManager.CADFileFormat fileFormat)
        {
            var version = Module1.GetOriginalFileVersion(database.op_MemberSelection(), null);
            Save(fileName, fileFormat, (CADManager.DwgVersion)version);
        }

        /// <summary>
        /// A full ellipse is an arc swept from 0 to 2π radians and rotated by angle; the overload
        /// below does the same with rotation 0.
        /// </summary>
        public virtual ICADEntity AddEllipse(ICADLayer layer, double x1, double y1, double z1,
            double width, double height,
            double red, double green, double blue, double alpha, bool filled,
            ILineType lineType, double angle)
        {
            return AddArc(layer, x1, y1, z1, width, height, 0, 2 * Math.PI, angle, red, green, blue, alpha, filled, lineType);
        }

        public virtual ICADEntity AddEllipse(ICADLayer layer, double x1, double y1, double z1, double width, double height,
            double red, double green, double blue, double alpha,
            bool filled, ILineType lineType)
        {
            return AddArc(layer, x1, y1, z1, width, height, 0, 2 * Math.PI, 0, red, green, blue, alpha, filled, lineType);
        }

        public virtual ICADEntity AddText(ICADLayer layer, double x1, double y1, double z1, string text, double textHeight,
            double red, double green, double blue, double alpha)
        {
            // Passes 0 together with HorizontalMode.Left and VerticalMode.Top to the full AddText.
            return AddText(layer, x1, y1, z1, text, textHeight, red, green, blue, alpha, 0, HorizontalMode.Left, VerticalMode.Top);
        }

        public virtual ICADEntity AddPolygon2d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
            bool filled, string patternName, ILineType lineType)
        {
            return AddPolygonOrPolyline2d(layer, points, red, green, blue, alpha, filled, patternName, lineType, true);
        }

        public virtual ICADObject AddPolygon3d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
            bool filled, string patternName, ILineType lineType)
        {
            return AddPolygonOrPolyline3d(layer, points, red, green, blue, alpha, filled, patternName, lineType, true);
        }

        /// <summary>
        /// Same as AddPolygon2d with the pattern name fixed to "SOLID"; the trailing true selects a
        /// polygon, while the polyline methods pass false, no fill and no pattern.
        /// </summary>
        public virtual ICADEntity AddPolygon(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
            bool filled, ILineType lineType)
        {
            return AddPolygonOrPolyline2d(layer, points, red, green, blue, alpha, filled, "SOLID", lineType, true);
        }

        public virtual ICADEntity AddPolyline2d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha, ILineType lineType)
        {
            return AddPolygonOrPolyline2d(layer, points, red, green, blue, alpha, false, null, lineType, false);
        }

        public virtual ICADEntity AddPolyline3d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha, ILineType lineType)
        {
            // The 3D builder returns ICADObject, so the result is converted with as and becomes
            // null if it is not an ICADEntity.
            return AddPolygonOrPolyline3d(layer, points, red, green, blue, alpha, false, null, lineType, false) as ICADEntity;
        }

        /// <summary>
        /// Identical to AddPolyline2d.
        /// </summary>
        public virtual ICADEntity AddPolyline(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha, ILineType lineType)
        {
            return AddPolygonOrPolyline2d(layer, points, red, green, blue, alpha, false, null, lineType, false);
        }
        #endregion

        /// <summary>
        /// The finally block makes database.Dispose run even if releasing the pointer throws; with
        /// disposing false nothing happens. DatabaseHandle.ReleasePointer nulls its pointer, so the
        /// second release inside database.Dispose finds nothing left to free.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    database.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseUnmanagedResources()
        {
            database.ReleasePointer();
        }
    }
}
