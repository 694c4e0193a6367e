/*
 * Wraps a drawing layer, exposing its visibility, editability and line weight through the native
 * layer record. Each setter brackets its native change with BeginDWGObjectWrite and
 * EndDWGObjectWrite, which upgrade the object to write access and then downgrade it again.
 * Disposal frees the cached colour wrapper and native colour before the base cleanup runs.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal unsafe partial class CADLayer_DWG : SymbolTableRecord_DWG, ICADLayer {
		private OdCmColor* cachedOdColour;
		private CADColour_DWG cachedCADColour;

		//==============================================================================================================
		public CADLayer_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) : base(drawing, objectId) {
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
		public virtual bool Visible {
			get {
				// A layer counts as visible only when it is neither off nor frozen; either one
				// hides it.
				return !( Module1.IsLayerOff( this.DWGLayer ) || Module1.IsLayerFrozen( this.DWGLayer ) );
			}
			set {
				BeginDWGObjectWrite();
				// Both flags change together. Hiding turns the layer off and freezes it, and
				// showing turns it on and thaws it.
				Module1.SetLayerOff( this.DWGLayer, ! value );
				Module1.SetLayerFrozen( this.DWGLayer, ! value );
				EndDWGObjectWrite();
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual bool Editable {
			get {
				return ! Module1.IsLayerLocked( this.DWGLayer );
			}
			set {
				// Write access must be obtained first, and BeginDWGObjectWrite throws if the
				// upgrade does not take effect.
				BeginDWGObjectWrite();
				Module1.SetLayerLocked( this.DWGLayer, ! value );
				EndDWGObjectWrite();
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double LineWeight {
			get {
				var lw = Module1.GetLayerLineWeight( DWGLayer );
				// The drawing converts the raw weight to millimetres, the same unit entities
				// return for ByLayer.
				return Drawing.ConvertLineWeightToMM( lw );
			}
		}
	}
}
