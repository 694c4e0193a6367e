/*
 * Treats an attribute entity as text: it inherits all of Text_DWG's vectorising and style
 * behaviour and adds no state of its own.
 */
namespace CADConnect.DWGdirect
{
    using OpenDesign.DatabaseServices;

    class Attribute_DWG : Text_DWG
    {
        public Attribute_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        { }

        /// <summary>
        /// There is nothing extra to release, and the finally still forwards disposal to the base.
        /// </summary>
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
