/*
 * Exposes a DWG text style record through ICADTextStyle by reading each property from DWGTextStyle
 * on every get, so nothing is cached and values follow the record as it changes. Angle is fixed at
 * zero rather than read from the record, and Dispose adds nothing of its own before passing on to
 * the base.
 */
using System;
using System.Runtime.ExceptionServices;
using Teigha.TD;
using CADConnect;

namespace CADConnect.DWGdirect
{
	/// <summary>
	/// Implemntation of <c>ICADTextStyle</c>
	/// This class is used to provide specific text style in DWG format.
	/// Supports method to get text height and angle.
	/// </summary>
	partial class CADTextStyle_DWG : SymbolTableRecord_DWG, ICADTextStyle
	{
		public CADTextStyle_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId ) :
			base( drawing, objectId )
		{ }

		#region ICADTextStyle Members

		public Double ObliquingAngle
		{
			get
			{
				return AcDbUtilityMethods.GetTextStyleObliquingAngle( DWGTextStyle );
			}
		}

		public Boolean IsBackwards
		{
			get
			{
				return AcDbUtilityMethods.GetTextStyleIsBackwards( DWGTextStyle );
			}
		}

		public Boolean IsUpsideDown
		{
			get
			{
				return AcDbUtilityMethods.GetTextStyleIsUpsideDown( DWGTextStyle );
			}
		}

		public Double WidthFactor
		{
			get
			{
				return AcDbUtilityMethods.GetTextStyleXScale( DWGTextStyle );
			}
		}

		public Double Height
		{
			get
			{
				return AcDbUtilityMethods.GetTextStyleTextSize( DWGTextStyle );
			}
		}

		/// <summary>
		/// Returns 0.0 for every style; no rotation is read from the record.
		/// </summary>
		public Double Angle
		{
			get
			{
				return 0.0;
			}
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// base.Dispose runs whether this is called from Dispose or from a finaliser.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( Boolean disposing )
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}
		#endregion

	}
}
