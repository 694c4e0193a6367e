/*
 * Declares the contract between callers and a CAD drawing back end. A drawing exposes its objects
 * through collections, adds entities through its Add methods, saves to a chosen file format and
 * hands its entities to a vectoriser. Entities, layers and line types share the ICADObject
 * identity of name, ID and type. The vectoriser reports which shapes it can draw through a flags
 * value and receives graphical objects through its Draw methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CADConnect.Geometry;

namespace CADConnect {
	//==================================================================================================================
	/// <summary>
	/// Any object held by a drawing (entity, layer, text style, line type, table, ...).
	/// </summary>
	public interface ICADObject {
		string Name { get; }
		string ID { get; }
		string Type { get; }
		/// <summary>
		/// Returns the object as an ICADObjectCollection, so a single object can go where a
		/// collection is expected.
		/// </summary>
		ICADObjectCollection WrapInCollection();
	}

	//==================================================================================================================
	/// <summary>
	/// A collection of CAD objects; an object that is itself a collection is expanded by the hierarchical collection.
	/// </summary>
	public interface ICADObjectCollection : IEnumerable<ICADObject> {
		/// <summary>
		/// Offered alongside the generic enumerator inherited from IEnumerable&lt;ICADObject&gt;.
		/// </summary>
		IEnumerator GetNonGenericEnumerator();
	}

	//==================================================================================================================
	/// <summary>
	/// Decides whether a CAD object is accepted (by a filtered collection or a vectorisation).
	/// </summary>
	public delegate bool CADObjectFilter(ICADObject @object);

	//==================================================================================================================
	public enum HorizontalMode {
		/// <summary>
		/// Left is the only declared member.
		/// </summary>
		Left
	}
	//------------------------------------------------------------------------------------------------------------------
	public enum VerticalMode {
		/// <summary>
		/// Top is the only declared member.
		/// </summary>
		Top
	}

	//==================================================================================================================
	/// <summary>
	/// A drawing loaded or created through the CADManager.
	/// </summary>
	public interface ICADDrawing : IDisposable {
		/// <summary>
		/// There are seven getters, one for each kind of drawing content, and all are typed as
		/// ICADObjectCollection, so callers enumerate them the same way.
		/// </summary>
		ICADObjectCollection GetAllObjects();
		ICADObjectCollection GetEntities();
		ICADObjectCollection GetLayers();
		ICADObjectCollection GetViews();
		ICADObjectCollection GetUserCoordinateSystems();
		ICADObjectCollection GetTextStyles();
		ICADObjectCollection GetLineTypes();

		void Vectorise(ICADEntityVectoriser vectoriser);
		/// <summary>
		/// The overload without the flag leaves the handling of invisible entities to the
		/// implementation.
		/// </summary>
		void Vectorise(ICADEntityVectoriser vectoriser, bool excludeInvisibleEntities);
		/// <summary>
		/// The format comes from the CADFileFormat enum nested in CADManager.
		/// </summary>
		void Save(string fileName, CADManager.CADFileFormat fileFormat);

		/// <summary>
		/// The two overloads differ only in the trailing angle; colour is passed as separate red,
		/// green, blue and alpha values.
		/// </summary>
		ICADEntity AddEllipse(ICADLayer layer, double x1, double y1, double z1, double width, double height,
			double red, double green, double blue, double alpha, bool filled, ICADLineType lineType, double angle);
		ICADEntity AddEllipse(ICADLayer layer, double x1, double y1, double z1, double width, double height,
			double red, double green, double blue, double alpha, bool filled, ICADLineType lineType);
		ICADEntity AddText(ICADLayer layer, double x1, double y1, double z1, string text, double textHeight,
			double red, double green, double blue, double alpha);
		/// <summary>
		/// Every polygon and polyline method takes a Point3D array, even the 2d forms. Only the
		/// polygon methods take a filled flag, and only the 2d and 3d polygon methods take a
		/// pattern name.
		/// </summary>
		ICADEntity AddPolygon2d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			bool filled, string patternName, ICADLineType lineType);
		/// <summary>
		/// Unlike the other Add methods, this returns ICADObject, so callers that need entity
		/// members such as Layer must cast.
		/// </summary>
		ICADObject AddPolygon3d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			bool filled, string patternName, ICADLineType lineType);
		ICADEntity AddPolygon(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			bool filled, ICADLineType lineType);
		ICADEntity AddPolyline2d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			ICADLineType lineType);
		ICADEntity AddPolyline3d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			ICADLineType lineType);
		ICADEntity AddPolyline(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
			ICADLineType lineType);
	}

	//==================================================================================================================
	public interface ICADEntity : ICADObject {
		void Vectorise(ICADEntityVectoriser vectoriser);
		/// <summary>
		/// LineWeight is declared on both the entity and its Layer, so the two can report different
		/// values.
		/// </summary>
		ICADColour Colour { get; }
		ICADLineType LineType { get; }
		double LineTypeScale { get; }
		double LineWidth { get; }
		double LineWeight { get; }
		bool IsVisible { get; }
		ICADLayer Layer { get; }
	}

	//==================================================================================================================
	public interface ICADLayer : ICADObject {
		/// <summary>
		/// Visible and Editable can be set, while LineWeight is read-only.
		/// </summary>
		bool Visible { get; set; }
		bool Editable { get; set; }
		double LineWeight { get; }
	}

	//==================================================================================================================
	/// <summary>
	/// A line type: the sequence of dash segments, read-only.
	/// </summary>
	public interface ICADLineType : ICADObject, IList<LineTypeSegment> {
		/// <summary>
		/// Declared alongside the enumerators inherited from IList&lt;LineTypeSegment&gt;.
		/// </summary>
		IEnumerator GetNonGenericEnumerator();
		double Length { get; }
		bool IsScaledToFit { get; }
		bool IsContinuous { get; }
	}

	//==================================================================================================================
	public interface ICADTextStyle : ICADObject {
		/// <summary>
		/// Every member is read-only, so a text style cannot be changed through this interface.
		/// </summary>
		double ObliquingAngle { get; }
		bool IsBackwards { get; }
		bool IsUpsideDown { get; }
		double WidthFactor { get; }
		double Height { get; }
		double Angle { get; }
	}

	//==================================================================================================================
	/// <summary>
	/// A colour; the components range from 0 to 1.
	/// </summary>
	public interface ICADColour {
		bool IsForeground { get; }
		double Red { get; }
		double Green { get; }
		double Blue { get; }
		double Alpha { get; }
	}

	//==================================================================================================================
	/// <summary>
	/// Receives the graphical objects of the entities of a drawing.
	/// </summary>
	public interface ICADEntityVectoriser {
		/// <summary>
		/// The values are distinct powers of two, so they combine with bitwise OR: Circles | Text
		/// gives 33, and None (0) sets no flag.
		/// </summary>
		[Flags]
		public enum EntityVectorisationCapabilities {
			None = 0,
			Circles = 1,
			Ellipses = 2,
			CircularArcs = 4,
			EllipticalArcs = 8,
			Polygons = 16,
			Text = 32,
			NURBSCurves = 64,
			RasterImages = 128,
			/// <summary>
			/// Metafiles is the highest flag, so all nine flags together give 511.
			/// </summary>
			Metafiles = 256
		}

		/// <summary>
		/// Returns a combination of the flags above. Line segments, points, polylines, meshes and
		/// shells have no flag, so their support cannot be reported here.
		/// </summary>
		EntityVectorisationCapabilities GetCapabilities();
		void BeginVectorisation(ICADEntity entity);
		void EndVectorisation(ICADEntity entity);
		/// <summary>
		/// Each Draw method takes one interface from the GraphicalObjects namespace, matching the
		/// shape in the method's name.
		/// </summary>
		void DrawLineSegment(GraphicalObjects.ILineSegment lineSegment);
		void DrawPoint(GraphicalObjects.IPoint point);
		void DrawCircle(GraphicalObjects.ICircle circle);
		void DrawEllipse(GraphicalObjects.IEllipse ellipse);
		void DrawCircularArc(GraphicalObjects.ICircularArc circularArc);
		void DrawEllipticalArc(GraphicalObjects.IEllipticalArc ellipticalArc);
		void DrawPolyline(GraphicalObjects.IPolyline polyline);
		void DrawPolygon(GraphicalObjects.IPolygon polygon);
		void DrawText(GraphicalObjects.IText text);
		void DrawNURBSCurve(GraphicalObjects.INURBSCurve nurbsCurve);
		void DrawMesh(GraphicalObjects.IMesh mesh);
		void DrawShell(GraphicalObjects.IShell shell);
		void DrawRasterImage(GraphicalObjects.IRasterImage rasterImage);
		void DrawMetafile(GraphicalObjects.IMetafile metafile);
	}
}
