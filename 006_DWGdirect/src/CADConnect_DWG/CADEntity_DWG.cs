/*
 * Base wrapper for a drawing entity that answers style queries (line type scale, width, weight and
 * visibility). An uncloned entity is answered from the native entity; a cloned entity delegates to
 * the entity it was cloned from. Line weight resolves the layer and block inheritance values to an
 * actual weight, and the public Vectorise entry point starts vectorisation with an empty context.
 * Disposal releases any cached colour wrapper and native colour before handing over to the base
 * object's cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal unsafe partial class CADEntity_DWG : CADObject_DWG, ICADEntity {
		/// <summary>
		/// Cached native colour, released on both disposal paths. The managed wrapper in
		/// cachedCADColour is disposed only on an explicit Dispose.
		/// </summary>
		private OdCmColor* cachedOdColour = null;
		private CADColour_DWG cachedCADColour = null;

		protected BlockReference_DWG blockReference = null;
		/// <summary>
		/// A non-null value marks this entity as a clone, and the style properties then read from
		/// this source instead of the native entity.
		/// </summary>
		private CADEntity_DWG clonedFromEntity;
		
		//==============================================================================================================
		internal virtual bool IsClonedEntity {
			get {
				return ( clonedFromEntity != null );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		internal virtual CADEntity_DWG ClonedFromEntity {
			get {
				return clonedFromEntity;
			}
			set {
				clonedFromEntity = value;
			}
		}

		//==============================================================================================================
		public CADEntity_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) : base(drawing, objectId) {
		}
		
		//==============================================================================================================
		#region IDisposable Support
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				try {
					var cachedCADColour = this.cachedCADColour;
					if( cachedCADColour != null ) {
						cachedCADColour.Dispose();
						this.cachedCADColour = null;
					}
					this.ReleaseCachedOdColour();
				} finally {
					base.Dispose(true);
				}
			} else {
				try {
					this.ReleaseCachedOdColour();
				} finally {
					base.Dispose(false);
				}
			}
		}
		#endregion

		//==============================================================================================================
		public void Vectorise(ICADEntityVectoriser vectoriser) {
			// A fresh context has no block reference, transformation or filter, so the entity is
			// drawn standalone.
			Vectorise(vectoriser, new CADEntityVectorisationContext_DWG());
		}

		//==============================================================================================================
		[IndexerName("DWGColour")]
		public virtual OdCmEntityColor* this[OdCmEntityColor* value] {
			get {
				var colour = Colour as CADColour_DWG;
				// Copies this entity's colour into the caller-supplied native colour and returns
				// the same pointer, so one call both fills the buffer and yields it.
				Module1.AssignEntityColor( value, colour.DWGColour );
				return value;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineTypeScale {
			get {
				if( IsClonedEntity ) {
					return this.ClonedFromEntity.LineTypeScale;
				} else {
					return Module1.GetEntityLinetypeScale( DWGEntity );
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineWidth {
			get {
				if( IsClonedEntity ) {
					return this.ClonedFromEntity.LineWidth;
				}
				// An uncloned entity reports no width.
				return 0.0;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineWeight {
			get {
				if( IsClonedEntity ) {
					return this.ClonedFromEntity.LineWeight;
				}
				// When the drawing has line weights turned off, an uncloned entity reports 0.0
				// without consulting its layer or block.
				if ( ! Drawing.AreLineWeightsEnabled ) {
					return 0.0;
				}
				var lw = Module1.GetEntityLineWeight( DWGEntity );
				if ( lw == OdDb.LineWeight.kLnWtByLayer ) {
					// ByLayer takes the layer's own weight, which the layer has already converted
					// to millimetres.
					return this.Layer.LineWeight;
				} else if ( lw == OdDb.LineWeight.kLnWtByBlock ) {
					var blockReference = this.blockReference;
					// ByBlock uses the enclosing block reference's weight. Without a block
					// reference it falls through to converting the ByBlock value itself.
					if ( blockReference != null ) {
						return blockReference.LineWeight;
					}
				}
				return Drawing.ConvertLineWeightToMM( lw );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual bool IsVisible {
			get {
				if( IsClonedEntity ) {
					return ClonedFromEntity.IsVisible;
				}
				// Any state other than visible yields false.
				return ( Module1.GetEntityVisibilityState( DWGEntity ) == OdDb.Visibility.kVisible );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual BlockReference_DWG BlockReference {
			get {
				return blockReference;
			}
		}
	}
}
