/*
 * Collects everything read for one ARR site: location, temporal and areal patterns, storm losses,
 * design rainfall, pre-burst data, ARF parameters, AEPs, durations and validation state. The
 * constructor creates empty containers and loads the rainfall region list, so
 * TemporalPatternsRegion starts as the "Unknown" entry.
 */
using System;
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class ArrData
    {
        public ArrData()
        {
            TemporalPatterns = new List<TemporalPattern>();
            Ifds = new DesignRainfall();
            // There is no loss data until it is set, so readers must allow for null.
            StormLoss = null;
            PreBurstTable = new PreBurstTable();
            IncludesPreBurstData = false;
            ArfParameters = new ArfParameters();
            // Loaded from a resource each time an ArrData is built. This must happen before the
            // region lookup on the next line, which reads from it.
            RainfallRegions = RegionInfoServiceLoader.LoadFromResource();
            TemporalPatternsRegion = RainfallRegions.GetByCode("Unknown");
            ErrorMessages = new List<string>();
            IsValid = false;
        }

        public IRainfallRegionInfoService RainfallRegions { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime? TemporalPatternsDateTimeAccessed { get; set; }
        public string TemporalPatternsVersion { get; set; }
        public List<TemporalPattern> TemporalPatterns { get; set; }
        public RainfallRegionInfo TemporalPatternsRegion { get; set; }
        /// <summary>
        /// ArealTemporalPatterns, AEPs and Durations are not created by the constructor and stay
        /// null until assigned.
        /// </summary>
        public List<ArealTemporalPattern> ArealTemporalPatterns { get; set; }
        public RainfallRegionInfo ArealTemporalPatternsRegion { get; set; }
        public StormLoss StormLoss { get; set; }
        public DesignRainfall Ifds { get; set; }
        public PreBurstTable PreBurstTable { get; set; }
        public bool IncludesPreBurstData { get; set; }
        public ArfParameters ArfParameters { get; }
        public List<Aep> AEPs { get; set; }
        public List<Duration> Durations { get; set; }
        public bool IsValid { get; set; }
        public List<string> ErrorMessages { get; }
    }
}
