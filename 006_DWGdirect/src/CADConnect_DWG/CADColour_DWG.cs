/*
 * Wraps a native entity colour and an optional native transparency, both passed in as raw pointers
 * that this object frees when disposed. Red, Green and Blue convert the native colour into channel
 * values from 0.0 to 1.0. A true colour is read directly, an indexed colour goes through a lookup
 * of its packed RGB value, and any other colour method falls back to 0.0. Alpha reads the
 * transparency when present and reports fully opaque otherwise.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal unsafe class CADColour_DWG : ICADColour, IDisposable {
		/// <summary>
		/// Owned native pointer. It is set to null once freed, so a second Dispose does nothing.
		/// </summary>
		private OdCmEntityColor* odColour;
		private OdCmTransparency* odTransparency;

		//==============================================================================================================
		public CADColour_DWG(OdCmEntityColor* colour, OdCmTransparency* transparency) {
			this.odColour = colour;
			this.odTransparency = transparency;
		}

		//==============================================================================================================
		#region IDisposable Support
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if( disposing ) {
				ReleaseDWGColour();
			} else {
				// Both branches release the native memory, because the garbage collector does not
				// manage it.
				ReleaseDWGColour();
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		private void ReleaseDWGColour() {
			var tempPtr = odColour;
			if( tempPtr != null ) {
				Module1.FreeEntityColor( tempPtr );
				odColour = null;
			}
			// The transparency is released whether or not the colour pointer was already null.
			this.ReleaseDWGTransparency();
		}
		//--------------------------------------------------------------------------------------------------------------
		private void ReleaseDWGTransparency() {
			var tempPtr = odTransparency;
			if( tempPtr != null ) {
				var disp = tempPtr;
				// The transparency is destroyed first and its memory freed afterwards, in that
				// order.
				Module1.DestroyTransparency( disp );
				Module1.FreeTransparency( disp );
				odTransparency = null;
			}
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		
		//==============================================================================================================
		public virtual bool IsForeground {
			get {
				return Module1.IsColorForeground( odColour );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual OdCmEntityColor* DWGColour {
			get {
				return odColour;
			}
		}

		//==============================================================================================================
		public virtual double Red {
			get {
				var DWGColour = this.DWGColour;
				if ( Module1.IsColorByColor( DWGColour ) ) {
					// True-colour channels are bytes, so 255 maps to 1.0 and 128 to about 0.502.
					return ( Module1.GetColorRed( odColour ) / 255.0 );
				} else if ( Module1.IsColorByACI( DWGColour ) ) {
					var aci = ( (ushort) Module1.GetColorIndex( DWGColour ) );
					// Index 257 is excluded from the lookup and falls through to 0.0.
					if( aci != 257 ) {
						// The looked-up RGB is packed as 0xRRGGBB, and masking then shifting by 16
						// extracts red. For example, 0xFF8000 gives 0xFF, which is 1.0.
						return ( ( ( Module1.GetAciRgb( (byte) aci ) & 0xFF0000U ) >> 16 ) / 255.0 );
					}
				}
				return 0.0;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double Green {
			get {
				var DWGColour = this.DWGColour;
				if ( Module1.IsColorByColor( DWGColour ) ) {
					return ( ( Module1.GetColorGreen( odColour ) / 255.0 ) );
				} else if ( Module1.IsColorByACI( DWGColour ) ) {
					var aci = ( (ushort) Module1.GetColorIndex( DWGColour ) );
					if( aci != 257 ) {
						// Green sits in the middle byte, so 0xFF8000 gives 0x80, about 0.502.
						return ( ( ( Module1.GetAciRgb( (byte) aci ) & 0xFF00U ) >> 8 ) / 255.0 );
					}
				}
				return 0.0;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double Blue {
			get {
				var DWGColour = this.DWGColour;
				if ( Module1.IsColorByColor( DWGColour ) ) {
					return ( Module1.GetColorBlue( odColour ) / 255.0 );
				} else if ( Module1.IsColorByACI( DWGColour ) ) {
					var aci = ( (ushort) Module1.GetColorIndex( DWGColour ) );
					if( aci != 257 ) {
						// Blue is the low byte and needs no shift.
						return ( ( Module1.GetAciRgb( (byte) aci ) & 0xFFU ) / 255.0 );
					}
				}
				return 0.0;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual double Alpha {
			get {
				var val = this.odTransparency;
				// A missing transparency means opaque (1.0). Otherwise the alpha byte is scaled
				// the same way as the colour channels.
				return ( ( val == null ) ? 1.0 : ( Module1.GetTransparencyAlpha( val ) / 255.0 ) );
			}
		}
	}
}
