/*
 * Wraps a DWG block table record as an ICADObjectCollection, so the objects in a block can be
 * enumerated through the common collection interface. Each GetEnumerator call creates a nested
 * Enumerator that holds a NativeDbIterator over the block contents and frees it when disposed. The
 * record adds no resources of its own, so its disposal defers to SymbolTableRecord_DWG.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Collections;
using System.Runtime.CompilerServices;
using CADConnect.Geometry;

namespace CADConnect.DWGdirect
{
    /**
    * Block DBO2 <-> ICADObjectCollection wrapper.
    */
    internal partial class BlockTableRecord_DWG:SymbolTableRecord_DWG, ICADObjectCollection
    {
        private partial class Enumerator:IEnumerator<ICADObject>
        {
            /// <summary>
            /// Used by the enumerator to tell whether MoveNext has been called yet.
            /// </summary>
            bool started;
            BlockTableRecord_DWG owner;
            /// <summary>
            /// The native iterator belongs to this enumerator and is released in Dispose(true).
            /// </summary>
            readonly NativeDbIterator iterator;

            private void ReleaseManagedResources()
            {
            }
            object System.Collections.IEnumerator.Current { get {
                return Current;
            }}
            /// <summary>
            /// The native iterator is disposed in a finally block, so it is released even if the
            /// managed release throws. The non-disposing path releases nothing here.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
            {
                if (A_0)
                {
                    try
                    {
                        ReleaseManagedResources();
                    }
                    finally {iterator.Dispose();}
                }
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            } }

        /// <summary>
        /// Each call returns a new enumerator holding its own native iterator, so callers must
        /// dispose it (a foreach loop does) to release that iterator.
        /// </summary>
        public virtual IEnumerator<ICADObject> GetEnumerator()
            => new Enumerator(this);

        public virtual System.Collections.IEnumerator GetNonGenericEnumerator()
            => GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => this.GetNonGenericEnumerator();
        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// Managed release runs first, with base.Dispose(true) guaranteed by finally; the finalizer
        /// path only calls base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally {base.Dispose(true);}
            }
            else
            {
				base.Dispose(false);
            } }


        public BlockTableRecord_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            :base(drawing, objectId)
        {
        }

    }
}
