/*
 * Presents a single ICADObject as an ICADObjectCollection, so code that expects a collection can
 * be handed one object. Each enumeration creates its own small state machine that yields the
 * wrapped object once and then stops. The generic, non-generic and COM-visible enumerators all
 * lead to that same state machine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CADConnect
{
    internal class IndividualCADObjectEnumerable : ICADObjectCollection
    {
        class Enumerator : IEnumerator<ICADObject>
        {
            /// <summary>
            /// -1 before the first MoveNext, 0 while on the wrapped object, 1 once past the end.
            /// </summary>
            sbyte index;
            IndividualCADObjectEnumerable owner;

            public Enumerator(IndividualCADObjectEnumerable compositeCollection)
            {
                index = -1;
                owner = compositeCollection;
            }

            public virtual ICADObject Current
            {
                get
                {
                    // Outside index 0 Current returns null instead of throwing, both before the
                    // first MoveNext and after the end.
                    if (index == 0)
                        return owner.cadObject;

                    return null;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            #region IEnumerator implementation
            public virtual void Reset()
            {
                index = -1;
            }

            /// <summary>
            /// The first call moves to 0 and returns true; every later call returns false, so
            /// exactly one item is produced until Reset. A null wrapped object is still produced as
            /// that one item.
            /// </summary>
            public virtual bool MoveNext()
            {
                switch (index)
                {
                    case -1:
                        index = 0;
                        break;
                    case 0:
                        index = 1;
                        return false;
                    default:
                        return false;
                }

                return true;
            }

            protected virtual void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            #endregion
        }

        ICADObject cadObject;

        /// <summary>
        /// The copy shares the same wrapped object reference with the original.
        /// </summary>
        public IndividualCADObjectEnumerable(IndividualCADObjectEnumerable o)
        {
            cadObject = o.cadObject;
        }

        public IndividualCADObjectEnumerable(ICADObject wrappedObject)
        {
            this.cadObject = wrappedObject;
        }

        #region ICADObjectCollection implementation
        public virtual IEnumerator<ICADObject> GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// DispId -4 is the COM identifier for the enumeration member, letting COM clients iterate
        /// the collection.
        /// </summary>
        [DispId(-4)]
        public virtual IEnumerator GetNonGenericEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEnumerable implementation
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetNonGenericEnumerator();
        }
        #endregion
    }
}
