/*
 * Wraps a block reference entity and exposes its attributes as an ICADObjectCollection. Each call
 * to GetEnumerator creates a new Enumerator bound to the collection. That enumerator walks the
 * attributes through a NativeDbIterator and releases it when disposed. The non-generic enumeration
 * paths all route back to the same generic enumerator.
 */
namespace CADConnect.DWGdirect
{
    using System;
    using System.Collections.Generic;

    using OpenDesign.DatabaseServices;

    partial class BlockReference_DWG : CADEntity_DWG
    {
        partial class AttributeCollection : ICADObjectCollection
        {
            /// <summary>
            /// The block reference whose attributes are listed; it is set once by the constructor.
            /// </summary>
            BlockReference_DWG owner;

            public AttributeCollection(BlockReference_DWG owner)
            {
                this.owner = owner;
            }

            partial class Enumerator : IEnumerator<ICADObject>
            {
                bool _started;
                AttributeCollection _owner;
                /// <summary>
                /// Native iterator over the attributes. Dispose(true) releases it, so the
                /// enumerator must be disposed to free it; foreach does this automatically.
                /// </summary>
                NativeDbIterator _iterator;

                #region IEnumerator Members

                object System.Collections.IEnumerator.Current
                {
                    get { return this.Current; }
                }

                protected virtual void Dispose(bool disposing)
                {
                    if (disposing)
                    {
                        _iterator.Dispose();
                    }
                }

                #endregion

                #region IDisposable Members

                public void Dispose()
                {
                    this.Dispose(true);
                    GC.SuppressFinalize(this);
                }

                #endregion
            }

            #region ICADObjectCollection Members

            public IEnumerator<ICADObject> GetEnumerator()
            {
                return new Enumerator(this);
            }
            
            /// <summary>
            /// Both non-generic routes end in the generic GetEnumerator, so every enumeration gets
            /// a fresh Enumerator with its own iterator.
            /// </summary>
            public System.Collections.IEnumerator GetNonGenericEnumerator()
            {
                return this.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetNonGenericEnumerator();
            }

            #endregion
        }

        public BlockReference_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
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
