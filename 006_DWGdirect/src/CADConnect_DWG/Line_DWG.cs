/*
 * Wraps a line entity and draws it by handing the vectoriser a lightweight line-segment object.
 * That object reads its start and end points from the native entity on each access. It is created
 * lazily on the first vectorisation, reused afterwards, and carries a draw style built from the
 * same entity. Disposal disposes the line-segment object if it is disposable, then runs the base
 * entity cleanup.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	using Point3D = CADConnect.Geometry.Point3D;
	using Vector3D = CADConnect.Geometry.Vector3D;
	using IDrawStyle = CADConnect.GraphicalObjects.IDrawStyle;
	using IGraphicalObject = CADConnect.GraphicalObjects.IGraphicalObject;

	internal partial class Line_DWG : CADEntity_DWG {
		private GraphicalLine graphicalObject;

		//==============================================================================================================
		protected override void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context) {
			// Created once and reused by later calls. The vectoriser receives the same instance
			// each time, but its points still come from the current geometry.
			if( graphicalObject == null ) {
				graphicalObject = new GraphicalLine(this);
			}
			// The context is not consulted here; the line is drawn as a single segment.
			vectoriser.DrawLineSegment(graphicalObject);
		}

		//==============================================================================================================
		public Line_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) : base(drawing, objectId) {
			this.graphicalObject = null;
		}
		
		//==============================================================================================================
		#region IDisposable Support

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				try {
					var graphicalObject = this.graphicalObject;
					if( graphicalObject != null ) {
						IDisposable disp;
						// GraphicalLine is tested for IDisposable rather than assumed to implement
						// it.
						if( (disp = graphicalObject as IDisposable) != null ) {
							disp.Dispose();
						}
						this.graphicalObject = null;
					}
				} finally {
					// The finally ensures the base entity runs its cleanup even if disposing the
					// line object throws.
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion

		//==============================================================================================================
		#region class GraphicalLine

		private class GraphicalLine : CADConnect.GraphicalObjects.ILineSegment {
			private Line_DWG entity;
			private DrawStyle_DWG drawStyle;
			
			//==========================================================================================================
			public GraphicalLine(Line_DWG entity) {
				this.entity = entity;
				// Each line object gets one draw style, which reads through to the entity.
				this.drawStyle = new DrawStyle_DWG(entity);
			}

			//==========================================================================================================
			public virtual unsafe Point3D StartPoint {
				get {
					// Points are fetched from the native entity by name each time rather than
					// cached.
					return AcDbUtilityMethods.GetPoint((IntPtr)entity.DWGEntity, "start");
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual unsafe Point3D EndPoint {
				get {
					return AcDbUtilityMethods.GetPoint((IntPtr)entity.DWGEntity, "end");
				}
			}
			
			//==========================================================================================================
			public virtual IDrawStyle DrawStyle {
				get {
					return drawStyle;
				}
			}
		}
		#endregion
	}
}
