/*
 * Adapts an entity to the draw-style interface used by graphical objects. Each style value is read
 * from the entity at the time it is asked for, so later changes to the entity show through. The
 * only value computed here is the effective line type scale.
 */
using CADConnect.GraphicalObjects;

namespace CADConnect.DWGdirect {
	internal class DrawStyle_DWG : IDrawStyle {
		private CADEntity_DWG entity;
		
		//==============================================================================================================
		public DrawStyle_DWG(CADEntity_DWG entity) {
			this.entity = entity;
		}

		//==============================================================================================================
		public virtual ICADColour Colour {
			get {
				return entity.Colour;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual ICADLineType LineType {
			get {
				return entity.LineType;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineTypeScale {
			get {
				// The effective scale is the drawing's global scale times the entity's own, so 2.0
				// × 0.5 gives 1.0.
				return entity.Drawing.GlobalLineTypeScale * entity.LineTypeScale;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineWidth {
			get {
				return entity.LineWidth;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineWeight {
			get {
				return entity.LineWeight;
			}
		}
	}
}
