/*
 * Looks up the conversion row for an AEP given in any of its three forms. The fixed table is
 * searched first for an exact match and then for the nearest row at or beyond the value. When no
 * row qualifies, a boundary row is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class AepMappings
    {
        private enum ClosesMatchSearchDirection
        {
            InOrder,
            Reversed
        }

        /// <summary>
        /// Rows run from most to least frequent, so EY and percentage decrease down the list while
        /// 1-in-X increases. The closest-match searches depend on this order.
        /// </summary>
        private List<AepMapping> _mappings = new List<AepMapping>
        {
            new AepMapping(12, 100, 1),
            new AepMapping(6, 99.75, 1.002),
            new AepMapping(4, 98.17, 1.02),
            new AepMapping(3, 95.02, 1.05),
            new AepMapping(2, 86.47, 1.16),
            new AepMapping(1, 63.21, 1.58),
            new AepMapping(.69, 50, 2),
            new AepMapping(.5, 39.35, 2.54),
            new AepMapping(.22, 20, 5),
            new AepMapping(.2, 18.13, 5.52),
            new AepMapping(.11, 10, 10),
            new AepMapping(.05, 5, 20),
            new AepMapping(.02, 2, 50),
            new AepMapping(.01, 1, 100),
            new AepMapping(.005, .5, 200),
            new AepMapping(.002, .2, 500),
            new AepMapping(.001, .1, 1000),
            new AepMapping(.0005, .05, 2000),
            new AepMapping(.0002, .02, 5000)
        };

        public AepMappings()
        {
        }

        /// <summary>
        /// Searches from the rarest row upward for the smallest EY not below the value, so 0.3
        /// gives the 0.5 EY row. Values above 12 fall back to the first row.
        /// </summary>
        public AepMapping GetMappingByEY(double ey)
        {
            return GetMapping(
                m => m.EY == ey,
                m => m.EY >= ey,
                ClosesMatchSearchDirection.Reversed);
        }

        /// <summary>
        /// Searches in list order for the smallest 1-in-X not below the value, so 3 gives the 1 in
        /// 5 row. Values above 5000 fall back to the last row.
        /// </summary>
        public AepMapping GetMappingBy1inX(double x)
        {
            return GetMapping(
                m => m.Aep1inX == x,
                m => m.Aep1inX >= x,
                ClosesMatchSearchDirection.InOrder);
        }

        /// <summary>
        /// Rounds the same way as the EY lookup: 30 gives the 39.35 row, and anything over 100
        /// gives the first row.
        /// </summary>
        public AepMapping GetMappingByPercentage(double percentage)
        {
            return GetMapping(
                m => m.AepPercentage == percentage,
                m => m.AepPercentage >= percentage,
                ClosesMatchSearchDirection.Reversed);
        }

        private AepMapping GetMapping(
            Func<AepMapping, bool> exactMatch,
            Func<AepMapping, bool> closestMatch,
            ClosesMatchSearchDirection searchDirection = ClosesMatchSearchDirection.Reversed)
        {
            var mapping = _mappings.FirstOrDefault(exactMatch);

            if (mapping != null) return mapping;


            if (searchDirection == ClosesMatchSearchDirection.InOrder)
            {
                mapping = _mappings.FirstOrDefault(closestMatch);
            }
            else
            {
                mapping = _mappings.FastReverse().FirstOrDefault(closestMatch);
            }

            if (mapping != null) return mapping;

            // No row qualified, so the value lies past the frequent end for reversed searches (row
            // 0) or past the rare end for in-order searches (the last row).
            var index = 0;

            if (searchDirection == ClosesMatchSearchDirection.InOrder)
            {
                index = _mappings.Count - 1;
            }

            return _mappings[index];
        }
    }
}
