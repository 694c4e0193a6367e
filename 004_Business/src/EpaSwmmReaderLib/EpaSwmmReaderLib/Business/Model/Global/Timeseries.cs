/*
 * Named series of entries. Each entry holds a parsed date, a flag saying whether that date came
 * from the input or was carried forward, a time and a value.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Timeseries
    {
	    public string Name { get; set; }

	    public List<TimeseriesEntry> Entries { get; } = new List<TimeseriesEntry>();
    }

    public class TimeseriesEntry
    {
	    public Date Date { get; set; }

	    public bool DateWasFromInput { get; set; }

		public Time Time { get; set; }

	    public double Value { get; set; }
    }
}
