using CADConnect.Geometry;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CADConnect.DWGdirect
{
    // The members of CADDrawing_DWG whose half was lost: construction (new or from a file), the wrapper factory,
    // the tables, the header values, saving and the creation of entities.
    internal partial class CADDrawing_DWG
    {
        static CADDrawing_DWG()
        {
            // Maps the native class name to the wrapper type that GetCADObject creates. The four
            // symbol tables share SymbolTable_DWG.
            odToCADConnectTypes = new Dictionary<string, System.Type>
            {
                { "AcDbLine", typeof(Line_DWG) },
                { "AcDbPoint", typeof(Point_DWG) },
                { "AcDbCircle", typeof(Circle_DWG) },
                { "AcDbArc", typeof(Arc_DWG) },
                { "AcDbEllipse", typeof(Ellipse_DWG) },
                { "AcDbPolyline", typeof(Polyline_DWG) },
                { "AcDb2dPolyline", typeof(Polyline2D_DWG) },
                { "AcDb3dPolyline", typeof(Polyline3D_DWG) },
                { "AcDb2dVertex", typeof(Vertex2D_DWG) },
                { "AcDb3dPolylineVertex", typeof(Vertex3D_DWG) },
                { "AcDbText", typeof(Text_DWG) },
                { "AcDbAttribute", typeof(Attribute_DWG) },
                { "AcDbMText", typeof(MText_DWG) },
                { "AcDbHatch", typeof(CADHatch_DWG) },
                { "AcDbRasterImage", typeof(RasterImage_DWG) },
                { "AcDbBlockReference", typeof(BlockReference_DWG) },
                { "AcDbOle2Frame", typeof(Ole2Frame_DWG) },
                { "AcDbLayerTableRecord", typeof(CADLayer_DWG) },
                { "AcDbTextStyleTableRecord", typeof(CADTextStyle_DWG) },
                { "AcDbLinetypeTableRecord", typeof(CADLineType_DWG) },
                { "AcDbBlockTableRecord", typeof(BlockTableRecord_DWG) },
                { "AcDbLayerTable", typeof(SymbolTable_DWG) },
                { "AcDbTextStyleTable", typeof(SymbolTable_DWG) },
                { "AcDbLinetypeTable", typeof(SymbolTable_DWG) },
                { "AcDbBlockTable", typeof(SymbolTable_DWG) }
            };
        }

        public unsafe CADDrawing_DWG(string fileName, CADManager.CADFileFormat fileFormat)
        {
            database = new DatabaseHandle(Module1.ReadFile((OdDbDatabasePtr*)Module1.@new(8ul), fileName));
            cadObjects = new Dictionary<OdDbHandleManaged, CADObject_DWG>();
        }

        public unsafe CADDrawing_DWG(bool metric)
        {
            database = new DatabaseHandle(Module1.CreateDatabase((OdDbDatabasePtr*)Module1.@new(8ul), metric));
            cadObjects = new Dictionary<OdDbHandleManaged, CADObject_DWG>();
        }

        // Returns the one wrapper of the object, creating it the first time (by the object's class).
        internal unsafe CADObject_DWG GetCADObject(OdDbHandleManaged handle, OdDbObjectId* objectId)
        {
            CADObject_DWG cadObject;
            // Keeps one wrapper per handle, so repeated lookups of the same object return the same
            // instance.
            if (cadObjects.TryGetValue(handle, out cadObject))
            {
                // This method takes over the handle. On a hit it is disposed, since the cached key
                // already stands for the object. On a miss it becomes the key and is kept.
                handle.Dispose();
                return cadObject;
            }

            var dwgObject = Module1.OpenObject(objectId);
            System.Type type;
            // An unlisted class gets UnvectorisedEntity_DWG if it is an entity, otherwise the
            // plain CADObject_DWG.
            if (!odToCADConnectTypes.TryGetValue(Module1.GetObjectClassName(dwgObject), out type))
                type = Module1.IsEntityObject(dwgObject) ? typeof(UnvectorisedEntity_DWG) : typeof(CADObject_DWG);

            // Every mapped type needs a constructor taking (CADDrawing_DWG, OdDbObjectIdManaged),
            // public or not. Without one, Activator throws MissingMethodException.
            cadObject = (CADObject_DWG)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { this, new OdDbObjectIdManaged(objectId) }, null);
            // The wrapper is cached only after construction succeeds, so a failed construction
            // leaves no entry.
            cadObjects.Add(handle, cadObject);
            return cadObject;
        }

        #region Tables and header values

        internal unsafe ICADObjectCollection ModelSpace
        {
            get
            {
                OdDbObjectId id;
                Module1.GetModelSpaceId(database.op_MemberSelection(), &id);
                // Null if the object's wrapper does not implement ICADObjectCollection.
                return GetCADObject(&id) as ICADObjectCollection;
            }
        }

        internal unsafe ICADObjectCollection LayerTable
        {
            get
            {
                OdDbObjectId id;
                Module1.GetLayerTableId(database.op_MemberSelection(), &id);
                return GetCADObject(&id) as ICADObjectCollection;
            }
        }

        internal unsafe ICADObjectCollection TextStyleTable
        {
            get
            {
                OdDbObjectId id;
                Module1.GetTextStyleTableId(database.op_MemberSelection(), &id);
                return GetCADObject(&id) as ICADObjectCollection;
            }
        }

        internal unsafe ICADObjectCollection LineTypeTable
        {
            get
            {
                OdDbObjectId id;
                Module1.GetLinetypeTableId(database.op_MemberSelection(), &id);
                return GetCADObject(&id) as ICADObjectCollection;
            }
        }

        /// <summary>
        /// The default line weight in mm (the line weight of "by default").
        /// </summary>
        internal unsafe double DefaultLineWeight
        {
            // The native value is in hundredths of a millimetre: 25 gives 0.25.
            get { return (int)Module1.GetDefaultLineWeight(database.op_MemberSelection()) / 100.0; }
        }

        internal unsafe bool AreLineWeightsEnabled
        {
            get { return Module1.GetLineWeightDisplay(database.op_MemberSelection()); }
        }

        internal unsafe double GlobalLineTypeScale
        {
            get { return Module1.GetLinetypeScale(database.op_MemberSelection()); }
        }

        #endregion

        public virtual unsafe void Save(string fileName, CADManager.CADFileFormat fileFormat, CADManager.DwgVersion version)
        {
            // Format and version go to the native side as their integer enum values, so the enum
            // numbering must match it.
            Module1.WriteFile(database.op_MemberSelection(), fileName, (int)fileFormat, (int)version);
        }

        #region Adding entities

        // Adds an entity of the class to model space, on the layer, in the colour, with the line type (by layer if none).
        private unsafe OdDbEntity* AddEntity(string className, ICADLayer layer, double red, double green, double blue, double alpha,
            ICADLineType lineType, OdDbObjectId* entityId)
        {
            OdDbObjectId ownerId, lineTypeId;
            // New entities always go into model space.
            Module1.GetModelSpaceId(database.op_MemberSelection(), &ownerId);
            Module1.AddObject(&ownerId, className, entityId);
            var entity = (OdDbEntity*)Module1.OpenObject(entityId);
            // The layer must be a CADLayer_DWG; any other implementation throws
            // InvalidCastException.
            Module1.SetEntityLayer(entity, ((CADLayer_DWG)layer).DWGObjectId);
            // Colour components are expected in 0 to 1 and are scaled to 0 to 255; for example,
            // 0.5 gives 128.
            Module1.SetEntityColor(entity, (byte)Math.Round(red * 255), (byte)Math.Round(green * 255), (byte)Math.Round(blue * 255));
            // Transparency is set only below full opacity, so opaque entities keep the default.
            if (alpha < 1.0)
                Module1.SetEntityTransparency(entity, (byte)Math.Round(alpha * 255));
            Module1.SetEntityLinetype(entity, lineType != null ? ((CADLineType_DWG)lineType).DWGObjectId : get_LineTypeByLayerId(&lineTypeId));
            return entity;
        }

        // A solid or patterned fill of the outline.
        private unsafe void AddHatch(ICADLayer layer, Point3D[] outline, double red, double green, double blue, double alpha, string patternName)
        {
            OdDbObjectId hatchId;
            var hatch = AddEntity("AcDbHatch", layer, red, green, blue, alpha, null, &hatchId);
            // A null pattern name gives a solid fill.
            Module1.SetString(hatch, "pattern", patternName ?? "SOLID");
            // The outline is flattened into x, y, z triples, so 4 points give 12 doubles.
            var xyz = new double[outline.Length * 3];
            for (int i = 0; i < outline.Length; i++)
            {
                xyz[3 * i] = outline[i].X;
                xyz[3 * i + 1] = outline[i].Y;
                xyz[3 * i + 2] = outline[i].Z;
            }
            Module1.AppendLoop(hatch, xyz);
        }

        /// <summary>
        /// Adds a circle, arc, ellipse or elliptical arc centred at (x1, y1, z1), width and height being its full
        /// extents along its axes before the rotation by angle; angles in radians.
        /// </summary>
        internal virtual unsafe ICADEntity AddArc(ICADLayer layer, double x1, double y1, double z1, double width, double height,
            double startAngle, double endAngle, double angle, double red, double green, double blue, double alpha, bool filled, ICADLineType lineType)
        {
            OdDbObjectId entityId;
            // The sweep counts as full when end minus start is 2π within 1e-9; a sweep of -2π or
            // 4π does not count. A full sweep on equal axes gives a circle, which stores no
            // angles.
            bool full = Math.Abs(endAngle - startAngle - 2 * Math.PI) < 1e-9;
            // Unequal width and height always give an ellipse, full or not, and the comparison is
            // exact.
            var entity = AddEntity(width != height ? "AcDbEllipse" : full ? "AcDbCircle" : "AcDbArc", layer, red, green, blue, alpha, lineType, &entityId);
            Module1.SetPoints(entity, "centre", x1, y1, z1);
            if (width == height)
            {
                // Width is the full extent, so the radius is half of it.
                Module1.SetValue(entity, "radius", width / 2);
                if (!full)
                {
                    // For a circular arc the rotation is added to the angles. For an ellipse it
                    // goes into the major axis instead.
                    Module1.SetValue(entity, "startAngle", startAngle + angle);
                    Module1.SetValue(entity, "endAngle", endAngle + angle);
                }
            }
            else
            {
                // The major axis is the longer one; the angles are measured from it.
                double axisOffset = height > width ? Math.PI / 2 : 0.0;
                // For example, width 2, height 4 and angle 0 give a major axis of length 2 along Y
                // and a radius ratio of 0.5. A start angle of 0 is then stored as -π/2.
                double axisAngle = angle + axisOffset;
                double majorRadius = Math.Max(width, height) / 2;
                // The axis has no Z part, so the ellipse lies parallel to the XY plane.
                Module1.SetPoints(entity, "majorAxis", majorRadius * Math.Cos(axisAngle), majorRadius * Math.Sin(axisAngle), 0.0);
                Module1.SetValue(entity, "radiusRatio", Math.Min(width, height) / Math.Max(width, height));
                if (!full)
                {
                    Module1.SetValue(entity, "startAngle", startAngle - axisOffset);
                    Module1.SetValue(entity, "endAngle", endAngle - axisOffset);
                }
            }
            if (filled)
            {
                // The fill is a separate hatch entity with a 64-point outline; only the curve
                // entity is returned.
                var outline = new Point3D[64];
                for (int i = 0; i < outline.Length; i++)
                {
                    // t runs from startAngle to endAngle inclusive in 63 equal steps. For a full
                    // sweep the first and last points coincide.
                    double t = startAngle + (endAngle - startAngle) * i / (outline.Length - 1);
                    double x = width / 2 * Math.Cos(t), y = height / 2 * Math.Sin(t);
                    // Rotates the sampled point by angle about the centre; every point gets Z =
                    // z1.
                    outline[i] = new Point3D(x1 + x * Math.Cos(angle) - y * Math.Sin(angle), y1 + x * Math.Sin(angle) + y * Math.Cos(angle), z1);
                }
                AddHatch(layer, outline, red, green, blue, alpha, "SOLID");
            }
            return GetCADObject(&entityId) as ICADEntity;
        }

        internal virtual unsafe ICADEntity AddText(ICADLayer layer, double x1, double y1, double z1, string text, double textHeight,
            double red, double green, double blue, double alpha, double angle, HorizontalMode horizontalMode, VerticalMode verticalMode)
        {
            OdDbObjectId entityId;
            var entity = AddEntity("AcDbText", layer, red, green, blue, alpha, null, &entityId);
            Module1.SetPoints(entity, "position", x1, y1, z1);
            Module1.SetString(entity, "text", text);
            Module1.SetValue(entity, "height", textHeight);
            Module1.SetValue(entity, "rotation", angle);
            // The modes are passed as their integer enum values, which must match the native
            // numbering.
            Module1.SetValue(entity, "horizontalMode", (int)horizontalMode);
            Module1.SetValue(entity, "verticalMode", (int)verticalMode);
            return GetCADObject(&entityId) as ICADEntity;
        }

        // A lightweight polyline through the points (closed for a polygon), filled by a hatch if asked.
        internal virtual unsafe ICADEntity AddPolygonOrPolyline2d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
            bool filled, string patternName, ICADLineType lineType, bool closed)
        {
            OdDbObjectId entityId;
            var entity = AddEntity("AcDbPolyline", layer, red, green, blue, alpha, lineType, &entityId);
            foreach (var point in points)
                Module1.AppendVertex(entity, point.X, point.Y, point.Z);
            Module1.SetValue(entity, "closed", closed ? 1 : 0);
            // The hatch is a separate entity with the same layer and colour; the returned object
            // is the polyline alone.
            if (filled)
                AddHatch(layer, points, red, green, blue, alpha, patternName);
            return GetCADObject(&entityId) as ICADEntity;
        }

        // A 3-D polyline with a vertex object per point (closed for a polygon), filled by a hatch if asked.
        internal virtual unsafe ICADObject AddPolygonOrPolyline3d(ICADLayer layer, Point3D[] points, double red, double green, double blue, double alpha,
            bool filled, string patternName, ICADLineType lineType, bool closed)
        {
            OdDbObjectId entityId, vertexId;
            var entity = AddEntity("AcDb3dPolyline", layer, red, green, blue, alpha, lineType, &entityId);
            foreach (var point in points)
            {
                // Each point becomes a vertex object added under the polyline, in the order of the
                // points.
                Module1.AddObject(&entityId, "AcDb3dPolylineVertex", &vertexId);
                Module1.SetPoints((OdDbEntity*)Module1.OpenObject(&vertexId), "position", point.X, point.Y, point.Z);
            }
            Module1.SetValue(entity, "closed", closed ? 1 : 0);
            if (filled)
                AddHatch(layer, points, red, green, blue, alpha, patternName);
            // Returned as ICADObject without a check against ICADEntity.
            return GetCADObject(&entityId);
        }

        #endregion
    }
}
