/*
 * Presents a lazy, filtered view of another object collection. Each enumeration opens a fresh
 * enumerator on the underlying collection and skips every object the accept delegate rejects.
 * Nothing is copied or cached, so the filter runs again on each pass and sees the underlying
 * collection's current contents. Disposing the view leaves the underlying collection alone; each
 * enumerator disposes only the inner enumerator it created.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace CADConnect {
	#region class FilteredCADObjectCollection

	public partial class FilteredCADObjectCollection : ICADObjectCollection, IDisposable {
		private ICADObjectCollection collection;
		/// <summary>
		/// Called once for each object visited. It is invoked without a null check, so it must be
		/// set before enumerating.
		/// </summary>
		private CADObjectFilter accept;
		
		//==============================================================================================================
		public FilteredCADObjectCollection(ICADObjectCollection underlyingCollection, CADObjectFilter acceptCADObject) {
			this.collection = underlyingCollection;
			this.accept = acceptCADObject;
		}

		//==============================================================================================================
		#region IDisposable Support
		
		protected virtual void Dispose(bool disposing) {
		}

		/// <summary>
		/// Nothing of its own is released, and the underlying collection remains with whoever
		/// passed it in.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		//==============================================================================================================
		public virtual IEnumerator<ICADObject> GetEnumerator() {
			return new Enumerator(this);
		}
		//--------------------------------------------------------------------------------------------------------------
		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetNonGenericEnumerator();
		}
		//--------------------------------------------------------------------------------------------------------------
		[DispId(-4)]
		public virtual IEnumerator GetNonGenericEnumerator() {
			// The DispId(-4) attribute marks this method as the collection's enumerator for COM
			// automation clients.
			return GetEnumerator();
		}
	}
	#endregion

	#region class FilteredCADObjectCollection.Enumerator

	public partial class FilteredCADObjectCollection {
		
		private partial class Enumerator : IEnumerator<ICADObject> {
			
			private IEnumerator<ICADObject> enumerator;
			private CADObjectFilter accept;
			
			//==========================================================================================================
			public Enumerator(FilteredCADObjectCollection filteredCollection) {
				// The inner enumerator is taken at construction, so each GetEnumerator call starts
				// a separate pass over the collection.
				this.enumerator = filteredCollection.collection.GetEnumerator();
				this.accept = filteredCollection.accept;
			}
			
			//==========================================================================================================
			#region IDisposable Support
			
			protected virtual void Dispose(bool disposing) {
				if( disposing && this.enumerator != null ) {
					// Disposing this enumerator disposes the inner enumerator it opened.
					this.enumerator.Dispose();
				}
			}

			public void Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion

			//==========================================================================================================
			public virtual ICADObject Current {
				get {
					// Meaningful only after MoveNext has returned true, when it is the inner
					// enumerator's current, already accepted object.
					return this.enumerator.Current;
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			object IEnumerator.Current {
				get { return this.Current; }
			}
			
			//==========================================================================================================
			public virtual void Reset() {
				// Resetting depends on the inner enumerator supporting Reset.
				this.enumerator.Reset();
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool MoveNext() {
				if( this.enumerator.MoveNext() ) {
					// Rejected objects are skipped in a loop. With objects A, B and C and only C
					// accepted, one MoveNext advances three times and returns true on C.
					while( ! this.accept( this.enumerator.Current ) ) {
						if( ! this.enumerator.MoveNext() ) {
							// Running out while skipping ends the enumeration, so a collection in
							// which nothing passes yields no objects.
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}
	}
	#endregion
}
