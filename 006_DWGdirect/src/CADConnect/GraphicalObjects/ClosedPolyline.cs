/*
 * Presents an open polyline as a closed polygon without copying its points. ClosedPolyline wraps
 * the open polyline in a PolylineCloser, whose list view repeats the first vertex at the end so
 * that the last segment returns to the start. Every edit made through the closer (Add, Insert,
 * Remove, RemoveAt, Clear and the indexer setter) goes straight to the wrapped open polyline, so
 * the closed view tracks its current contents. The outline and fill flags are fixed at
 * construction, and the draw style is read from the open polyline on each access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CADConnect.Geometry;
using CADConnect.Patterns;

namespace CADConnect.GraphicalObjects {
	/// <summary>
	/// Encapsulates a closed polygon formed from an open sequence of connected line segments.
	/// </summary>
	internal partial class ClosedPolyline : IPolygon {
		/// <summary>
		/// Closed view over the caller's polyline. The same instance stays reachable through
		/// OriginalPolyline, so a change made through either one is seen by both.
		/// </summary>
		private PolylineCloser perimeter;
		private bool outlined;
		private bool filled;
		
		//==============================================================================================================
		public ClosedPolyline(IPolyline openPolyline, bool outlined, bool filled) {
			this.perimeter = new PolylineCloser(openPolyline);
			this.outlined = outlined;
			this.filled = filled;
		}

		//==============================================================================================================
		public virtual IPolyline Perimeter {
			get {
				// When the open polyline is non-empty, enumerating this gives one more point than
				// the open polyline has.
				return perimeter;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual IPolyline OriginalPolyline {
			get {
				// Returns the instance that was passed to the constructor.
				return perimeter.OpenPolyline;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual bool Outlined {
			get {
				return outlined;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual bool Filled {
			get {
				return filled;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual IDrawStyle DrawStyle {
			get {
				return perimeter.DrawStyle;
			}
		}
		
		//==============================================================================================================
		#region class PolylineCloser

		private partial class PolylineCloser : IPolyline {
			private IPolyline openPolyline;
			
			//==========================================================================================================
			public PolylineCloser(IPolyline openPolyline) {
				this.openPolyline = openPolyline;
			}
			
			//==========================================================================================================
			public virtual IPolyline OpenPolyline {
				get {
					return openPolyline;
				}
			}
			
			//==========================================================================================================
			public virtual void Add(Point3D point) {
				// Mutations bypass the closing logic. A point added here lands after the last open
				// vertex and before the implicit closing one.
				openPolyline.Add(point);
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void Clear() {
				openPolyline.Clear();
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool Contains(Point3D point) {
				// Contains, IndexOf and Remove look only at the open points, because the repeated
				// closing vertex is not a separate element. IndexOf of the first point therefore
				// returns 0.
				return openPolyline.Contains(point);
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void CopyTo(Point3D[] arr, int arrayIndex) {
				if (arr == null) {
					throw new ArgumentNullException("arr", "Array is null");
				}
				if (arr.Rank != 1) {
					throw new ArgumentException("Array must be one-dimensional", "arr");
				}

				// arrayIndex must lie inside the array. With 4 open points Count is 5, so copying
				// at index 2 needs an arr.Length of at least 7.
				if ((arrayIndex >= 0) && (arrayIndex < arr.Length)) {
					if ((this.Count + arrayIndex) > arr.Length) {
						throw new ArgumentException("Not enough space in array to perform copy", "arr");
					}

					Int32 i = 0;
					// The loop reads through this class's indexer, so the copied sequence includes
					// the closing vertex.
					if (0 < this.Count) {
						do {
							arr[i + arrayIndex] = this[i];
							i = (i + 1);
						} while (i < this.Count);
					}
				} else {
					throw new ArgumentOutOfRangeException("arrayIndex", "Array index is outside array bounds");
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual IEnumerator<Point3D> GetEnumerator() {
				// The enumerator walks this object's Count and indexer rather than the open
				// polyline's, so enumeration also yields the closing vertex.
				return new DefaultIListEnumerator<Point3D>(this);
			}
			//--------------------------------------------------------------------------------------------------------------
			IEnumerator IEnumerable.GetEnumerator() {
				return this.GetNonGenericEnumerator();
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual IEnumerator GetNonGenericEnumerator() {
				return GetEnumerator();
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual int IndexOf(Point3D point) {
				return openPolyline.IndexOf(point);
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void Insert(int index, Point3D point) {
				openPolyline.Insert(index, point);
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool Remove(Point3D point) {
				return openPolyline.Remove(point);
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void RemoveAt(int index) {
				openPolyline.RemoveAt(index);
			}
			
			//==========================================================================================================
			public virtual int Count {
				get {
					// An empty polyline stays empty rather than gaining a closing vertex.
					// Otherwise one extra vertex is counted: 4 open points give a Count of 5, with
					// index 4 mapping back to point 0, and a single point gives a Count of 2, the
					// same point twice.
					return (openPolyline.Count == 0) ? 0 : (openPolyline.Count + 1);
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool IsReadOnly {
				get {
					return openPolyline.IsReadOnly;
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual Point3D this[int index] {
				get {
					if ((index >= 0) && (index < Count)) {
						var openPolyline = this.openPolyline;
						int i;
						// Only the extra final index falls outside the open polyline, and it wraps
						// to vertex 0 to close the ring.
						if (index < openPolyline.Count) {
							i = index;
						} else {
							i = 0;
						}
						return openPolyline[i];
					}
					// Reached for negative indexes and for anything at or past the closed Count,
					// which includes every index of an empty polyline.
					throw new ArgumentOutOfRangeException("Index " + index + " out of range (polyline has " + this.Count + " vertices)");
				}
				set {
					// Writes go to the open polyline with the index unchanged, so an index below
					// the open Count sets that vertex directly.
					this.openPolyline[index] = value;
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual IDrawStyle DrawStyle {
				get {
					return openPolyline.DrawStyle;
				}
			}
		}
		#endregion
	}
}
