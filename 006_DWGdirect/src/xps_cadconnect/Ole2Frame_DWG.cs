/*
 * Represents an OLE frame entity whose VectoriseImpl emits nothing, so it adds no output to a
 * vectorised drawing; disposal only forwards to the base.
 */
namespace CADConnect.DWGdirect
{
    using OpenDesign.DatabaseServices;

    class Ole2Frame_DWG : CADEntity_DWG
    {
        public Ole2Frame_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        { }

        protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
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
