/*
 * Holds one areal temporal pattern: its duration, time step, region, catchment area and rainfall
 * increments. The area band is computed once at construction. GroupId and Id are rebuilt on every
 * read, so changing NumberInGroup changes Id.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class ArealTemporalPattern
    {
        public ArealTemporalPattern(
            int durationInMins,
            int timeStep,
            string region,
            double area,
            int numberInGroup,
            List<double> increments)
        {
            DurationInMins = durationInMins;
            TimeStep = timeStep;
            Region = region;
            Area = area;
            NumberInGroup = numberInGroup;
            // Stores the caller's list itself, so later changes to that list show through
            // Increments.
            Increments = increments;

            // Range can be fixed here because Area has no setter and cannot change.
            Range = ArealTemporalPatternHelper.RangeFromArea(area);
        }

        public int DurationInMins { get; }
        public int TimeStep { get; }
        public string Region { get; }
        public double Area { get; }
        public ArealTemporalPatternRange Range { get; }
        public int NumberInGroup { get; set; }
        public List<double> Increments { get; }

        public string GroupId
        {
            get { return ArealTemporalPatternHelper.GetArealGroupId(Region, DurationInMins, TimeStep, Area); }
        }

        public string Id
        {
            get { return GroupId + NumberInGroup; }
        }
    }
}
