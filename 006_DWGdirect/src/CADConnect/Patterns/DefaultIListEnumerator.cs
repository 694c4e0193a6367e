/*
 * Provides a forward-only enumerator over any IList<T> by holding an index into the list and
 * reading elements through the list's indexer. The index starts at -1, MoveNext advances it while
 * it is below Count - 1, and Reset returns it to -1. The list's Count is read on every MoveNext,
 * so a list that grows or shrinks during enumeration changes where enumeration stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CADConnect.Patterns {
	public partial class DefaultIListEnumerator<T> : IEnumerator<T> {
		private IList<T> list;
		private int index;
		
		//==============================================================================================================
		public DefaultIListEnumerator(IList<T> list) {
			this.list = list;
			// Positioned before the first element, so the first MoveNext moves to index 0.
			this.index = -1;
		}
		
		//==============================================================================================================
		#region IDisposable Support
		
		protected virtual void Dispose(bool disposing) {
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		//==============================================================================================================
		public virtual T Current {
			get {
				int i;
				if( ( (i = index) >= 0 ) && ( i <= list.Count ) ) {
					return list[i];
				}
				// Before the first MoveNext, Current yields default(T) instead of throwing.
				return default(T);
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		object IEnumerator.Current {
			get { return this.Current; }
		}
		
		//==============================================================================================================
		public virtual void Reset() {
			index = -1;
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual bool MoveNext() {
			var list = this.list;
			var size = list.Count;
			
			int i;
			// With 3 elements the index runs -1, 0, 1, 2, and the fourth call returns false. An
			// empty list (size 0) returns false at once, since -1 >= -1.
			if( (i = index) >= (size - 1) ) {
				return false;
			}
			index = i + 1;
			return true;
		}
	}
}
