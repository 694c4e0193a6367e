/*
 * Wraps native DWG database objects for the CADConnect interfaces. A wrapper copies its object id
 * into a native block and opens the object once. Each DWGObject read hands out a fresh
 * ObjectHandle, which every caller here disposes with using. Entity colour and line type settle
 * ByLayer through the layer, and ByBlock through the block reference recorded by Vectorise, so
 * they depend on the last Vectorise call. Cloned entities forward these reads to their source. The
 * two enumerators walk native iterators lazily and turn each id into a wrapper through
 * Drawing.GetCADObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CADConnect.Geometry;

// The members of the CADConnect_DWG wrappers whose halves were lost: construction from an object id, access to the
// native object, the vectorisation entry point, the resolved colour/line type/layer, and the table enumerators.
namespace CADConnect.DWGdirect {
	internal unsafe partial class CADObject_DWG {
		//==============================================================================================================
		public CADObject_DWG(CADDrawing_DWG drawing, OdDbObjectIdManaged objectId) {
			this.dwgDrawing = drawing;
			// The id is copied by value into an 8-byte native block that this wrapper owns, so the
			// wrapper keeps its own copy of the id.
			this.dwgObjectId = (OdDbObjectId*) Module1.@new( 8ul );
			*this.dwgObjectId = *objectId.DWGObjectId;
			// The object is opened once, here, and every later DWGObject read wraps this same
			// handle.
			this.dwgObject = new ObjectHandle( Module1.OpenObject( this.dwgObjectId ) );
		}

		//==============================================================================================================
		public virtual string ID {
			get {
				// The handle value is printed as uppercase hexadecimal, so a handle of 255 gives
				// "FF".
				return Module1.GetHandleValue( Module1.GetObjectIdHandle( dwgObjectId ) ).ToString("X");
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual string Type {
			get {
				using(var dwgObject = DWGObject) {
					return Module1.GetObjectClassName( dwgObject.op_MemberSelection() );
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		internal virtual ObjectHandle DWGObject {
			get {
				// Each read builds a new handle over the stored one; every caller shown here
				// disposes it with using as soon as it has read the pointer.
				return new ObjectHandle( dwgObject );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		internal virtual OdDbObjectId* DWGObjectId {
			get {
				// This is the wrapper's own native block, not a copy.
				return dwgObjectId;
			}
		}
	}

	//==================================================================================================================
	internal unsafe partial class CADEntity_DWG {
		//==============================================================================================================
		internal virtual void Vectorise(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context) {
			// A null filter accepts everything. A rejected entity returns before blockReference is
			// touched and before BeginVectorisation, so the vectoriser never sees it.
			var accept = context.AcceptFilter;
			if( accept != null && ! accept( this ) ) {
				return;
			}
			// Colour and LineType use this reference to settle ByBlock, so it must be set before
			// VectoriseImpl reads them.
			this.blockReference = context.BlockReference;
			// A clone's Colour, LineType and Layer read through its source, so the source needs
			// the same block reference.
			if( IsClonedEntity ) {
				ClonedFromEntity.blockReference = context.BlockReference;
			}
			// Silent vectorisation skips only the Begin/End notifications; VectoriseImpl still
			// runs.
			if( ! context.SilentVectorisation ) {
				vectoriser.BeginVectorisation( this );
			}
			// The finally makes sure EndVectorisation follows BeginVectorisation even when
			// VectoriseImpl throws.
			try {
				VectoriseImpl( vectoriser, context );
			} finally {
				if( ! context.SilentVectorisation ) {
					vectoriser.EndVectorisation( this );
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		protected virtual void VectoriseImpl(ICADEntityVectoriser vectoriser, CADEntityVectorisationContext_DWG context) {
		}

		//==============================================================================================================
		internal virtual OdDbEntity* DWGEntity {
			get {
				using(var dwgObject = DWGObject) {
					return (OdDbEntity*) dwgObject.op_MemberSelection();
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		private void ReleaseCachedOdColour() {
			// The field is nulled after the 8-byte block is deleted, so a second call does
			// nothing.
			var tempPtr = cachedOdColour;
			if( tempPtr != null ) {
				Module1.delete( tempPtr, 8ul );
				cachedOdColour = null;
			}
		}

		//==============================================================================================================
		public virtual ICADColour Colour {
			get {
				if( IsClonedEntity ) {
					return ClonedFromEntity.Colour;
				}
				// Only explicit colours are cached. ByLayer, and ByBlock while a block reference
				// is set, are settled again on each read because they follow the layer or the
				// current reference.
				if( cachedCADColour == null ) {
					var colour = Module1.GetEntityColor( DWGEntity );
					bool byLayer = Module1.IsColorByLayer( colour );
					// ByBlock with no block reference falls through and is cached as it stands.
					if( byLayer || ( Module1.IsColorByBlock( colour ) && blockReference != null ) ) {
						// The native colour is freed here because this path does not keep it.
						Module1.FreeEntityColor( colour );
						return byLayer ? ( (CADLayer_DWG) Layer ).Colour : blockReference.Colour;
					}
					cachedCADColour = new CADColour_DWG( colour, Module1.GetEntityTransparency( DWGEntity ) );
				}
				return cachedCADColour;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual ICADLineType LineType {
			get {
				if( IsClonedEntity ) {
					return ClonedFromEntity.LineType;
				}
				// byId is a scratch output for both drawing id lookups.
				OdDbObjectId lineTypeId, byId;
				Module1.GetEntityLinetypeId( DWGEntity, &lineTypeId );
				// A null line type id is treated the same as ByLayer: both give the layer's line
				// type.
				if( Module1.IsObjectIdNull( &lineTypeId ) || Module1.IsObjectIdEqual( &lineTypeId, Drawing.get_LineTypeByLayerId( &byId ) ) ) {
					return ( (CADLayer_DWG) Layer ).LineType;
				}
				// A match with the drawing's indexer id uses the block reference's line type only
				// while one is set; otherwise it falls to the plain lookup below.
				if( Module1.IsObjectIdEqual( &lineTypeId, Drawing[ &byId ] ) && blockReference != null ) {
					return blockReference.LineType;
				}
				// The as cast gives null when the id resolves to something that is not a line
				// type.
				return Drawing.GetCADObject( &lineTypeId ) as ICADLineType;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual ICADLayer Layer {
			get {
				if( IsClonedEntity ) {
					return ClonedFromEntity.Layer;
				}
				OdDbObjectId layerId;
				Module1.GetEntityLayerId( DWGEntity, &layerId );
				return Drawing.GetCADObject( &layerId ) as ICADLayer;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual AxisAlignedBox3D Extents3D {
			get {
				OdGePoint3d min, max;
				// When the native extents call fails, this returns null, and Extents2D passes that
				// null on.
				if( ! Module1.GetGeomExtents( DWGEntity, &min, &max ) ) {
					return null;
				}
				return new AxisAlignedBox3D( new Point3D( min.x, min.y, min.z ), new Point3D( max.x, max.y, max.z ) );
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual AxisAlignedBox2D Extents2D {
			get {
				var extents = Extents3D;
				if( extents == null ) {
					return null;
				}
				// Z is dropped from both corners, so the box (1,2,3)-(4,5,6) becomes (1,2)-(4,5).
				return new AxisAlignedBox2D( new Point2D( extents.MinPoint.X, extents.MinPoint.Y ), new Point2D( extents.MaxPoint.X, extents.MaxPoint.Y ) );
			}
		}
	}

	//==================================================================================================================
	internal unsafe partial class CADLayer_DWG {
		//==============================================================================================================
		internal virtual OdDbLayerTableRecord* DWGLayer {
			get {
				using(var dwgObject = DWGObject) {
					return (OdDbLayerTableRecord*) dwgObject.op_MemberSelection();
				}
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		private void ReleaseCachedOdColour() {
			var tempPtr = cachedOdColour;
			if( tempPtr != null ) {
				Module1.delete( tempPtr, 8ul );
				cachedOdColour = null;
			}
		}

		//==============================================================================================================
		public virtual ICADColour Colour {
			get {
				// Layer colour is read once and cached with no transparency (null), unlike entity
				// colour.
				if( cachedCADColour == null ) {
					cachedCADColour = new CADColour_DWG( Module1.GetLayerColor( DWGLayer ), null );
				}
				return cachedCADColour;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public virtual ICADLineType LineType {
			get {
				OdDbObjectId lineTypeId;
				// The line type is looked up on every read; it is not cached.
				Module1.GetLayerLinetypeId( DWGLayer, &lineTypeId );
				return Drawing.GetCADObject( &lineTypeId ) as ICADLineType;
			}
		}
	}

	//==================================================================================================================
	internal partial class SymbolTableRecord_DWG {
		//==============================================================================================================
		public override unsafe string Name {
			get {
				using(var dwgObject = DWGObject) {
					return Module1.GetSymbolName( dwgObject.op_MemberSelection() );
				}
			}
		}
	}

	//==================================================================================================================
	internal partial class SymbolTable_DWG {
		private unsafe partial class Enumerator {
			//==========================================================================================================
			public Enumerator(SymbolTable_DWG owner) {
				this.owner = owner;
				this.started = false;
				// An 8-byte native slot is allocated for the iterator, and the table handle is
				// disposed once the iterator is made.
				var block = (NativeObjectPointer*) Module1.@new( 8ul );
				using(var table = owner.DWGObject) {
					Module1.NewSymbolTableIterator( block, table.op_MemberSelection() );
				}
				// The enumerator has not started yet, so Current stays null until the first
				// MoveNext.
				this.iterator = new NativeHandle( block );
			}

			//==========================================================================================================
			public virtual ICADObject Current {
				get {
					var it = iterator.op_MemberSelection();
					// Current is null before the first MoveNext and once the iterator is done.
					if( ! started || Module1.IteratorDone( it ) ) {
						return null;
					}
					OdDbObjectId recordId;
					Module1.IteratorGetRecordId( it, &recordId );
					return owner.Drawing.GetCADObject( &recordId );
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void Reset() {
				// Reset only clears started, so the next MoveNext calls IteratorStart again
				// instead of stepping.
				started = false;
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool MoveNext() {
				var it = iterator.op_MemberSelection();
				// The first call starts the iterator and later calls step it. With two records,
				// MoveNext returns true, true, then false.
				if( started ) {
					Module1.IteratorStep( it );
				} else {
					Module1.IteratorStart( it );
					started = true;
				}
				return ! Module1.IteratorDone( it );
			}
		}
	}

	//==================================================================================================================
	internal partial class BlockTableRecord_DWG {
		private unsafe partial class Enumerator {
			//==========================================================================================================
			public Enumerator(BlockTableRecord_DWG owner) {
				this.owner = owner;
				this.started = false;
				OdDbObjectIteratorPtr block;
				using(var record = owner.DWGObject) {
					Module1.NewObjectIterator( &block, record.op_MemberSelection() );
				}
				// The enumerator keeps working through iterator alone; the local pointer it was
				// built from is released straight after.
				this.iterator = new NativeDbIterator( &block );
				Module1.ReleaseObjectIterator( &block );
			}

			//==========================================================================================================
			public virtual ICADObject Current {
				get {
					var it = iterator.op_MemberSelection();
					if( ! started || Module1.IteratorDone( it ) ) {
						return null;
					}
					OdDbObjectId objectId;
					// Block records yield entity object ids, not the symbol record ids of the
					// table enumerator.
					Module1.IteratorGetObjectId( it, &objectId );
					return owner.Drawing.GetCADObject( &objectId );
				}
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual void Reset() {
				started = false;
			}
			//--------------------------------------------------------------------------------------------------------------
			public virtual bool MoveNext() {
				var it = iterator.op_MemberSelection();
				if( started ) {
					Module1.IteratorStep( it );
				} else {
					Module1.IteratorStart( it );
					started = true;
				}
				return ! Module1.IteratorDone( it );
			}
		}
	}
}
