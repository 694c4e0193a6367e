/*
 * Owns a single native pointer to a symbol-table iterator holder and frees it when Dispose(bool)
 * runs, on either path. Both a null holder and a holder whose inner object pointer is null count
 * as null, and op_MemberSelection then returns null instead of the iterator. After release the
 * pointer is cleared, so disposing twice does nothing further.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal unsafe class NativeHandle : IDisposable {
		private NativeObjectPointer* val;

		//==============================================================================================================
		public NativeHandle() {
			this.val = null;
		}
		//--------------------------------------------------------------------------------------------------------------
		public NativeHandle(NativeObjectPointer* o) {
			this.val = o;
		}

		//==============================================================================================================
		private void ReleasePointer() {
			var obj = val;
			if( obj != null ) {
				// The iterator is released before the holder's memory is deleted; in the reverse
				// order the release would read freed memory.
				Module1.ReleaseSymbolTableIterator( obj );
				Module1.delete( obj, 8ul );
				val = null;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		private void FinalizePointer() {
			// Same steps as ReleasePointer, used on the non-disposing path.
			var obj = val;
			if( obj != null ) {
				Module1.ReleaseSymbolTableIterator( obj );
				Module1.delete( obj, 8ul );
				val = null;
			}
		}

		//==============================================================================================================
		public bool IsNull() {
			var val = this.val;
			// Short-circuiting avoids passing a null pointer to the null-object check.
			return ( ( val == null ) || Module1.IsObjectPtrNull( (OdBaseObjectPtr*) val ) );
		}
		//--------------------------------------------------------------------------------------------------------------
		public OdDbSymbolTableIterator* op_MemberSelection() {
			if( this.IsNull() ) {
				// Callers get null rather than an exception for an empty handle and must check for
				// it.
				return null;
			}
			return Module1.GetSymbolTableIterator( this.val );
		}

		//==============================================================================================================
		#region IDisposable Support

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if( disposing ) {
				ReleasePointer();
			} else {
				FinalizePointer();
			}
		}

		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
