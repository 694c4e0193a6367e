/*
 * Draws a point entity by handing the vectoriser one new GraphicalPoint per VectoriseImpl call.
 * The GraphicalPoint reads its position from the native entity on each access. It carries a
 * DrawStyle_DWG built from the same entity.
 */
namespace CADConnect.DWGdirect
{
    using OpenDesign.DatabaseServices;
    using CADConnect.GraphicalObjects;

    class Point_DWG : CADEntity_DWG
    {
        class GraphicalPoint : IPoint
        {
            Point_DWG entity;
            DrawStyle_DWG drawStyle;

            public GraphicalPoint(Point_DWG entity)
            {
                this.entity = entity;
                this.drawStyle = new DrawStyle_DWG(entity);
            }

            #region IGraphicalPoint Members

            public unsafe Geometry.Point3D Position
            {
                // Read through the named-property helper with the key "position" on every access,
                // so it reflects the entity's current value.
                get { return AcDbUtilityMethods.GetPoint((System.IntPtr)entity.DWGEntity, "position"); }
            }

            public IDrawStyle DrawStyle
            {
                get { return drawStyle; }
            }

            #endregion
        }

        protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
        {
            vectoriser.DrawPoint(new GraphicalPoint(this));
        }

        public Point_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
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
    }
}
