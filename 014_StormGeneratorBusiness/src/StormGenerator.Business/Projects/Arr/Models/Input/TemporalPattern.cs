/*
 * Holds one temporal pattern event: its id, duration, time step, region, AEP group, position in
 * its group and rainfall increments. GroupId is rebuilt on every read from Region, DurationInMins
 * and AepGroup, so setting Region or AepGroup changes both GroupId and Id. TimeStep is not part of
 * the key.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class TemporalPattern
    {
        public TemporalPattern(string eventId, int durationInMins, int timeStep, string region, AepGroup aepGroup,
            int numberInGroup, List<double> increments)
        {
            EventId = eventId;
            DurationInMins = durationInMins;
            TimeStep = timeStep;
            Region = region;
            AepGroup = aepGroup;
            NumberInGroup = numberInGroup;
            // Keeps the caller's list itself, not a copy.
            Increments = increments;
        }

        public string EventId { get; }
        public int DurationInMins { get; }
        public int TimeStep { get; }
        public string Region { get; set; }
        public AepGroup AepGroup { get; set; }
        public int NumberInGroup { get; set; }
        public List<double> Increments { get; }

        public string GroupId
        {
            get { return TemporalPatternHelper.GetGroupId(Region, DurationInMins, AepGroup); }
        }

        public string Id
        {
            get { return GroupId + NumberInGroup; }
        }
    }
}
