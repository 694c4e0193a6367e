/*
 * Wraps a 2D polyline entity and defines the graphical pieces it can be drawn from: a read-only
 * point list, straight line segments, and circular arc segments built from two vertices and a
 * bulge. The point list stays null until a read calls CopyIfNecessary, and ResetCache drops it so
 * the next read fills it again. Each piece builds its own DrawStyle_DWG from the entity. Members
 * that would change the list throw NotSupportedException, and Dispose releases the style and any
 * cached points.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Teigha.TD;
using CADConnect;
using CADConnect.GraphicalObjects;

namespace CADConnect.DWGdirect
{
	partial class Polyline2D_DWG : CADEntity_DWG
	{
		#region Constructor
		/// <summary>
		/// Nothing is read from the drawing here; only the drawing and object id reach the base.
		/// </summary>
		public Polyline2D_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId )
			: base( drawing, objectId )
		{
			
		}
		#endregion

		#region IDisposable Members
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( Boolean disposing )
		{
			// Both paths end in base.Dispose, whether called from Dispose or from a finaliser.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );

		}
		#endregion

		#region GraphicalObject
		private partial class GraphicalPolyline : IPolyline, IDisposable
		{
			private Polyline2D_DWG entity;
			private DrawStyle_DWG drawStyle;
			/// <summary>
			/// Cached copy of the vertices; null means not yet filled, and every read below calls
			/// CopyIfNecessary before touching it.
			/// </summary>
			List<CADConnect.Geometry.Point3D> points;

			public GraphicalPolyline( Polyline2D_DWG entity )
			{
				this.entity = entity;
				this.drawStyle = new DrawStyle_DWG( entity );
				points = null;
			}

			#region Cache
			/// <summary>
			/// Drops the cached points so that a later read copies them again, for example after
			/// the polyline's vertices change.
			/// </summary>
			public void ResetCache()
			{
				if (points != null)
				{
					if (points is IDisposable)
						(points as IDisposable).Dispose();
					points = null;
				}
			}
			#endregion

			#region IPolyline Members
			/// <summary>
			/// Every mutating member throws NotSupportedException, which matches IsReadOnly
			/// returning true.
			/// </summary>
			public void Add( CADConnect.Geometry.Point3D point )
			{
				throw new NotSupportedException(
					"void __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::Add(class CADConnect::Geometry::Point3D ^)"
					+ ": can't add element to read only collection!" );
			}

			public void Clear()
			{
				throw new NotSupportedException(
					"void __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::Clear(void)"
					+ ": can't add element to read only collection!" );
			}

			/// <summary>
			/// Contains and IndexOf use List equality on Point3D, so whether a point matches
			/// depends on how Point3D defines Equals.
			/// </summary>
			public Boolean Contains( CADConnect.Geometry.Point3D point )
			{
				CopyIfNecessary();
				return points.Contains( point );
			}

			public void CopyTo( CADConnect.Geometry.Point3D[] arr, Int32 arrayIndex )
			{
				CopyIfNecessary();
				points.CopyTo( arr, arrayIndex );
			}

			/// <summary>
			/// The enumerator comes from the cached List, so calling ResetCache while enumerating
			/// leaves it walking the old list.
			/// </summary>
			public IEnumerator<CADConnect.Geometry.Point3D> GetEnumerator()
			{
				CopyIfNecessary();
				return points.GetEnumerator();
			}

			public System.Collections.IEnumerator GetNonGenericEnumerator()
			{
				return GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetNonGenericEnumerator();
			}

			public Int32 IndexOf( CADConnect.Geometry.Point3D point )
			{
				CopyIfNecessary();
				return points.IndexOf( point );
			}

			public void Insert( Int32 index, CADConnect.Geometry.Point3D point )
			{
				throw new NotSupportedException(
					"void __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::Insert(int,class CADConnect::Geometry::Point3D ^)"
					+ ": can't add element to read only collection!" );
			}

			public Boolean Remove( CADConnect.Geometry.Point3D point )
			{
				throw new NotSupportedException(
					"bool __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::Remove(class CADConnect::Geometry::Point3D ^)"
					+ ": can't add element to read only collection!" );
			}

			public void RemoveAt( Int32 index )
			{
				throw new NotSupportedException(
					"void __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::RemoveAt(int)"
					+ ": can't add element to read only collection!" );
			}

			public Int32 Count
			{
				get
				{
					CopyIfNecessary();
					return points.Count;
				}
			}

			public Boolean IsReadOnly
			{
				get
				{
					return true;
				}
			}

			public CADConnect.Geometry.Point3D this[Int32 index]
			{
				get
				{
					CopyIfNecessary();
					return points[index];
				}
				set
				{
					throw new NotSupportedException(
						"void __clrcall CADConnect::DWGdirect::Polyline2D_DWG::GraphicalPolyline::default::set(int,class CADConnect::Geometry::Point3D ^)"
						+ ": can't set element in read only collection!" );
				}
			}
			#endregion

			public IDrawStyle DrawStyle
			{
				get { return drawStyle; }
			}

			#region IDisposable Members

			/// <summary>
			/// Releases drawStyle and points where they implement IDisposable and nulls both, so a
			/// later read refills points through CopyIfNecessary while DrawStyle returns null.
			/// </summary>
			protected virtual void Dispose( bool disposing )
			{
				if (disposing)
				{
					if (drawStyle != null)
					{
						if (drawStyle is IDisposable)
							(drawStyle as IDisposable).Dispose();
						drawStyle = null;
					}
					if (points != null)
					{
						if (points is IDisposable)
							(points as IDisposable).Dispose();
						points = null;
					}
				}
			}

			/// <summary>
			/// Disposes the managed fields, then tells the GC that no finaliser run is needed for
			/// this object.
			/// </summary>
			public void Dispose()
			{
				Dispose( true );
				GC.SuppressFinalize( this );
			}
			#endregion
		}

		/// <summary>
		/// A straight piece between two vertices; the points are stored as given, and its style is
		/// built once in the constructor.
		/// </summary>
		private class Graphical2dPolylineLineSegment : ILineSegment
		{
			#region Cache
			private DrawStyle_DWG drawStyle;
			#endregion
			private CADConnect.Geometry.Point3D startPoint;
			private CADConnect.Geometry.Point3D endPoint;
			public Graphical2dPolylineLineSegment( Polyline2D_DWG entity, CADConnect.Geometry.Point3D startPoint,
				CADConnect.Geometry.Point3D endPoint )
			{
				this.drawStyle = new DrawStyle_DWG( entity );
				this.startPoint = startPoint;
				this.endPoint = endPoint;
			}

			#region ILineSegment Members
			public CADConnect.Geometry.Point3D StartPoint
			{
				get { return startPoint; }
			}

			public CADConnect.Geometry.Point3D EndPoint
			{
				get { return endPoint; }
			}

			public IDrawStyle DrawStyle
			{
				get { return drawStyle; }
			}
			#endregion
		}

		/// <summary>
		/// A circular piece between two vertices; every value is computed once in the constructor
		/// from the points and the bulge, then returned unchanged.
		/// </summary>
		private class Graphical2dPolylineArcSegment : ICircularArc, ICircle
		{
			#region Cache
			private DrawStyle_DWG drawStyle;
			#endregion
			private CADConnect.Geometry.Point3D centre;
			private CADConnect.Geometry.Vector3D normal;
			private Double radius;
			private Double startAngle;
			private Double endAngle;
			private IArc.ArcDirection arcDirection;

			public unsafe Graphical2dPolylineArcSegment( Polyline2D_DWG entity, CADConnect.Geometry.Point3D startPoint,
				CADConnect.Geometry.Point3D endPoint, Double bulge )
			{
				this.drawStyle = new DrawStyle_DWG( entity );
				// the middle of the arc lies at the sagitta (bulge * half chord) right of the chord
				Double chord = startPoint.DistanceTo( endPoint );
				// Example: start (0,0), end (2,0) and bulge 1 give chord 2 and sagitta 1, and the
				// offset puts the midpoint at (1,-1).
				Double sagitta = bulge * chord / 2.0;
				Double midX = ( startPoint.X + endPoint.X ) / 2.0 + ( endPoint.Y - startPoint.Y ) / chord * sagitta;
				Double midY = ( startPoint.Y + endPoint.Y ) / 2.0 - ( endPoint.X - startPoint.X ) / chord * sagitta;
				Double x, y, r;
				// The circle through start, midpoint and end gives the centre and radius; for the
				// example that is centre (1,0) with radius 1.
				entity.Drawing.Determine2DCircleBy3Points( startPoint.X, startPoint.Y, midX, midY, endPoint.X, endPoint.Y, &x, &y, &r );
				this.radius = r;
				// The centre takes the start point's Z and the normal is fixed at +Z, so the arc
				// lies in a plane parallel to XY.
				this.centre = new CADConnect.Geometry.Point3D( x, y, startPoint.Z );
				this.normal = new CADConnect.Geometry.Vector3D( 0, 0, 1 );
				// Angles come from Atan2 about the centre, in radians between -π and π; the
				// example gives a start angle of π and an end angle of 0.
				this.startAngle = Math.Atan2( startPoint.Y - y, startPoint.X - x );
				this.endAngle = Math.Atan2( endPoint.Y - y, endPoint.X - x );
				// A negative bulge means clockwise, and zero or positive means counterclockwise,
				// so the example runs from π through the midpoint (1,-1) to 0.
				this.arcDirection = ( bulge < 0 ) ? IArc.ArcDirection.Clockwise : IArc.ArcDirection.CounterClockwise;
			}

			#region ICircularArc Members
			public Double StartAngle
			{
				get { return startAngle; }
			}

			public Double EndAngle
			{
				get { return endAngle; }
			}

			public IArc.ArcDirection Direction
			{
				get { return arcDirection; }
			}

			public ICircle Circle
			{
				get { return this; }
			}

			public CADConnect.Geometry.Point3D Centre
			{
				get { return centre; }
			}

			public Double Radius
			{
				get { return radius; }
			}

			public CADConnect.Geometry.Vector3D Normal
			{
				get { return normal; }
			}

			public IDrawStyle DrawStyle
			{
				get { return drawStyle; }
			}
			#endregion
		}
		#endregion
	}
}
