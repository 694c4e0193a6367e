/*
 * Read-only interfaces for the drawable things a drawing hands out, each carrying an IDrawStyle.
 * Circles and ellipses give the curve, and IArc adds start and end angles and a direction; an arc
 * refers to a whole ICircle or IEllipse for its geometry. A polygon is built on an IPolyline
 * perimeter, which is itself a list of Point3D. Text joins a position and string with an
 * ITextStyle and its 2D and 3D extents. IRasterImage, ITextStyle and IMetafile do not derive from
 * IGraphicalObject, so they carry no draw style.
 */
using System.Collections;
using System.Collections.Generic;
using CADConnect.Geometry;

namespace CADConnect.GraphicalObjects {
	//==================================================================================================================
	public interface IDrawStyle {
		/// <summary>
		/// The canvas vectoriser reads the whole style through SetDrawStyle, so one IDrawStyle
		/// applies to the object as a whole.
		/// </summary>
		ICADColour Colour { get; }
		ICADLineType LineType { get; }
		double LineTypeScale { get; }
		double LineWidth { get; }
		double LineWeight { get; }
	}

	//==================================================================================================================
	public interface IGraphicalObject {
		/// <summary>
		/// The caching vectoriser records nothing for an object whose DrawStyle it will not set.
		/// </summary>
		IDrawStyle DrawStyle { get; }
	}

	//==================================================================================================================
	public interface ILineSegment : IGraphicalObject {
		Point3D StartPoint { get; }
		Point3D EndPoint { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IPoint : IGraphicalObject {
		Point3D Position { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface ICircle : IGraphicalObject {
		Point3D Centre { get; }
		double Radius { get; }
		Vector3D Normal { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IEllipse : IGraphicalObject {
		Point3D Centre { get; }
		Vector3D MajorAxis { get; }
		double MajorRadius { get; }
		double MinorRadius { get; }
		Vector3D Normal { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IArc : IGraphicalObject {
		/// <summary>
		/// This enum is nested in an interface, which needs C# 8 or later; other code names it
		/// IArc.ArcDirection.
		/// </summary>
		public enum ArcDirection {
			Clockwise,
			CounterClockwise
		}

		double StartAngle { get; }
		double EndAngle { get; }
		ArcDirection Direction { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface ICircularArc : IArc {
		/// <summary>
		/// The centre, radius and normal come from Circle; the angles and direction come from IArc.
		/// </summary>
		ICircle Circle { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IEllipticalArc : IArc {
		IEllipse Ellipse { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IPolyline : IList<Point3D>, IGraphicalObject {
		/// <summary>
		/// This is a separately named non-generic enumerator, next to the two GetEnumerator methods
		/// that IList&lt;Point3D&gt; already brings.
		/// </summary>
		IEnumerator GetNonGenericEnumerator();
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IPolygon : IGraphicalObject {
		/// <summary>
		/// DrawPolygon converts this polyline once for the fill and passes it to DrawPolyline for
		/// the outline.
		/// </summary>
		IPolyline Perimeter { get; }
		/// <summary>
		/// Outlined and Filled are independent: both true records a fill and an outline, and both
		/// false records nothing.
		/// </summary>
		bool Outlined { get; }
		bool Filled { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IText : IGraphicalObject {
		/// <summary>
		/// DrawText takes its left and right from MinPoint.X and MaxPoint.X, and its bottom and top
		/// from MinPoint.Y and MaxPoint.Y of this box.
		/// </summary>
		AxisAlignedBox2D Extents2D { get; }
		AxisAlignedBox3D Extents3D { get; }
		ITextStyle TextStyle { get; }
		string Text { get; }
		Point3D Position { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface ITextStyle {
		public enum FontType {
			Shape,
			TrueType
		}

		FontType TypeOfFont { get; }
		string FontFileName { get; }
		string BigFontFileName { get; }
		string WindowsFontName { get; }
		bool IsBold { get; }
		bool IsItalic { get; }
		int WindowsCharSet { get; }
		int WindowsPitchAndFamily { get; }
		double ObliquingAngle { get; }
		bool IsBackwards { get; }
		bool IsUpsideDown { get; }
		double WidthFactor { get; }
		/// <summary>
		/// DrawText uses this one value for both the em height and the character height.
		/// </summary>
		double Height { get; }
		/// <summary>
		/// DrawText reads this as radians and multiplies by 180/π, so π/2 becomes 90 degrees.
		/// </summary>
		double Angle { get; }
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IRasterImage {
		string SourceFileName { get; }
		Point3D Origin { get; }
		Vector3D WidthVector { get; }
		Vector3D HeightVector { get; }
		int PixelWidth { get; }
		int PixelHeight { get; }
	}

	//==================================================================================================================
	// Named by the vectoriser only; no drawing produces them.
	public interface INURBSCurve : IGraphicalObject {
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IMesh : IGraphicalObject {
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IShell : IGraphicalObject {
	}
	//------------------------------------------------------------------------------------------------------------------
	public interface IMetafile {
	}
}
