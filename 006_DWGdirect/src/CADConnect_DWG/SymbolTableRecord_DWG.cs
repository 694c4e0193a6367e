/*
 * Base for symbol-table records, such as layers. It adds nothing of its own and passes both
 * disposal paths to the base object's cleanup.
 */
using System;
using System.Runtime.ExceptionServices;

namespace CADConnect.DWGdirect {
	internal partial class SymbolTableRecord_DWG : CADObject_DWG {
		public SymbolTableRecord_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) : base(drawing, objectId) {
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
	}
}
