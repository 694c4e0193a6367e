/*
 * Wraps a 2D vertex object by drawing and object id, adding nothing to the base beyond a Dispose
 * that passes straight on to it in both the disposing and finaliser paths.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using Teigha.TD;
using CADConnect;

namespace CADConnect.DWGdirect
{
	class Vertex2D_DWG : CADObject_DWG
	{
		#region Constructor
		public Vertex2D_DWG( CADDrawing_DWG drawing, OdDbObjectIdManaged objectId )
			: base( drawing, objectId )
		{

		}
		#endregion

		#region IDisposable Members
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
