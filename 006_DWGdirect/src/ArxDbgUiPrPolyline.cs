/*
 * Exposes a DWG polyline entity through the graphical-object interfaces. The entity reports its
 * width from the native polyline, and three nested wrappers present parts of it as geometry.
 * GraphicalPolyline is a read-only list view over an inclusive vertex range.
 * GraphicalPolylineArcSegment owns a native circular arc copied from one bulged segment.
 * GraphicalPolygonClosingSegment is the line from the last vertex back to the first. The list view
 * and the closing segment read points through the entity on every access, while the arc segment
 * captures its arc and direction when it is constructed.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System;
using CADConnect.GraphicalObjects;
using CADConnect.Geometry;

namespace CADConnect.DWGdirect {
    internal partial class Polyline_DWG : CADEntity_DWG {
        public Polyline_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
            : base(drawing, objectId)
        {
        }
        /// <summary>
        /// Read from the native polyline on every access through DWGPolyline; nothing is cached on
        /// the managed side.
        /// </summary>
        public override unsafe double LineWidth { get {
            return Module1.GetPolylineWidth(DWGPolyline);
        } }


        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// When disposing, the managed release runs first, and base.Dispose(true) sits in a finally
        /// block so the base still releases even if that step throws; the finalizer path goes
        /// straight to base.Dispose(false).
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


        private partial class GraphicalPolyline : IPolyline
        {
            /// <summary>
            /// startIndex and endIndex are both inclusive native vertex positions; together they
            /// fix which slice of the polyline this view exposes.
            /// </summary>
            public unsafe GraphicalPolyline(Polyline_DWG entity, int startIndex, int endIndex)
            {
                this.entity = entity;
                drawStyle = new DrawStyle_DWG(entity);
                this.startIndex = startIndex;
                this.endIndex = endIndex;

                if (startIndex >= 0) {Module1.GetPolylineVertexCount(entity.DWGPolyline);}
                if (endIndex >= 0) {Module1.GetPolylineVertexCount(entity.DWGPolyline);}
            }
            
            /// <summary>
            /// Every mutator throws NotSupportedException, which matches IsReadOnly returning true;
            /// only reads are supported.
            /// </summary>
            public virtual void Add(Point3D point)
                => throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::Add(class CADConnect::Geometry::Point3D ^)"+
                    ": can't add element to read only collection!");
            public virtual void Clear()
                => throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::Clear(void)"+
                    ": can't add element to read only collection!");
            /// <summary>
            /// Linear search through IndexOf, so each check reads every vertex in the range from
            /// the native polyline.
            /// </summary>
            public virtual bool Contains(Point3D point)
                => IndexOf(point) != -1;
            /// <summary>
            /// The checks run in order: null array, rank, start position, then space. For example,
            /// with Count 4, an array of length 5 and arrayIndex 2, 4 + 2 &gt; 5 fails the space
            /// check. An arrayIndex equal to arr.Length is rejected even when Count is 0.
            /// </summary>
            public virtual void CopyTo(Point3D[] arr, int arrayIndex)
            {
                if (arr == null)
                    throw new ArgumentNullException("arr", "Array is null");
                if (arr.Rank != 1)
                    throw new ArgumentException("Array must be one-dimensional", "arr");
                if (arrayIndex < 0 || arrayIndex >= arr.Length)
                    throw new ArgumentOutOfRangeException("arrayIndex", "Array index is outside array bounds");
                if (this.Count + arrayIndex > arr.Length)
                    throw new ArgumentException("Not enough space in array to perform copy", "arr");

                // Each this[i] makes a separate native point lookup, so copying n points makes n
                // native calls.
                for (int i = 0; i < this.Count; i++)
                {
                    arr[i + arrayIndex] = this[i];
                }
            }
            /// <summary>
            /// The enumerator walks this list through its indexer, so enumeration also reads the
            /// native points lazily.
            /// </summary>
            public  virtual IEnumerator<Point3D> GetEnumerator()
                => new Patterns.DefaultIListEnumerator<Point3D>(this);
            public virtual System.Collections.IEnumerator GetNonGenericEnumerator()
                => GetEnumerator();
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                => this.GetNonGenericEnumerator();
            /// <summary>
            /// Returns the first position whose point matches by Point3D.op_Equality, relative to
            /// startIndex, or -1 if there is no match.
            /// </summary>
            public virtual int IndexOf(Point3D point)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].op_Equality(point))
                    {
                        return i;
                    }
                }
                return -1;
            }
            public virtual void Insert(int index, Point3D point)
                => throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::Insert(int,class CADConnect::Geometry::Point3D ^)"+
                    ": can't add element to read only collection!");
            public virtual bool Remove(Point3D point)
                => throw new NotSupportedException("bool __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::Remove(class CADConnect::Geometry::Point3D ^)"+
                    ": can't add element to read only collection!");
            public virtual void RemoveAt(int index)
                => throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::RemoveAt(int)"+
                    ": can't add element to read only collection!");
            /// <summary>
            /// The range is inclusive at both ends. For example, startIndex 2 and endIndex 5 give 1
            /// - 2 + 5 = 4 points.
            /// </summary>
            public virtual int Count 
                => 1 - startIndex + endIndex;
            public virtual bool IsReadOnly
                => true;
            /// <summary>
            /// Index 0 maps to native vertex startIndex, so with startIndex 2, this[1] reads native
            /// vertex 3.
            /// </summary>
            public virtual Point3D this[int index]
            {
                get {
                    unsafe {
                        OdGePoint3d point;
                        Module1.GetPolylinePointAt(entity.DWGPolyline, startIndex + index, &point);
                        return new Point3D(point.x, point.y, point.z);
                    }
                }
                set {throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::Polyline_DWG::GraphicalPolyline::default::set(int,class CADConnect::Geometry::Point3D ^)"+
                    ": can't set element in read only collection!");}
            }
            public virtual IDrawStyle DrawStyle
                => drawStyle;
            Polyline_DWG entity;
            DrawStyle_DWG drawStyle;
            int startIndex;
            int endIndex;
        }

        /**
        * Circular arc polyline segment.
        */
        private class GraphicalPolylineArcSegment : ICircularArc, ICircle, IDisposable
        {
            /// <summary>
            /// Allocates native memory sized for an OdGeCircArc3d, which GetPolylineArcSegAt fills
            /// from segment index. The returned pointer is kept in arc and owned by this object
            /// until DeleteArc frees it.
            /// </summary>
            public unsafe GraphicalPolylineArcSegment(Polyline_DWG entity, int index)
            {
                this.entity = entity;
                drawStyle = new DrawStyle_DWG(entity);
                arc = Module1.GetPolylineArcSegAt(entity.DWGPolyline, index, (OdGeCircArc3d*)Module1.@new((ulong)sizeof(OdGeCircArc3d)));
                angleOffset = 0.0;
                // The segment's bulge sign sets the direction: a negative bulge means clockwise,
                // and zero or positive means counterclockwise.
                arcDirection = Module1.GetPolylineBulgeAt(entity.DWGPolyline, index) < 0 ? IArc.ArcDirection.Clockwise : IArc.ArcDirection.CounterClockwise;
            }
            public virtual unsafe Point3D Centre { get {
                OdGePoint3d centre = Module1.GetArcCentre(arc);
                return new Point3D(centre.x, centre.y, centre.z);
            }}
            public virtual unsafe Vector3D Normal { get {
                OdGeVector3d normal = Module1.GetArcNormal(arc);
                return new Vector3D(normal.x, normal.y, normal.z);
            }}
            /// <summary>
            /// The native start angle plus angleOffset is wrapped into [0, 2π). For example, 7.0
            /// becomes about 0.717 after one subtraction of 2π, and -1.0 becomes about 5.283.
            /// </summary>
            public virtual unsafe double StartAngle { get {
                double startAngle = Module1.GetCircArcStartAngle(arc)+angleOffset;

                while (startAngle >= 2*Math.PI)
                {
                    startAngle -= 2*Math.PI;
                }
                while (startAngle < 0)
                {
                    startAngle += 2*Math.PI;
                }

                return startAngle;
            }}
            /// <summary>
            /// Wrapped into [0, 2π) the same way as StartAngle, so the end angle can come out
            /// smaller than the start angle.
            /// </summary>
            public virtual unsafe double EndAngle { get {
                double endAngle = Module1.GetCircArcEndAngle(arc)+angleOffset;

                while (endAngle >= 2*Math.PI)
                {
                    endAngle -= 2*Math.PI;
                }
                while (endAngle < 0)
                {
                    endAngle += 2*Math.PI;
                }

                return endAngle;
            }}
            public virtual IArc.ArcDirection Direction
                => arcDirection;
            /// <summary>
            /// The segment implements ICircle itself, so the full circle view is this same object,
            /// with the same centre, normal and radius.
            /// </summary>
            public virtual ICircle Circle
                => this;
            public virtual unsafe double Radius { get {
                return Module1.GetCircArcRadius(arc);
            }}
            public virtual IDrawStyle DrawStyle
                => drawStyle;
            Polyline_DWG entity;
            DrawStyle_DWG drawStyle;
            /// <summary>
            /// Set to 0.0 in the constructor and added to both angles before they are wrapped.
            /// </summary>
            double angleOffset;
            IArc.ArcDirection arcDirection;
            
            /// <summary>
            /// Native arc owned by this instance; null once DeleteArc has run.
            /// </summary>
            unsafe OdGeCircArc3d* arc;
            private void ReleaseArc()
            {
                DeleteArc();
            }

            /// <summary>
            /// Destroys the native geometry, then frees its memory, then clears the field. Because
            /// of this, a second Dispose call finds null and does nothing.
            /// </summary>
            private unsafe void DeleteArc()
            {
                OdGeCircArc3d* ptr;
                ptr = arc;
                if (ptr==null) {}
                else {Module1.DestroyGeEntity((OdGeEntity3d*)ptr); Module1.FreeGeEntity((void*)ptr); arc = null;}
            }

            /// <summary>
            /// Both branches end in DeleteArc, so the native arc is freed whether disposal is
            /// explicit or not.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
            {
                if (A_0)
                {
                    ReleaseArc();}
                else {DeleteArc();}
            }

            /// <summary>
            /// Explicit disposal frees the arc now and suppresses finalization for this object.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
}
}

        /**
        * Closing segnment line of a closed polyline.
        */
        private class GraphicalPolygonClosingSegment : ILineSegment
        {
            public unsafe GraphicalPolygonClosingSegment(Polyline_DWG entity)
            {
                this.entity = entity;
                drawStyle = new DrawStyle_DWG(entity);
                Module1.GetPolylineVertexCount(entity.DWGPolyline);
            }
            /// <summary>
            /// Reads the current last vertex on each access. For example, with 5 vertices it reads
            /// index 4.
            /// </summary>
            public virtual unsafe Point3D StartPoint { get {
                OdGePoint3d point;
                Module1.GetPolylinePointAt(entity.DWGPolyline, Module1.GetPolylineVertexCount(entity.DWGPolyline) - 1, &point);
                return new Point3D(point.x, point.y, point.z);
            }}
            /// <summary>
            /// Always vertex 0, which closes the ring back to the polyline's start.
            /// </summary>
            public virtual unsafe Point3D EndPoint { get {
                OdGePoint3d point;
                Module1.GetPolylinePointAt(entity.DWGPolyline, 0, &point);
                return new Point3D(point.x, point.y, point.z);
            }}
            public virtual IDrawStyle DrawStyle => drawStyle;
            Polyline_DWG entity;
            DrawStyle_DWG drawStyle;
        }
    }
}
