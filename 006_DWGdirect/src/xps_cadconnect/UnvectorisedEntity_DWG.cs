/*
 * Represents an entity whose VectoriseImpl emits nothing. It is left out of vectorised output
 * while still behaving as a CADEntity_DWG with normal disposal.
 */
namespace CADConnect.DWGdirect
{
    using OpenDesign.DatabaseServices;

    class UnvectorisedEntity_DWG : CADEntity_DWG
    {
        protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
        { }

        public UnvectorisedEntity_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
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
