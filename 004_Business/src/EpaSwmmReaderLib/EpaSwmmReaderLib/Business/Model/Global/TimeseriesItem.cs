/*
 * One parsed timeseries line: a name, an optional date string, time/value pairs and a file name.
 * GlobalData fills in a missing Date and sets DateWasInInp before turning the pairs into entries.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class TimeseriesItem
    {
	    public string Name { get; set; }

        public string Date { get; set; }

	    public bool DateWasInInp { get; set; }

	    public List<TimeValuePair> TimeValues { get; set; } = new List<TimeValuePair>();

		public string Fname { get; set; }
    }

	public class TimeValuePair
	{
		public TimeValuePair()
		{
		}

		public TimeValuePair(Time time, double value)
		{
			Time = time;
			Value = value;
		}

		public Time Time { get; set; }

		public double Value { get; set; }
	}
}
