/*
 * Provides two ICADObjectCollection adapters that change how objects are enumerated without
 * copying them. CompositeCADObjectCollection chains a list of collections and yields their objects
 * one collection after another. HierarchicalCADObjectCollection walks depth-first into any object
 * that is itself a collection, yielding either only non-collection objects or every object before
 * its children. Both enumerators keep an outer enumerator plus the current inner one, and MoveNext
 * calls itself to step past inner enumerators that are exhausted or empty. Disposing an enumerator
 * disposes both the inner and the outer enumerator.
 */
using System.Collections.Generic;
using CADConnect.Patterns;

namespace CADConnect {
    public class CompositeCADObjectCollection : ICADObjectCollection {
        readonly ICollection<ICADObjectCollection> collections;

        /// <summary>
        /// Builds a new list holding the same collection references, so adding to or removing from
        /// either composite does not affect the other.
        /// </summary>
        public CompositeCADObjectCollection(CompositeCADObjectCollection o) {

            collections = new List<ICADObjectCollection>();

            foreach (var item in o.collections)
            {
                collections.Add(item);
            }
        }
        public CompositeCADObjectCollection() {

            collections = new List<ICADObjectCollection>();
        }

        public virtual IEnumerator<ICADObject> GetEnumerator()
            => new Enumerator(this);

        public virtual System.Collections.IEnumerator GetNonGenericEnumerator()
            => GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => this.GetNonGenericEnumerator();

        public virtual void Clear()
            => collections.Clear();
        /// <summary>
        /// A collection already in the list is not added again, so no collection is enumerated
        /// twice.
        /// </summary>
        public virtual void Add(ICADObjectCollection collection) {
            if (!collections.Contains(collection))
                collections.Add(collection);
        }
        /// <summary>
        /// Returns false when the collection was not in the list.
        /// </summary>
        public virtual bool Remove(ICADObjectCollection collection)
            => collections.Remove(collection);


        class Enumerator : IEnumerator<ICADObject> {
            IEnumerator<ICADObjectCollection> compositeCollectionEnumerator;
            IEnumerator<ICADObject> individualCollectionEnumerator;
            CompositeCADObjectCollection owner;
            public Enumerator(CompositeCADObjectCollection compositeCollection) {

                owner = compositeCollection;
                compositeCollectionEnumerator = owner.collections.GetEnumerator();
                individualCollectionEnumerator = null;
            }
            /// <summary>
            /// Null before the first MoveNext and after the end, because no inner enumerator is
            /// held at those times.
            /// </summary>
            public virtual ICADObject Current 
                => individualCollectionEnumerator?.Current;
            object System.Collections.IEnumerator.Current =>  Current;
            public virtual void Reset() {
                compositeCollectionEnumerator.Reset();
                individualCollectionEnumerator=null;
            }
            /// <summary>
            /// For example, with collections [{a, b}, {}, {c}], the calls yield a, then b. Next,
            /// the first inner enumerator is exhausted and disposed, the empty one is opened and
            /// fails at once, and then c is yielded; after that the outer enumerator ends and
            /// MoveNext returns false.
            /// </summary>
            public virtual bool MoveNext() {
                if (individualCollectionEnumerator != null)
                {
                    if (individualCollectionEnumerator.MoveNext())
                    {
                        return true;
                    }
                    // The exhausted inner enumerator is disposed before it is dropped, so
                    // enumerators that hold native iterators are released as the walk goes.
                    individualCollectionEnumerator.Dispose();
                    individualCollectionEnumerator=null;
                    return MoveNext();
                }
                if (compositeCollectionEnumerator.MoveNext())
                {
                    individualCollectionEnumerator=compositeCollectionEnumerator.Current.GetEnumerator();
                    return MoveNext();
                }

                return false;

            }
            protected virtual void Dispose(bool A_0) {
                if(A_0)
                {
                    ReleaseResources();
                }
            }
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            /// <summary>
            /// Inner first, then outer, so a walk stopped midway still releases both.
            /// </summary>
            private void ReleaseResources()
            {
                individualCollectionEnumerator?.Dispose();
                individualCollectionEnumerator = null;
                compositeCollectionEnumerator?.Dispose();
            }
        }
        

    }

    public class HierarchicalCADObjectCollection : ICADObjectCollection {
        readonly ICADObjectCollection collection;
        readonly bool enumerateLeafNodesOnly;

        /// <summary>
        /// Shares the wrapped collection and copies the mode; no objects are copied.
        /// </summary>
        public HierarchicalCADObjectCollection(HierarchicalCADObjectCollection o) {

            collection = o.collection;
            enumerateLeafNodesOnly = o.enumerateLeafNodesOnly;
        }

        public HierarchicalCADObjectCollection(ICADObjectCollection wrappedCollection, bool leafNodesOnly) {
            collection = wrappedCollection;
            enumerateLeafNodesOnly = leafNodesOnly;
        }
        /// <summary>
        /// Defaults to leaf-only mode, in which collections themselves are never yielded.
        /// </summary>
        public HierarchicalCADObjectCollection(ICADObjectCollection wrappedCollection) {
            collection = wrappedCollection;
            enumerateLeafNodesOnly = true;
        }

        public virtual IEnumerator<ICADObject> GetEnumerator()
            => new Enumerator(this);

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM, which lets COM clients enumerate this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public virtual System.Collections.IEnumerator GetNonGenericEnumerator()
            => GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => this.GetNonGenericEnumerator();


        class Enumerator : IEnumerator<ICADObject> {
            IEnumerator<ICADObject> topLevelCollectionEnumerator;
            IEnumerator<ICADObject> individualCollectionEnumerator;
            HierarchicalCADObjectCollection owner;
            /// <summary>
            /// True while the current top-level object itself has been yielded and its children, if
            /// any, have not yet been opened.
            /// </summary>
            bool checkObjectFirst;
            bool started;
            public Enumerator(HierarchicalCADObjectCollection topLevelCollection) {

                owner = topLevelCollection;
                checkObjectFirst = false;
                started = false;
                topLevelCollectionEnumerator = owner.collection.GetEnumerator();
                individualCollectionEnumerator = null;
            }
            /// <summary>
            /// Null until MoveNext has been called. In full mode, the top-level object is returned
            /// while checkObjectFirst is set; otherwise the nested enumerator's current object is
            /// returned.
            /// </summary>
            public virtual ICADObject Current {
                get {
                    if (!started)
                        return null;

                    if (!owner.enumerateLeafNodesOnly && checkObjectFirst)
                        return topLevelCollectionEnumerator.Current;

                    return individualCollectionEnumerator?.Current;
                }
            }
            object System.Collections.IEnumerator.Current =>  Current;
            public virtual void Reset() {

                topLevelCollectionEnumerator.Reset();
                individualCollectionEnumerator=null;
                checkObjectFirst=false;
                started=false;
            }
            /// <summary>
            /// Full-mode trace for [A = {x, y}, b]: the first call moves to A and sets
            /// checkObjectFirst, so Current is A. The next call clears it, wraps A in a nested
            /// HierarchicalCADObjectCollection, and yields x, then y. Next, b is yielded. On the
            /// call after b, b is not a collection, so MoveNext recurses, the outer enumerator
            /// ends, and the call returns false. The order is A, x, y, b.
            /// </summary>
            public virtual bool MoveNext() {
                ICADObject obj;
                ICADObjectCollection objectCollection;

                started=true;

                if (individualCollectionEnumerator != null)
                {
                    if (individualCollectionEnumerator.MoveNext())
                    {
                        return true;
                    }
                    individualCollectionEnumerator.Dispose();
                    individualCollectionEnumerator=null;
                    return MoveNext();
                }

                // In full mode, each top-level object is yielded on its own before its children
                // are considered.
                if ( !owner.enumerateLeafNodesOnly && !checkObjectFirst ) {
                    if (!topLevelCollectionEnumerator.MoveNext())
                        return false;

                    checkObjectFirst = true;
                    return true;
                }

                // In leaf-only mode the outer enumerator advances here. In full mode it already
                // advanced when the object was yielded, so only checkObjectFirst is cleared.
                if ( owner.enumerateLeafNodesOnly && !topLevelCollectionEnumerator.MoveNext() )
                    return false;

                checkObjectFirst = false;

                obj=topLevelCollectionEnumerator.Current;
                // A nested collection gets the same mode, so the walk recurses to any depth. In
                // leaf-only mode, a non-collection object is wrapped in an
                // IndividualCADObjectEnumerable so it goes through the same nested-enumerator
                // path. In full mode, that object was already yielded, so MoveNext is called again
                // to skip it.
                if ((objectCollection = obj as ICADObjectCollection) != null)
                {
                    objectCollection = new HierarchicalCADObjectCollection(objectCollection, owner.enumerateLeafNodesOnly);
                }
                else if (owner.enumerateLeafNodesOnly)
                    objectCollection=new IndividualCADObjectEnumerable(obj);
                else
                    return MoveNext();

                // The new nested enumerator is stepped by the recursive call below, which either
                // yields its first object or disposes it if it is empty.
                individualCollectionEnumerator = objectCollection.GetEnumerator();

                return MoveNext();

            }
            protected virtual void Dispose(bool A_0) {
                if(A_0)
                {
                    ReleaseResources();
                }
            }
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            private void ReleaseResources()
            {
                individualCollectionEnumerator?.Dispose();
                individualCollectionEnumerator = null;
                topLevelCollectionEnumerator?.Dispose();
            }
        }


    }
}
