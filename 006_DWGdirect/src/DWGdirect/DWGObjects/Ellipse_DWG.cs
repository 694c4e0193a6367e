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
	/// This class represents an ellipse object.
	/// Addiotional to each <c>ICADEntity</c> entity, arc provides an
	/// graphical ellipse object, which defines: start angle, end angle, direction,
	/// minor radius, major radius and the center point.
	/// Furthermore, ellipse has differend draw style to use for drawing.
	/// </summary>
	partial class Ellipse_DWG : CADEntity_DWG
	{
		#region Ellipse data
		/// <summary>
		/// Graphical ellipse object.
		/// </summary>
		private GraphicalEllipse graphicalObject;
		#endregion

		#region Data handling
		/// <summary>
		/// Vectorise itself to a graphics object, eg. autocad drawing, eg. <c>Graphics_TD</c>
		/// </summary>
		/// <param name="vectoriser">Graphics object</param>
		protected override void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			// lazy loading axis and scale, when vectorize first triggered
			if (graphicalObject == null)
			{
				// Created once. StartAngle and EndAngle query the DWG ellipse on every read, so
				// the test below asks for them several times.
				graphicalObject = new GraphicalEllipse( this );
			}
			// && binds tighter than ||, so this reads (start ≈ 0 and end ≈ 2π) or (end - start ≈
			// 0), each within 1e-6 radians. Both cases are drawn as a full ellipse. Example: start
			// 0 and end 6.2831853 gives a full ellipse; start 0 and end π gives an elliptical arc.
			if (graphicalObject.StartAngle >= -0.000001 && graphicalObject.StartAngle <= 0.000001
				&& (graphicalObject.EndAngle - 2.0 * Math.PI) >= -0.000001
				&& (graphicalObject.EndAngle - 2.0 * Math.PI) <= 0.000001
				|| (graphicalObject.EndAngle - graphicalObject.StartAngle) >= -0.000001
				&& (graphicalObject.EndAngle - graphicalObject.StartAngle) <= 0.000001)
				vectoriser.DrawEllipse( graphicalObject );
			else
				vectoriser.DrawEllipticalArc( graphicalObject );
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// <param name="drawing">In which drawing the line is stored</param>
		/// <param name="objectId">The OdDbObjectId pointing to the line.</param>
		public Ellipse_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId ) :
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
					// This sits in finally so the base always releases the DWG object, even if the
					// graphical object throws.
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}
		#endregion

		#region GraphicalObject
		/// <summary>
		/// Ellipse is defined as format: radius and 2 angle (major and minor axis) wrapper.
		/// Provides all necessary methodes to draw an ellipse. Draw style as
		/// well as center, radiuses and angles is part of this class.
		/// </summary>
		private partial class GraphicalEllipse : IEllipse, IEllipticalArc
		{
			#region Data
			/// <summary>
			/// reference to entity this object belongs to
			/// </summary>
			private Ellipse_DWG entity;
			#endregion

			#region Cache
			/// <summary>
			/// temporary style cache
			/// </summary>
			private DrawStyle_DWG drawStyle;
			#endregion

			#region Constructor

			/// <summary>
			/// Construct an ellipse for the given ellipse entity and its drawing properties.
			/// </summary>
			/// <param name="entity">The ellipse entity the values are read from.</param>
			public GraphicalEllipse( Ellipse_DWG entity )
			{
				// Keeps a reference to the entity, not copied values, so the axes and angles are
				// always read from the current ellipse.
				this.entity = entity;
				this.drawStyle = new DrawStyle_DWG( entity );
			}

			#endregion

			#region Standard get methods

			/// <summary>
			/// This method returns the primary radius of the ellipse.
			/// If both majar and minor axes are defined with the same lengths,
			/// the ellipse is represented as a circle.
			/// </summary>
			/// <returns>Returns the length of the major axis as a floating point number.</returns>
			public Double MajorRadius
			{
				get
				{
					return MajorAxis.Length();
				}
			}
			/// <summary>
			/// This method returns the secondary radius (minor axis) of the ellipse.
			/// If both majar and minor axes are defined with the same lengths,
			/// the ellipse is represented as a circle.
			/// </summary>
			/// <returns>Returns the length of the radiusminor axis as a floating point number.</returns>
			public Double MinorRadius
			{
				get
				{
					// Derived from the stored ratio. Example: ratio 0.5 with a major axis of
					// length 4 gives 2, and a ratio of 1 gives a circle.
					return AcDbUtilityMethods.GetEllipseRadiusRatio( entity.DWGEllipse ) * MajorRadius;
				}
			}
			public IEllipse Ellipse
			{
				get
				{
					// Returns itself, because one instance implements both IEllipse and
					// IEllipticalArc.
					return this;
				}
			}

			/// <summary>
			/// This method returns the start-angle of the ellipse.
			/// </summary>
			/// <returns>Returns the start-angle as a floating point number, this angle is given in radians.</returns>
			public Double StartAngle
			{
				get
				{
					return AcDbUtilityMethods.GetEllipseStartAngle( entity.DWGEllipse );
				}
			}

			/// <summary>
			/// This method returns the end-angle of the ellipse.
			/// </summary>
			/// <returns>Returns the end-angle as a floating point number, this angle is given in radians.</returns>
			public Double EndAngle
			{
				get
				{
					return AcDbUtilityMethods.GetEllipseEndAngle( entity.DWGEllipse );
				}
			}

			/// <summary>
			/// This method returns the direction of the arc.
			/// </summary>
			/// <returns>Returns the direction of the ellipse, the arc can be drawn clockwise
			/// or counterclockwise.</returns>
			public IArc.ArcDirection Direction
			{
				get
				{
					// There is no given direction in DWG format -> anticlockwise is default
					return IArc.ArcDirection.CounterClockwise;
				}
			}
			#endregion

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
