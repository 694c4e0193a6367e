/*
 * Base wrapper for a native drawing object, holding a handle to the opened object, a native object
 * id and the owning drawing. Write access is a bracketed protocol: BeginDWGObjectWrite upgrades
 * the open mode and verifies it, and EndDWGObjectWrite downgrades it and verifies that, so changes
 * belong between the two calls. An explicit Dispose releases the object handle and frees the id,
 * while the non-disposing path frees only the id.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal unsafe partial class CADObject_DWG : ICADObject, IDisposable {
		private OdDbObjectId* dwgObjectId = null;
		/// <summary>
		/// readonly fixes only the wrapper instance. Its target is released or reassigned in place
		/// by OverrideDWGObject and by disposal.
		/// </summary>
		private readonly ObjectHandle dwgObject;
		private CADDrawing_DWG dwgDrawing;
		
		//==============================================================================================================
		internal virtual void BeginDWGObjectWrite() {
			// Each access to DWGObject is wrapped in using, so the temporary handle it returns is
			// disposed after the call.
			using(var dwgObject = DWGObject) {
				Module1.UpgradeOpen( dwgObject.op_MemberSelection() );
			}
			using(var dwgObject = DWGObject) {
				if( ! Module1.IsWriteEnabled(dwgObject.op_MemberSelection()) ) {
					// Write access is checked after the upgrade, and a failure raises an exception
					// naming the object.
					throw new Exception("Error obtaining write access on OdDbObject '" + Name + "' of type '" + Type + "'.");
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		internal virtual void EndDWGObjectWrite() {
			using(var dwgObject = DWGObject) {
				Module1.DowngradeOpen( dwgObject.op_MemberSelection() );
			}
			using(var dwgObject = DWGObject) {
				// Still being write-enabled after the downgrade is treated as an error.
				if( Module1.IsWriteEnabled(dwgObject.op_MemberSelection()) ) {
					throw new Exception("Error releasing write access on OdDbObject '" + Name + "' of type '" + Type + "'.");
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		internal void OverrideDWGObject(OdDbObject* @object) {
			// The current object is released first. A null argument therefore leaves the handle
			// empty rather than keeping the old object.
			dwgObject.Release();
			if( @object != null ) {
				using( var od = new ObjectHandle( @object ) ) {
					// The temporary handle is disposed after the assignment, while the member
					// handle keeps the object.
					dwgObject.op_Assign( od );
				}
			}
		}

		//==============================================================================================================
		private void ReleaseDWGObjectInstance() {
			this.dwgObject.Release();
			this.ReleaseDWGObjectIdInstance();
		}
		//--------------------------------------------------------------------------------------------------------------
		private void ReleaseDWGObjectIdInstance() {
			var tempPtr = dwgObjectId;
			if( tempPtr != null ) {
				// Set to null after freeing, so repeated release calls do nothing.
				Module1.delete( tempPtr, 8ul );
				dwgObjectId = null;
			}
		}

		//==============================================================================================================
		public virtual ICADObjectCollection WrapInCollection() {
			return new IndividualCADObjectEnumerable(this);
		}

		//==============================================================================================================
		public virtual string Name {
			get {
				// Default label built from the ID, used in the write-access error messages.
				return "Unnamed ICADObject (ID = '" + ID + "')";
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual CADDrawing_DWG Drawing {
			get {
				return dwgDrawing;
			}
		}

		//==============================================================================================================
		#region IDisposable Support
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if( disposing ) {
				try {
					ReleaseDWGObjectInstance();
				} finally {
					this.dwgObject.Dispose();
				}
			} else {
				// The non-disposing path leaves the managed dwgObject handle alone and frees only
				// the native id.
				ReleaseDWGObjectIdInstance();
			}
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
