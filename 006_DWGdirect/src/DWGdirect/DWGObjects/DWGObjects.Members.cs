using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CADConnect;
using CADConnect.Geometry;
using CADConnect.GraphicalObjects;

// The members of the DWG object wrappers whose halves were lost: the typed access to the native object, the
// vectorisation of the polylines, the MText and the block references, and the constructors and enumerators.
namespace CADConnect.DWGdirect
{
	partial class Arc_DWG
	{
		internal unsafe IntPtr DWGArc
		{
			get { return (IntPtr)DWGEntity; }
		}
	}

	partial class Circle_DWG
	{
		internal unsafe IntPtr DWGCircle
		{
			get { return (IntPtr)DWGEntity; }
		}
	}

	partial class Ellipse_DWG
	{
		internal unsafe IntPtr DWGEllipse
		{
			get { return (IntPtr)DWGEntity; }
		}

		private partial class GraphicalEllipse
		{
			/// <summary>
			/// This method returns the centre of the ellipse.
			/// </summary>
			public unsafe Point3D Centre
			{
				get { return AcDbUtilityMethods.GetCentre( entity.DWGEllipse ); }
			}

			/// <summary>
			/// This method returns the major axis (direction and length of the major radius).
			/// </summary>
			public unsafe Vector3D MajorAxis
			{
				get { return AcDbUtilityMethods.GetEllipseMajorAxis( entity.DWGEllipse ); }
			}

			/// <summary>
			/// This method returns the normal of the plane of the ellipse.
			/// </summary>
			public unsafe Vector3D Normal
			{
				get { return AcDbUtilityMethods.GetNormal( entity.DWGEllipse ); }
			}
		}
	}

	//==================================================================================================================
	internal partial class Polyline_DWG
	{
		internal unsafe OdDbPolyline* DWGPolyline
		{
			get { return (OdDbPolyline*)DWGEntity; }
		}

		/// <summary>
		/// A closed polyline of straight segments is drawn as a polygon; otherwise the runs of straight segments
		/// are drawn as polylines, the bulged segments as arcs, and the closing segment (if straight) as a line.
		/// </summary>
		protected override unsafe void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			int count = Module1.GetPolylineVertexCount( DWGPolyline );
			bool closed = Module1.IsClosed( DWGEntity );
			// A closed polyline has one more segment, from the last vertex back to the first: 4
			// vertices give 4 segments closed and 3 open.
			int segments = closed ? count : count - 1;
			bool hasArcs = false;
			// The bulge at i belongs to the segment from vertex i to i+1, and any non-zero bulge
			// makes that segment an arc.
			for (int i = 0; i < segments; i++)
				hasArcs |= Module1.GetPolylineBulgeAt( DWGPolyline, i ) != 0;

			if (closed && !hasArcs)
			{
				// When every segment is straight and the polyline is closed, the whole outline
				// goes out as one polygon.
				vectoriser.DrawPolygon( new ClosedPolyline( new GraphicalPolyline( this, 0, count - 1 ), true, false ) );
				return;
			}

			int start = 0;
			for (int i = 0; i < segments; i++)
			{
				if (Module1.GetPolylineBulgeAt( DWGPolyline, i ) == 0)
					continue;
				// Flushes the straight run from vertex start to vertex i before the arc that
				// begins at i.
				if (i > start)
					vectoriser.DrawPolyline( new GraphicalPolyline( this, start, i ) );
				// The arc object is disposed right after drawing, so the vectoriser must not keep
				// it.
				using (var arc = new GraphicalPolylineArcSegment( this, i ))
					vectoriser.DrawCircularArc( arc );
				start = i + 1;
			}
			// Draws the straight run after the last arc, up to the last vertex, if it has at least
			// one segment.
			if (count - 1 > start)
				vectoriser.DrawPolyline( new GraphicalPolyline( this, start, count - 1 ) );
			if (closed && Module1.GetPolylineBulgeAt( DWGPolyline, count - 1 ) == 0)
				vectoriser.DrawLineSegment( new GraphicalPolygonClosingSegment( this ) );
		}
	}

	//==================================================================================================================
	partial class Polyline2D_DWG
	{
		/// <summary>
		/// Without bulges the polyline is drawn whole (as a polygon if closed); otherwise segment by segment.
		/// </summary>
		protected override unsafe void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			var bulges = new List<Double>();
			var points = AcDbUtilityMethods.GetVertices( (IntPtr)DWGEntity, bulges );
			bool closed = Module1.IsClosed( DWGEntity );
			// An empty bulge list also takes this path, so a polyline without vertices is drawn
			// whole.
			if (bulges.All( b => b == 0 ))
			{
				var polyline = new GraphicalPolyline( this );
				if (closed)
					vectoriser.DrawPolygon( new ClosedPolyline( polyline, true, false ) );
				else
					vectoriser.DrawPolyline( polyline );
				return;
			}

			// bulges is indexed like points, with one value per segment start.
			int segments = closed ? points.Count : points.Count - 1;
			for (int i = 0; i < segments; i++)
			{
				var startPoint = points[i];
				// The modulo wraps the closing segment back to vertex 0.
				var endPoint = points[(i + 1) % points.Count];
				if (bulges[i] == 0)
					vectoriser.DrawLineSegment( new Graphical2dPolylineLineSegment( this, startPoint, endPoint ) );
				else
					vectoriser.DrawCircularArc( new Graphical2dPolylineArcSegment( this, startPoint, endPoint, bulges[i] ) );
			}
		}

		private partial class GraphicalPolyline
		{
			private unsafe void CopyIfNecessary()
			{
				// The vertices are read once and cached; later reads use that copy.
				if (points == null)
					points = AcDbUtilityMethods.GetVertices( (IntPtr)entity.DWGEntity, null );
			}
		}
	}

	//==================================================================================================================
	partial class Polyline3D_DWG
	{
		protected override unsafe void VectoriseImpl( ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context )
		{
			// The graphical polyline is created on the first vectorisation and reused afterwards.
			if (graphicalObject == null)
			{
				graphicalObject = new GraphicalPolyline( this );
			}
			if (Module1.IsClosed( DWGEntity ))
				vectoriser.DrawPolygon( new ClosedPolyline( (IPolyline)graphicalObject, true, false ) );
			else
				vectoriser.DrawPolyline( (IPolyline)graphicalObject );
		}

		private partial class GraphicalPolyline
		{
			private unsafe void CopyIfNecessary()
			{
				if (points == null)
					points = AcDbUtilityMethods.GetVertices( (IntPtr)entity.DWGEntity, null );
			}
		}
	}

	//==================================================================================================================
	partial class CADLineType_DWG
	{
		internal unsafe IntPtr DWGLinetypeTableRecord
		{
			get
			{
				using (var dwgObject = DWGObject)
					return (IntPtr)dwgObject.op_MemberSelection();
			}
		}

		/// <summary>
		/// A line type without dashes is drawn as a continuous line.
		/// </summary>
		public virtual bool IsContinuous
		{
			get { return Count == 0; }
		}
	}

	//==================================================================================================================
	partial class CADTextStyle_DWG
	{
		internal unsafe IntPtr DWGTextStyle
		{
			get
			{
				using (var dwgObject = DWGObject)
					return (IntPtr)dwgObject.op_MemberSelection();
			}
		}

		/// <summary>
		/// A style with a Windows font name is a TrueType style, otherwise a shape (SHX) font style.
		/// </summary>
		public unsafe ITextStyle.FontType TypeOfFont
		{
			get { return WindowsFontName.Length > 0 ? ITextStyle.FontType.TrueType : ITextStyle.FontType.Shape; }
		}

		public unsafe String FontFileName
		{
			get { return AcDbUtilityMethods.GetTextStyleFont( DWGTextStyle, "font" ); }
		}

		public unsafe String BigFontFileName
		{
			get { return AcDbUtilityMethods.GetTextStyleFont( DWGTextStyle, "bigFont" ); }
		}

		public unsafe String WindowsFontName
		{
			get { return AcDbUtilityMethods.GetTextStyleFont( DWGTextStyle, "typeface" ); }
		}

		public unsafe Boolean IsBold
		{
			get { return AcDbUtilityMethods.GetTextStyleFlag( DWGTextStyle, "bold" ); }
		}

		public unsafe Boolean IsItalic
		{
			get { return AcDbUtilityMethods.GetTextStyleFlag( DWGTextStyle, "italic" ); }
		}

		public Int32 WindowsCharSet
		{
			get { return 0; }
		}

		public Int32 WindowsPitchAndFamily
		{
			get { return 0; }
		}
	}

	//==================================================================================================================
	partial class Text_DWG
	{
		internal unsafe OdDbText* DWGText
		{
			get { return (OdDbText*)DWGEntity; }
		}

		partial class TextStyle
		{
			public unsafe TextStyle(Text_DWG entity)
			{
				this.entity = entity;
				OdDbObjectId styleId;
				Module1.GetTextStyleId(entity.DWGEntity, &styleId);
				this.baseTextStyle = entity.Drawing.GetCADObject(&styleId) as CADTextStyle_DWG;
			}
		}
	}

	//==================================================================================================================
	partial class MText_DWG
	{
		internal unsafe OdDbMText* DWGMText
		{
			get { return (OdDbMText*)DWGEntity; }
		}

		internal unsafe CADTextStyle_DWG TextStyle
		{
			get
			{
				OdDbObjectId styleId;
				Module1.GetTextStyleId(DWGEntity, &styleId);
				return Drawing.GetCADObject(&styleId) as CADTextStyle_DWG;
			}
		}

		// Each text fragment goes to the vectoriser through HandleTextFragment.
		protected override unsafe void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
		{
			// HandleTextFragment reaches the vectoriser through this field, since no user data is
			// passed to the native call.
			this.currentVectoriser = vectoriser;
			try
			{
				Module1.ExplodeFragments(DWGMText, new ManagedOdDbMTextEnum(HandleTextFragment), IntPtr.Zero);
			}
			finally
			{
				// Cleared even if exploding throws, so a later callback never sees a stale
				// vectoriser.
				this.currentVectoriser = null;
			}
		}
	}

	//==================================================================================================================
	partial class RasterImage_DWG
	{
		partial class RasterImage
		{
			public unsafe RasterImage(RasterImage_DWG entity)
			{
				this._entity = entity;
				this._isValid = AcDbUtilityMethods.GetRasterImage((IntPtr)entity.DWGEntity, out this._sourceFileName, out this._origin,
					out this._u, out this._v, out this._pixelWidth, out this._pixelHeight);
			}
		}
	}

	//==================================================================================================================
	partial class BlockReference_DWG
	{
		/// <summary>
		/// Draws the block's entities as copies transformed by the block reference (they keep the original's
		/// layer, colour and line type), then the attributes.
		/// </summary>
		protected override unsafe void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context)
		{
			OdDbObjectId blockId;
			Module1.GetBlockTableRecordId(DWGEntity, &blockId);
			var block = Drawing.GetCADObject(&blockId) as ICADObjectCollection;
			using (var transformation = new Matrix_DWG())
			{
				Module1.GetBlockTransform(DWGEntity, transformation.DWGMatrix);
				var blockContext = new CADEntityVectorisationContext_DWG(this, transformation, true, context.AcceptFilter);
				foreach (var entity in block.OfType<CADEntity_DWG>())
				{
					// Creates a fresh wrapper per entity, outside the cache, so the cached block
					// entity keeps its untransformed native object. The clone is disposed after
					// drawing.
					using (var clone = (CADEntity_DWG)Activator.CreateInstance(entity.GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
						null, new object[] { Drawing, new OdDbObjectIdManaged(entity.DWGObjectId) }, null))
					{
						// Only the clone gets the transformed copy.
						clone.OverrideDWGObject(Module1.GetTransformedCopy(entity.DWGEntity, transformation.DWGMatrix));
						clone.ClonedFromEntity = entity;
						clone.Vectorise(vectoriser, blockContext);
					}
				}
				// Attributes are drawn through the block context without a transformed copy.
				foreach (var attribute in new AttributeCollection(this).OfType<CADEntity_DWG>())
					attribute.Vectorise(vectoriser, blockContext);
			}
		}

		partial class AttributeCollection
		{
			unsafe partial class Enumerator
			{
				public Enumerator(AttributeCollection owner)
				{
					this._owner = owner;
					this._started = false;
					OdDbObjectIteratorPtr block;
					// The reference's object is disposed once the iterator exists.
					using (var reference = owner.owner.DWGObject)
						Module1.NewObjectIterator(&block, reference.op_MemberSelection());
					// NativeDbIterator copies the iterator into its own holder. The local
					// reference is released right after, leaving that copy as the one kept.
					this._iterator = new NativeDbIterator(&block);
					Module1.ReleaseObjectIterator(&block);
				}

				public ICADObject Current
				{
					get
					{
						var it = _iterator.op_MemberSelection();
						// Null before the first MoveNext and after the end.
						if (!_started || Module1.IteratorDone(it))
							return null;
						OdDbObjectId attributeId;
						Module1.IteratorGetObjectId(it, &attributeId);
						return _owner.owner.Drawing.GetCADObject(&attributeId);
					}
				}

				public void Reset()
				{
					// Only the flag is cleared; the next MoveNext restarts the native iterator.
					_started = false;
				}

				public bool MoveNext()
				{
					var it = _iterator.op_MemberSelection();
					// The first call starts the iterator and later calls step it. The result tells
					// whether an attribute is current.
					if (_started)
						Module1.IteratorStep(it);
					else
					{
						Module1.IteratorStart(it);
						_started = true;
					}
					return !Module1.IteratorDone(it);
				}
			}
		}
	}
}
