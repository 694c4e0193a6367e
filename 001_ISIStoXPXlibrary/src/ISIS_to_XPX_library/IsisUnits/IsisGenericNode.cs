/*
 * Base for every parsed unit. It carries the name, type, distance to the next section, level range
 * and a GIS coordinate with a ranked source. Subclass constructors call DefaultInitialisation to
 * set the sentinel state and then set Type. SetCoord later replaces the coordinate only from an
 * equal or higher-ranked source, and each unit type supplies its own Validate.
 */
using System;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal abstract class IsisGenericNode
    {
        public abstract bool Validate();

        /// <summary>
        /// Maps a node type to its display label; any enum value not listed here throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetIsisNodeTypeString(IsisNodeType type)
        {
            switch (type)
            {
                case IsisNodeType.RiverSection:
                    return "River Section";


                case IsisNodeType.CircularConduit:
                    return "Circular Conduit";

                case IsisNodeType.RectangularConduit:
                    return "Rectangular Conduit";

                case IsisNodeType.CulvertInlet:
                    return "Culvert Inlet";
                case IsisNodeType.CulvertOutlet:
                    return "Culvert Outlet";
                case IsisNodeType.Replicate:
                    return "Replicate";
                case IsisNodeType.SkipThis:
                    return "Unsupported unit type";

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        public string Name { get; protected set; }

        protected void DefaultInitialisation(string nodename, double distanceToNext)
        {
            Name = nodename;
            DistanceToNextSection = distanceToNext;
            GisSource = IsisGisSource.None;
            GisCoord = new Coord();
            CoordIsDefinitelyUnique = false;
            // MaxLevel starts at Params.InitialMaxValue and MinLevel at Params.InitialMinValue, an
            // inverted range that Funcs.IsInitialMaxValue and IsInitialMinValue can detect.
            MaxLevel = Params.InitialMaxValue;
            MinLevel = Params.InitialMinValue;
        }

        public void SetCoord(Coord coord, IsisGisSource source)
        {
            // A source ranked lower than the current one is ignored, while an equal rank replaces
            // the earlier coordinate.
            if (source < GisSource) return;

            // Reject dummy values
            if (!coord.IsReal()) return;

            GisSource = source;
            GisCoord = coord;
        }

        public IsisNodeType Type { get; protected set; }

        public IsisGisSource GisSource { get; protected set; }

        public Coord GisCoord { get; protected set; }

        public bool CoordIsDefinitelyUnique { get; set; }

        public virtual double MaxLevel { get; protected set; }

        public virtual double MinLevel { get; protected set; }

        public double DistanceToNextSection { get; protected set; }
    }
}
