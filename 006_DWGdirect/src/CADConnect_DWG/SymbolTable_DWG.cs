/*
 * Wraps a native symbol table as an object collection, so it can be enumerated like any other
 * collection of drawing objects. Each GetEnumerator call creates a new Enumerator that holds the
 * owning table and a NativeHandle for a native iterator. Disposing the enumerator disposes that
 * handle, while the table's own disposal defers to the base object cleanup.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal partial class SymbolTable_DWG : CADObject_DWG, ICADObjectCollection {
		public SymbolTable_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) : base(drawing, objectId) {
		}
		
		//==============================================================================================================
		#region IDisposable Support
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				try {
				
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion

		//==============================================================================================================
		public virtual IEnumerator<ICADObject> GetEnumerator() {
			// A new enumerator is created per call, so separate enumerations do not share iterator
			// state.
			return new Enumerator(this);
		}
		//--------------------------------------------------------------------------------------------------------------
		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetNonGenericEnumerator();
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual IEnumerator GetNonGenericEnumerator() {
			return GetEnumerator();
		}

		//==============================================================================================================
		#region class Enumerator

		private partial class Enumerator : IEnumerator<ICADObject> {
			private bool started;
			private SymbolTable_DWG owner;
			/// <summary>
			/// Disposed only by an explicit Dispose of the enumerator; Dispose(false) leaves it
			/// untouched.
			/// </summary>
			private readonly NativeHandle iterator;

			//==========================================================================================================
			object IEnumerator.Current {
				get { return this.Current; }
			}

			//==========================================================================================================
			public void ReleaseIterator() {
			}
			
			//==========================================================================================================
			#region IDisposable Support
			
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing) {
				if( disposing ) {
					try {
						ReleaseIterator();
					} finally {
						// The handle is disposed in a finally, so its native pointer is freed even
						// if ReleaseIterator throws.
						iterator.Dispose();
					}
				}
			}

			public void Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}
		#endregion
	}
}
