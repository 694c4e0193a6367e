/*
 * Base readers for surface elements: each one reads the element the XmlReader stands on into a new
 * poco and adds that poco to the list its parent passed in. ReadFromSurfaces picks the reader for
 * a child by element name and passes the validator down, so nested elements are validated as well.
 * The two-type variant gathers children of one named kind into its own list, then copies that list
 * into the poco's array before the poco goes to the parent.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LandXmlLib.Readers.Geometry;
using LandXmlLib.Readers.Surfaces.ItemsType;

namespace LandXmlLib.Readers.Surfaces;

internal abstract class BaseListSurfacesReader<T> : BaseObjectReader<T, IList>, IValidatableReader where T : new()
{
    protected BaseListSurfacesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    /// <summary>
    /// Null when Read is called directly instead of ValidatedRead; nested readers then receive null
    /// and skip validation.
    /// </summary>
    protected IReaderValidator Validator { get; private set; }

    public void ValidatedRead(IReaderValidator validator)
    {
        // Set before Read, because the child readers created during Read receive this validator.
        Validator = validator;
        Read();
        // Runs after Read, so the poco is complete, including its children array; ObjectName
        // selects the rule, for example "Pnts".
        Validator?.Validate(ObjectName, XmlPoco);
    }

    protected internal override void AssignToParent()
    {
        // The base constructor casts the parent to IList; when the parent is not a list, the poco
        // is not added anywhere.
        ParentPoco?.Add(XmlPoco);
    }

    /// <summary>
    ///     Reads the surface element the reader stands on and adds what it holds to the target list.
    /// </summary>
    protected void ReadFromSurfaces(object targetList)
    {
        IBaseObjectReader reader = Reader.Name switch
        {
            "Surface" => new SurfaceReader(Reader, targetList),
            "SurfVolumes" => new SurfVolumesReader(Reader, targetList),
            "SurfVolume" => new SurfVolumeReader(Reader, targetList),
            "Definition" => new DefinitionReader(Reader, targetList),
            "SourceData" => new SourceDataReader(Reader, targetList),
            "Watersheds" => new WatershedsReader(Reader, targetList),
            "Watershed" => new WatershedReader(Reader, targetList),
            "Outlet" => new OutletReader(Reader, targetList),
            "Pnts" => new PntsReader(Reader, targetList),
            "P" => new PReader(Reader, targetList),
            "Faces" => new FacesReader(Reader, targetList),
            "F" => new FReader(Reader, targetList),
            "Breaklines" => new BreaklinesReader(Reader, targetList),
            "Breakline" => new BreaklineReader(Reader, targetList),
            "Boundaries" => new BoundariesReader(Reader, targetList),
            "Contours" => new ContoursReader(Reader, targetList),
            "Contour" => new ContourReader(Reader, targetList),
            "DataPoints" => new DataPointsReader(Reader, targetList),
            "PointFiles" => new PointFilesReader(Reader, targetList),
            "Chain" => new ChainReader(Reader, targetList),
            _ => null
        };

        // Unknown names are skipped up to their end element, so the caller's loop continues after
        // them.
        if (reader == null)
            SkipElement();
        else if (reader is IValidatableReader validatableReader)
            validatableReader.ValidatedRead(Validator);
        else
            reader.Read();
    }
}

internal abstract class BaseListSurfacesReader<T, TChild> : BaseListSurfacesReader<T> where T : new()
{
    protected BaseListSurfacesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
        ChildrenList = new List<TChild>();
    }

    protected abstract string ChildName { get; }

    protected List<TChild> ChildrenList { get; }

    protected internal override void ReadChildElement()
    {
        if (Reader.Name == ChildName)
            ReadFromSurfaces(ChildrenList);
        else
            SkipElement();
    }

    /// <summary>
    ///     Sets the children read into the member of the poco that holds them, then adds the poco to the parent.
    /// </summary>
    protected internal override void AssignToParent()
    {
        // Sets the first public property of type TChild[]. If there is no such property, the
        // children are dropped; if there are no children, an empty array is set.
        typeof(T).GetProperties().FirstOrDefault(p => p.PropertyType == typeof(TChild[]))
            ?.SetValue(XmlPoco, ChildrenList.ToArray());
        base.AssignToParent();
    }
}
