/*
 * Defines a placeholder node of type SkipThis, named "dummy" plus its id, that always passes
 * validation and copies its GIS coordinate and min and max levels from another node through
 * UpdateFromOtherNode.
 */
namespace isis_to_xpx_lib.IsisUnits
{
    using System;

    /// <summary>
    /// Describes the IsisSkipSection used to generate new nodes
    /// </summary>
    internal class IsisSkipSection : IsisGenericNode
    {
        public IsisSkipSection(Int32 skipid, Double distanceToNext)
        {
            // An id of 3 gives the name dummy3.
            DefaultInitialisation(string.Format("dummy{0}", skipid), distanceToNext);
            Type = IsisNodeType.SkipThis;
        }

        public override Boolean Validate()
        {
            return true;
        }

        public void UpdateFromOtherNode(IsisGenericNode p)
        {
            GisCoord = p.GisCoord;
            // Records that the coordinate was copied from p rather than read from input.
            GisSource = IsisGisSource.ArtificiallyManipulated;

            MinLevel = p.MinLevel;
            MaxLevel = p.MaxLevel;
        }
    }
}
