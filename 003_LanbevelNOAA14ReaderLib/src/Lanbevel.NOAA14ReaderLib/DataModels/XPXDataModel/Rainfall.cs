/*
 * One XPX global rainfall record. Its option enums are printed as integers, and RainfallInputs is
 * the value series. That list is get-only, so callers append to it rather than replace it.
 * Defaults are the cumulative option, a 1.0 multiplier and a fixed start date.
 */
using System;
using System.Collections.Generic;

namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public class Rainfall : GlobalData
    {
        public CTI_TIME_OPTION TimeOption { get; set; }

        public CTI_TIME_MIN_HOUR_OPTION TimeMinHourOption { get; set; }

        public int UseRainInterfaceFile { get; set; }

        public RAINFALL_TYPE RainfallType { get; set; }

        public CTI_RAINFALL_OPTION RainfallOption { get; set; } = CTI_RAINFALL_OPTION.CTI_OPT_CUMULATIVE;

        public double MultiplierInput { get; set; } = 1.0;

        public double TimeInput { get; set; } = 1.0;

        public IList<double> RainfallInputs { get; } = new List<double>();

        public DateTime StartDate { get; set; } = new DateTime(2018, 1, 1, 0, 0, 0);
    }
}
