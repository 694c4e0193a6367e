using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Teigha.TD;
using CADConnect;
using CADConnect.GraphicalObjects;

namespace CADConnect.DWGdirect
{
	/// <summary>
	/// This class represents an arc object.
	/// Addiotional to each <c>ICADEntity</c> entity, arc provides an
	/// graphical arc object, which defines: starting angle, ending angle, arc direction,
	/// radius and center point.
	/// Furthermore, arc has differend draw style to use for drawing.
	/// </summary>
	partial class Arc_DWG : CADEntity_DWG
	{
		#region Arc data
		/// <summary>
		/// Graphical arc object.
		/// </summary>
		private GraphicalArc graphicalObject;
		#endregion

		#region Data handling
		/// <summary>
		/// Vectorise itself to a graphics object, eg. autocad drawing, eg. <c>Graphics_TD</c>
		/// </summary>
		/// <param name="vectoriser">Graphics object</param>
		protected override void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			// lazy loading arc values, when vectorize first triggered
			if (graphicalObject == null)
			{
				// Created on the first vectorisation only and reused afterwards. Only its
				// DrawStyle_DWG is fixed at that point; the angles, radius, centre and normal are
				// read from DWGArc on every access.
				graphicalObject = new GraphicalArc( this );
			}
			// The same instance goes to the vectoriser each time, serving as both the arc and,
			// through Circle, its circle.
			vectoriser.DrawCircularArc( graphicalObject );
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// <param name="drawing">In which drawing the line is stored</param>
		/// <param name="objectId">The OdDbObjectId pointing to the line.</param>
		public Arc_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId ) :
			base( drawing, objectId )
		{
			// No loading here, just set data to null and loading when needed!
			graphicalObject = null;
		}
		#endregion

		#region IDisposable
		/// <summary>
		/// Releases the resources
		/// </summary>
		/// <param name="disposing">True if disposing; false if destructor</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( Boolean disposing )
		{
			// Managed members are touched only when disposing is true. On the finaliser path they
			// may already be collected, so only the base runs.
			if (disposing)
			{
				try
				{
					if (graphicalObject != null)
					{
						if ( graphicalObject is IDisposable )
							(graphicalObject as IDisposable).Dispose();
						graphicalObject = null;
					}
				}
				finally
				{
					// This sits in finally so the base always releases the DWG object, even if
					// releasing the graphical object throws.
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}
		#endregion

		#region GraphicalObject
		/// <summary>
		/// Arc wrapper for DWG Arc.
		/// Provides all necessary methodes to draw an arc. Draw style as
		/// well as position is part of this class.
		/// </summary>
		private class GraphicalArc : ICircularArc, ICircle
		{
			#region Data
			/// <summary>
			/// reference to entity this object belongs to
			/// </summary>
			private Arc_DWG entity;
			#endregion

			#region Cache
			/// <summary>
			/// temporary style cache
			/// </summary>
			private DrawStyle_DWG drawStyle;
			#endregion

			#region Constructor

			/// <summary>
			/// Creates the graphical arc for the given arc entity
			/// and its drawing properties.
			/// </summary>
			/// <param name="entity">The arc entity the values are read from.</param>
			public GraphicalArc( Arc_DWG entity )
			{
				// This keeps a reference to the entity, not copied values. Every geometry getter
				// reads the current DWGArc, so changes to the entity show up without rebuilding
				// this object.
				this.entity = entity;
				this.drawStyle = new DrawStyle_DWG( entity );
			}


			#endregion

			#region Standard get methods

			/// <summary>
			/// This method returns the start-angle of the arc in radians.
			/// </summary>
			/// <returns>Returns the start-angle in radians.</returns>
			public Double StartAngle
			{
				get
				{
					return AcDbUtilityMethods.GetArcStartAngle( entity.DWGArc );
				}
			}

			/// <summary>
			/// This method returns the end-angle of the arc in radians.
			/// </summary>
			/// <returns>Returns the end-angle in radians.</returns>
			public Double EndAngle
			{
				get
				{
					return AcDbUtilityMethods.GetArcEndAngle( entity.DWGArc );
				}
			}

			/// <summary>
			/// This method returns the direction of the arc.
			/// </summary>
			/// <returns>Returns the direction of the arc, the arc can be drawn clockwise
			/// or counterclockwise.</returns>
			public IArc.ArcDirection Direction
			{
				get
				{
					// There is no given direction in DWG format -> anticlockwise is default
					return IArc.ArcDirection.CounterClockwise;
				}
			}
			/// <summary>
			/// This method returns the underlying Circle of the Arc.
			/// </summary>
			/// <returns>Returns this arc as its circle.</returns>
			public ICircle Circle
			{
				get
				{
					// Returns itself, because one instance implements both ICircularArc and
					// ICircle and shares its centre, radius and normal.
					return this;
				}
			}

			#endregion

			public Double Radius
			{
				get
				{
					return AcDbUtilityMethods.GetArcRadius( entity.DWGArc );
				}
			}

			/// <summary>
			/// This method returns the centre of the arc.
			/// </summary>
			public CADConnect.Geometry.Point3D Centre
			{
				get
				{
					return AcDbUtilityMethods.GetCentre( entity.DWGArc );
				}
			}

			/// <summary>
			/// This method returns the normal of the plane of the arc.
			/// </summary>
			public CADConnect.Geometry.Vector3D Normal
			{
				get
				{
					return AcDbUtilityMethods.GetNormal( entity.DWGArc );
				}
			}

			#region ICADDrawableProperty Members

			/// <summary>
			/// This method returns the drawing properties (style).
			/// </summary>
			/// <returns>Returns the drawing properties.</returns>
			public IDrawStyle DrawStyle
			{
				get
				{
					return drawStyle;
				}
			}

			#endregion
		}
		#endregion
	}
}
