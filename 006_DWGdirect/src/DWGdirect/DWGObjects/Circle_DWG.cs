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
	/// This class represents an circle object.
	/// Addiotional to each <c>ICADEntity</c> entity, circle provides an
	/// graphical circle object, which defines: radius and center point of circle.
	/// Furthermore, circle has differend draw style to use for drawing.
	/// </summary>
	partial class Circle_DWG : CADEntity_DWG
	{
		#region Circle data
		/// <summary>
		/// Graphical circle object.
		/// </summary>
		private GraphicalCircle graphicalObject;
		#endregion

		#region Data handling

		/// <summary>
		/// Vectorise itself to a graphics object, eg. autocad drawing, eg. <c>Graphics_TD</c>
		/// </summary>
		/// <param name="vectoriser">Graphics object</param>
		protected override void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			// lazy loading circle values, when vectorize first triggered
			if (graphicalObject == null)
			{
				// Built on the first vectorisation and reused. Only the draw style is fixed then;
				// radius, centre and normal are read from DWGCircle on every access.
				graphicalObject = new GraphicalCircle( this );
			}
			vectoriser.DrawCircle( graphicalObject );
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// <param name="drawing">In which drawing the circle is stored</param>
		/// <param name="objectId">The OdDbObjectId pointing to the circle.</param>
		public Circle_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId ) :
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
			// Managed members are touched only when disposing is true. On the finaliser path only
			// the base runs.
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
		/// Circle wrapper for DWG Circle.
		/// Provides all necessary methodes to draw a circle. Draw style as
		/// well as center and raduis is part of this class.
		/// </summary>
		private class GraphicalCircle : ICircle
		{
			#region Data
			/// <summary>
			/// reference to entity this object belongs to
			/// </summary>
			private Circle_DWG entity;
			#endregion

			#region Cache
			/// <summary>
			/// temporary style cache
			/// </summary>
			private DrawStyle_DWG drawStyle;
			#endregion

			#region Constructor

			/// <summary>
			/// Construct a circle object for the given circle entity and its drawing properties.
			/// </summary>
			/// <param name="entity">The circle entity the values are read from.</param>
			public GraphicalCircle( Circle_DWG entity )
			{
				// Keeps a reference to the entity, not copied values, so the getters always report
				// the current circle.
				this.entity = entity;
				this.drawStyle = new DrawStyle_DWG( entity );
			}

			#endregion

			#region Standard get methods

			/// <summary>
			/// This method returns the radius of the circle.
			/// </summary>
			/// <returns>Returns the radius as float number.</returns>
			public Double Radius
			{
				get
				{
					return AcDbUtilityMethods.GetCircleRadius( entity.DWGCircle );
				}
			}

			#endregion

			/// <summary>
			/// This method returns the centre of the circle.
			/// </summary>
			public CADConnect.Geometry.Point3D Centre
			{
				get
				{
					return AcDbUtilityMethods.GetCentre( entity.DWGCircle );
				}
			}

			/// <summary>
			/// This method returns the normal of the plane of the circle.
			/// </summary>
			public CADConnect.Geometry.Vector3D Normal
			{
				get
				{
					return AcDbUtilityMethods.GetNormal( entity.DWGCircle );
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
