/*
 * Serves as the root settings object of a project: the constructors create every nested settings
 * object and both lists, so none of them starts null, and the second constructor adds only
 * FileName. DataLoader reads DataFiles, Arfs and DownloadConfig from it to load input data.
 */
using System;
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class ArrProject
    {
        public ArrProject()
        {
            DownloadConfig = new DownloadConfig();
            DataFiles = new ProjectFiles();
            CustomNames = new CustomNameFormats();
            Arfs = new Arfs();
            // Pre-burst starts unselected with one time step and interpolation on, while the other
            // nested objects keep their own defaults.
            PreBurst = new PreBurstConditions { NumberOfPreBurstTimeSteps = 1, IsSelected = false, Interpolate = true };
            ExportOptions = new ExportOptions();

            Aeps = new List<SelectableName>();
            Durations = new List<SelectableName>();
            // BaseMultiplier starts at 1 rather than the double default of 0.
            BaseMultiplier = 1;
        }

        public ArrProject(string fileName) : this()
        {
            FileName = fileName;
        }

        public DownloadConfig DownloadConfig { get; set; }
        public string FileName { get; set; }
        public string TargetFolder { get; set; }
        public DateTime? LastGeneratedOn { get; set; }
        public string LastGeneratedBy { get; set; }
        public double BaseMultiplier { get; set; }
        public ProjectFiles DataFiles { get; set; }
        public List<SelectableName> Aeps { get; set; }
        public List<SelectableName> Durations { get; set; }
        public CustomNameFormats CustomNames { get; set; }
        public Arfs Arfs { get; set; }
        public PreBurstConditions PreBurst { get; set; }
        public ExportOptions ExportOptions { get; set; }
    }
}
