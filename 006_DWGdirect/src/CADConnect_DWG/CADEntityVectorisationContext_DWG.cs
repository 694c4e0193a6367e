/*
 * Carries the per-call settings for vectorising an entity: the enclosing block reference, a
 * transformation, whether vectorisation is silent, and a filter that decides which objects are
 * accepted. It is a plain mutable holder with no behaviour of its own. The parameterless
 * constructor gives the empty context used when an entity is vectorised on its own, with no block
 * reference, no transformation, silence off and no filter.
 */
namespace CADConnect.DWGdirect {
	internal class CADEntityVectorisationContext_DWG {
		/// <summary>
		/// Null when the entity is not being drawn as part of a block reference.
		/// </summary>
		private BlockReference_DWG blockReference;
		private Matrix_DWG transformation;
		private bool silentVectorisation;
		/// <summary>
		/// May be null, as in the default context, so code reading it must handle that case.
		/// </summary>
		private CADObjectFilter acceptFilter;
		
		//==============================================================================================================
		public CADEntityVectorisationContext_DWG(BlockReference_DWG blockReference, Matrix_DWG transformation, bool silentVectorisation, CADObjectFilter acceptFilter) {
			this.blockReference = blockReference;
			this.transformation = transformation;
			this.silentVectorisation = silentVectorisation;
			this.acceptFilter = acceptFilter;
		}
		//--------------------------------------------------------------------------------------------------------------
		public CADEntityVectorisationContext_DWG() {
			this.blockReference = null;
			this.transformation = null;
			this.silentVectorisation = false;
			this.acceptFilter = null;
		}

		//==============================================================================================================
		public BlockReference_DWG BlockReference {
			get {
				return blockReference;
			}
			set {
				blockReference = value;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public Matrix_DWG Transformation {
			get {
				return transformation;
			}
			set {
				transformation = value;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public bool SilentVectorisation {
			get {
				return silentVectorisation;
			}
			set {
				silentVectorisation = value;
			}
		}
		//--------------------------------------------------------------------------------------------------------------
		public CADObjectFilter AcceptFilter {
			get {
				return acceptFilter;
			}
			set {
				acceptFilter = value;
			}
		}
	}
}
