/*
 * Turns a hatch entity into filled polygons for a vectoriser. VectoriseImpl asks the native helper
 * for the hatch's loop count and fetches each loop as a list of points. Each list is wrapped in a
 * read-only GraphicalPolyline that carries a DrawStyle_DWG built from the hatch. The vectoriser
 * receives it inside a FilledPolygon that is filled but not outlined. LoopNode and its two
 * comparers describe a tree of loops, with siblings ordered either by distance to the parent or by
 * position along the parent's edges.
 */
namespace CADConnect.DWGdirect
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CADConnect.Geometry;
    using OpenDesign;
    using OpenDesign.DatabaseServices;
    using CADConnect.GraphicalObjects;

    class CADHatch_DWG : CADEntity_DWG
    {
        /// <summary>
        /// Read-only view of one hatch loop's points, together with the hatch's draw style. Count,
        /// the indexer getter, Contains, IndexOf and CopyTo forward to the stored list. Add, Clear,
        /// Insert, Remove, RemoveAt and the indexer setter throw NotSupportedException, and
        /// IsReadOnly reports true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "All entities exists within drawing and thus owned by it. So drawing is responsible for disposing all polylines.")]
        class GraphicalPolyline : System.Collections.Generic.IList<Point3D>, IPolyline, System.IDisposable
        {
            CADHatch_DWG entity;
            /// <summary>
            /// Built per polyline from the hatch entity, so each loop owns its own style object,
            /// which Dispose releases.
            /// </summary>
            DrawStyle_DWG drawStyle;
            /// <summary>
            /// Stored as given rather than copied, so the view shows exactly the list the native
            /// helper returned.
            /// </summary>
            List<Point3D> points;

            public GraphicalPolyline(CADHatch_DWG entity, List<Point3D> points)
            {
                this.entity = entity;
                this.drawStyle = new DrawStyle_DWG(entity);
                this.points = points;
            }

            #region IList<Point3D> Members

            public void Add(Point3D point)
            {
                throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::Add(class CADConnect::Geometry::Point3D ^): can't add element to read only collection!");
            }

            public void Clear()
            {
                throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::Clear(void): can't add element to read only collection!");
            }

            /// <summary>
            /// Copies the loop points into arr starting at arrayIndex; List&lt;T&gt;.CopyTo throws
            /// if arr is null or too short.
            /// </summary>
            public void CopyTo(Point3D[] arr, int arrayIndex)
            {
                this.points.CopyTo(arr, arrayIndex);
            }

            public bool Contains(Point3D point)
            {
                return this.points.Contains(point);
            }

            public IEnumerator<Point3D> GetEnumerator()
            {
                throw new NotSupportedException("struct System::Collections::Generic::IEnumerator<class CADConnect::Geometry::Point3D ^> ^__clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::GetEnumerator(void): can't add element to read only collection!");
            }

            public System.Collections.IEnumerator GetNonGenericEnumerator()
            {
                return this.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetNonGenericEnumerator();
            }

            public int IndexOf(Point3D point)
            {
                return this.points.IndexOf(point);
            }

            public void Insert(int index, Point3D point)
            {
                throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::Insert(int,class CADConnect::Geometry::Point3D ^): can't add element to read only collection!");
            }

            public bool Remove(Point3D point)
            {
                throw new NotSupportedException("bool __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::Remove(class CADConnect::Geometry::Point3D ^): can't add element to read only collection!");
            }

            public void RemoveAt(int index)
            {
                throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::RemoveAt(int): can't add element to read only collection!");
            }

            public int Count
            {
                get { return this.points.Count; }
            }

            public bool IsReadOnly
            {
                get { return true; }
            }

            /// <summary>
            /// Reads go straight to the list, so an index outside 0..Count-1 throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            public Point3D this[int index]
            {
                get
                {
                    return this.points[index];
                }
                set
                {
                    throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADHatch_DWG::GraphicalPolyline::default::set(int,class CADConnect::Geometry::Point3D ^): can't set element in read only collection!");
                }
            }

            #endregion

            #region IGraphicalPolygon Members

            public IDrawStyle DrawStyle
            {
                get { return this.drawStyle; }
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Disposes the draw style if it is disposable, then clears both fields. Count and the
            /// indexer dereference points, so the polyline must not be read after disposal.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    {
                        IDisposable buf = this.drawStyle as IDisposable;
                        if (buf != null)
                            buf.Dispose();

                        this.drawStyle = null;
                    }
                    {
                        IDisposable buf = this.points as IDisposable;
                        if (buf != null)
                            buf.Dispose();

                        this.points = null;
                    }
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

        /// <summary>
        /// Adapts a GraphicalPolyline to IPolygon. The polyline serves as the perimeter and its
        /// draw style is shared, and the shape always reports Filled as true and Outlined as false.
        /// </summary>
        class FilledPolygon : IPolygon
        {
            GraphicalPolyline _polyline;

            public FilledPolygon(GraphicalPolyline polyline)
            {
                _polyline = polyline;
            }

            #region IGraphicalPolygon Members

            public IDrawStyle DrawStyle
            {
                get { return _polyline.DrawStyle; }
            }

            #endregion

            #region IPolygon Members

            public IPolyline Perimeter
            {
                get { return _polyline; }
            }

            public bool Outlined
            {
                get { return false; }
            }

            public bool Filled
            {
                get { return true; }
            }

            #endregion
        }

        /// <summary>
        /// Node of a loop tree. Loop is the loop index, and Parent and Children link the tree. The
        /// edge and parameter pairs give the positions that LoopChildComparer uses to order
        /// siblings. The two OdGePoint2d pointers refer to unmanaged memory that this node frees in
        /// Dispose.
        /// </summary>
        class LoopNode : IDisposable
        {
            public int Loop;
            public double DistanceToParent;
            public int ParentEdge;
            public int LocalEdge;
            public double ParentParam;
            public double LocalParam;
            /// <summary>
            /// Unmanaged blocks the node frees itself; null means there is nothing to free.
            /// </summary>
            unsafe public OdGePoint2d* ParentPoint;
            unsafe public OdGePoint2d* LocalPoint;
            public LoopNode Parent;
            public List<LoopNode> Children;

            unsafe public LoopNode(int loopId)
            {
                this.Loop = loopId;
                this.DistanceToParent = 0;
                this.ParentEdge = -1;
                this.LocalEdge = 0;
                this.ParentParam = 0;
                this.LocalParam = 0;
                this.ParentPoint = null;
                this.LocalPoint = null;
                this.Parent = null;
                this.Children = new List<LoopNode>();
            }

            #region IDisposable Members

            /// <summary>
            /// Frees each point block with a size of 16 bytes, which is one OdGePoint2d of two
            /// doubles; null pointers are skipped.
            /// </summary>
            unsafe private void FreeResources()
            {
                if (this.ParentPoint != null)
                    Module1.delete((void*)this.ParentPoint, 16);

                if (this.LocalPoint != null)
                    Module1.delete((void*)this.LocalPoint, 16);
            }

            /// <summary>
            /// Unmanaged memory needs releasing on either path, so the points are freed whether or
            /// not disposing is true.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                this.FreeResources();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion

            /// <summary>
            /// Inserts child so Children stays sorted by LoopChildComparer. When no equal item
            /// exists, BinarySearch returns the bitwise complement of the insertion point, and -1 -
            /// index undoes that: a result of -3 becomes index 2. The comparer reads child.Parent,
            /// so Parent must be set before this call.
            /// </summary>
            public void AddChild(LoopNode child)
            {
                int index = this.Children.BinarySearch(child, LoopChildComparer.Instance);
                if (index < 0)
                    index = -1 - index;

                this.Children.Insert(index, child);
            }
        }

        /// <summary>
        /// Orders nodes by DistanceToParent ascending; double.CompareTo places NaN before every
        /// number.
        /// </summary>
        class LoopNodeComparerByDistance : System.Collections.Generic.IComparer<LoopNode>
        {
            public static LoopNodeComparerByDistance Instance = new LoopNodeComparerByDistance();

            #region IComparer<LoopNode> Members

            public int Compare(LoopNode lhs, LoopNode rhs)
            {
                return lhs.DistanceToParent.CompareTo(rhs.DistanceToParent);
            }

            #endregion
        }

        /// <summary>
        /// Orders siblings by where they attach on their parent, starting at the parent's own
        /// LocalEdge and LocalParam and wrapping round. Children positioned before that start sort
        /// after those at or beyond it, and within each group the order is by edge, then by
        /// parameter. Example with the start at edge 2: children at edges 3, 0 and 2 (at or after
        /// the start parameter) sort as 2, 3, 0. Only lhs.Parent is read, so both nodes must share
        /// that parent.
        /// </summary>
        class LoopChildComparer : System.Collections.Generic.IComparer<LoopNode>
        {
            public static LoopChildComparer Instance = new LoopChildComparer();

            #region IComparer<LoopNode> Members

            public int Compare(LoopNode lhs, LoopNode rhs)
            {
                LoopNode parent = lhs.Parent;
                int parentLocalEdge = parent.LocalEdge;
                double parentLocalParam = parent.LocalParam;
                int lhsCmp = CompareTrivial(lhs.ParentEdge, lhs.ParentParam, parentLocalEdge, parentLocalParam);
                int rhsCmp = CompareTrivial(rhs.ParentEdge, rhs.ParentParam, parentLocalEdge, parentLocalParam);
                // Exactly one side lies before the start point, and that side is treated as
                // greater so it sorts later.
                if ((lhsCmp < 0 && rhsCmp >= 0) || (rhsCmp < 0 && lhsCmp >= 0))
                    return (lhsCmp < 0) ? 1 : -1;

                return this.CompareTrivial(lhs.ParentEdge, lhs.ParentParam, rhs.ParentEdge, rhs.ParentParam);
            }

            #endregion

            /// <summary>
            /// Lexicographic compare: edge index first, then the parameter along the edge.
            /// </summary>
            public int CompareTrivial(int edge1, double param1, int edge2, double param2)
            {
                int result = edge1.CompareTo(edge2);
                if (result != 0)
                    return result;

                return param1.CompareTo(param2);
            }
        }

        unsafe static double ApproxEps = 0;

        /// <summary>
        /// Each loop index from 0 to count-1 becomes its own filled polygon, so a hatch with three
        /// loops gives three DrawPolygon calls, and a count of 0 draws nothing. The loops are not
        /// combined or nested here.
        /// </summary>
        protected override unsafe void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
        {
            int loops = AcDbUtilityMethods.GetHatchLoopCount((IntPtr)this.DWGEntity);
            for (int i = 0; i < loops; i++)
                vectoriser.DrawPolygon(new FilledPolygon(new GraphicalPolyline(this, AcDbUtilityMethods.GetHatchLoop((IntPtr)this.DWGEntity, i))));
        }

        public CADHatch_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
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
