using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using Teigha.TD;
using CADConnect;
using CADConnect.Patterns;

namespace CADConnect.DWGdirect
{
	/// <summary>
	/// Inherits <c>SymbolTableRecord_DWG</c> to represent linetypes from DWG file.
	/// This class is a collection of differently drawn segments.
	/// Modifying this collection is possible internally, but externally it aims to be a
	/// read-only collection, thus not possible.
	/// </summary>
	partial class CADLineType_DWG : SymbolTableRecord_DWG, ICADLineType
	{
		/// <summary>
		/// The constructor holds no segment data. Every member below queries the linetype record on
		/// each call, so the collection always reflects the DWG record.
		/// </summary>
		public CADLineType_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId)
			: base( drawing, objectId )
		{ }

		#region IDisposable
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Nothing of its own to release. The try/finally only guarantees the base Dispose
			// runs.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);
		}
		#endregion

		#region ICADLineType Members

		/// <summary>
		/// Add segment to collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation it's NotSupported because it's read-only collection.
		/// </summary>
		/// <param name="segment">Segment to add.</param>
		public virtual void Add(LineTypeSegment segment)
		{
			// All mutating members throw NotSupportedException, and IsReadOnly always returns
			// true.
			throw new NotSupportedException(
				"void __clrcall CADConnect::DWGdirect::CADLineType_DWG::Add(class CADConnect::LineTypeSegment)"
				+ ": can't add element to read only collection!");
		}

		/// <summary>
		/// Empty Collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation it's NotSupported because it's read-only collection.
		/// </summary>
		/// <exception cref="NotSupportedException" />
		public virtual void Clear()
		{
			throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADLineType_DWG::Clear(void)"
				+ ": can't add element to read only collection!");
		}

		/// <summary>
		/// Check if value is in collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		/// <param name="segment">Segment to search.</param>
		public virtual bool Contains(LineTypeSegment segment)
		{
			// Uses IndexOf, so it has the same value equality and the same linear scan.
			return IndexOf(segment) != -1;
		}

		/// <summary>
		/// Copy contents in array; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		/// <param name="arr">Array to copy to.</param>
		/// <param name="arrayIndex">Index on array to start copying.</param>
		public virtual void CopyTo(LineTypeSegment[] arr, Int32 arrayIndex)
		{
			if (arr == null)
				throw new ArgumentNullException("arr", "Array is null");
			if (arr.Rank != 1)
				throw new ArgumentException("Array must be one-dimensional", "arr");
			// arrayIndex must point at an existing slot, so a zero-length array is refused even
			// when Count is 0.
			if (arrayIndex < 0 || arrayIndex >= arr.Length)
				throw new ArgumentOutOfRangeException("arrayIndex", "Array index is outside array bounds");
			// Example: with Count 3 and arr.Length 5, arrayIndex 0 to 2 is accepted and 3 is
			// refused.
			if (Count + arrayIndex > arr.Length)
				throw new ArgumentException("Not enough space in array to perform copy", "arr");

			// Each pass reads Count and this[i] from the record again, so each copied segment
			// costs separate native queries.
			for (Int32 i = 0; i < Count; ++i)
				arr[i + arrayIndex] = this[i];
		}

		/// <summary>
		/// Enumerator; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		public virtual IEnumerator<LineTypeSegment> GetEnumerator()
		{
			// The enumerator walks the indexer, so each segment is built on demand from the
			// record.
			return new DefaultIListEnumerator<LineTypeSegment>( this );
		}

		/// <summary>
		/// Enumerator; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		public virtual System.Collections.IEnumerator GetNonGenericEnumerator()
		{
			return GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetNonGenericEnumerator();
		}

		/// <summary>
		/// Find where value is in collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		/// <param name="segment">Segment to search.</param>
		public virtual Int32 IndexOf(LineTypeSegment segment)
		{
			for (Int32 i = 0; i < Count; ++i)
				if (this[i].Equals((ValueType)segment))
					return i;
			return -1;
		}

		/// <summary>
		/// Insert element in collection at index; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation it's NotSupported because it's read-only collection.
		/// </summary>
		/// <exception cref="NotSupportedException" />
		/// <param name="index">Index to insert at.</param>
		/// <param name="segment">Segment to insert.</param>
		public virtual void Insert(Int32 index, LineTypeSegment segment)
		{
			throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADLineType_DWG::Insert(int,class CADConnect::LineTypeSegment)" +
				": can't add element to read only collection!");
		}

		/// <summary>
		/// Remove element from collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation it's NotSupported because it's read-only collection.
		/// </summary>
		/// <param name="segment">Segment to remove.</param>
		/// <exception cref="NotSupportedException" />
		public virtual Boolean Remove(LineTypeSegment segment)
		{
			throw new NotSupportedException("bool __clrcall CADConnect::DWGdirect::CADLineType_DWG::Remove(class CADConnect::LineTypeSegment)" +
				": can't add element to read only collection!");
		}

		/// <summary>
		/// Remove element from collection at index; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation it's NotSupported because it's read-only collection.
		/// </summary>
		/// <param name="index">Index to remove element from.</param>
		/// <exception cref="NotSupportedException" />
		public virtual void RemoveAt(Int32 index)
		{
			throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADLineType_DWG::RemoveAt(int)" +
				": can't add element to read only collection!");
		}

		/// <summary>
		/// Count in collection; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		public virtual Int32 Count
		{
			get
			{
				// The number of dashes is read from the record on every access and is never
				// cached.
				return AcDbUtilityMethods.GetLinetypeNumDashes( DWGLinetypeTableRecord );
			}
		}

		/// <summary>
		/// Is read-only; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// </summary>
		/// <returns>Always returns <c>true</c>.</returns>
		public virtual Boolean IsReadOnly
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Indexer; implemented in <c>INonGenericIList_GenericIList_Adapter&lt;T&gt;</c>.
		/// With this implementation the getter is supported, but setter is not supported,
		/// because it's read-only collection.
		/// </summary>
		/// <exception cref="NotSupportedException" />
		/// <param name="index">Index to access element.</param>
		public virtual LineTypeSegment this[Int32 index]
		{
			get
			{
				// index is passed straight to GetLinetypeDashLengthAt; no range check is done
				// here.
				double length = AcDbUtilityMethods.GetLinetypeDashLengthAt( DWGLinetypeTableRecord, index );
				// should be bigger than 0 if drawn and smaller if it's spaced
				bool isDrawn = (length >= 0);
				// A length of zero counts as drawn (pen down); only negative values are gaps.
				// Example: -0.25 gives PenUp with length 0.25, and 0.5 gives PenDown with 0.5.
				return new LineTypeSegment( LineTypeSegment.SegmentType.PenMovement, isDrawn ? LineTypeSegment.PenPosition.PenDown : LineTypeSegment.PenPosition.PenUp, Math.Abs( length ) );
			}
			set
			{
				throw new NotSupportedException("void __clrcall CADConnect::DWGdirect::CADLineType_DWG::default::set(int,class CADConnect::LineTypeSegment)"
					+ ": can't set element in read only collection!");
			}
		}

		/// <summary>
		/// Total length of the linetype.
		/// </summary>
		public virtual double Length
		{
			get
			{
				// Read from the record as stored, not summed from the segments here.
				return AcDbUtilityMethods.GetLinetypePatternLength( DWGLinetypeTableRecord );
			}
		}

		/// <summary>
		/// If linetype is scaled to fit to a specific length.
		/// Tagetted at fixed length linetypes.
		/// </summary>
		public virtual bool IsScaledToFit
		{
			get
			{
				return AcDbUtilityMethods.GetLinetypeIsScaledToFit( DWGLinetypeTableRecord );
			}
		}

		#endregion
	}
}
