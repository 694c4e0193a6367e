/*
 * Immutable hours, minutes and seconds value, with derived totals in decimal hours, minutes and
 * seconds. It can be built from parts, from fractional hours, or from a total number of seconds,
 * with whole days folded into hours. Equality and hashing compare the three parts plus TotalMins.
 */
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Common
{
	public class Time : IEquatable<Time>
	{
        public int Hours { get; }

        public int Minutes { get; }

        public int Seconds { get; }

		public double DecimalHours => Convert.ToDouble(this.Hours) + (this.Minutes / 60.0) + ((this.Seconds / 60.0) / 60.0);

		public double TotalMins => this.Hours * 60 + this.Minutes + (this.Seconds / 60.0);

		public double TotalSecs => 3600 * this.Hours + 60 * this.Minutes + this.Seconds;

		public Time() 
			: this(0, 0, 0)
		{
		}

		public Time(int hours, int minutes)
			:this(hours, minutes, 0)
		{
		}

		public Time(int hours, int minutes, int seconds)
		{
			Hours = hours;
			Minutes = minutes;
			Seconds = seconds;
		}

        /// <summary>
        /// Constructor that takes hours or total number of seconds.
        /// </summary>
        /// <param name="hoursOrSeconds">Hours when isHours is true, otherwise the total number of seconds.</param>
        /// <param name="isHours">Whether hoursOrSeconds holds hours.</param>
        public Time(double hoursOrSeconds, bool isHours = true)
        {
            // The fractional hours become minutes rounded to the nearest whole number by
            // Convert.ToInt32, and seconds are dropped. For example, 2.75 floors to 2, and 0.75*60
            // = 45, giving 2:45:00.
            if(isHours)
            {
                var totalHours = System.Math.Floor(hoursOrSeconds);
                this.Hours = Convert.ToInt32(totalHours);
                var totalMins = (hoursOrSeconds - totalHours) * 60;
                this.Minutes = Convert.ToInt32(totalMins);
                this.Seconds = 0;
                return;
            }

            // Total seconds go through TimeSpan, and its days are folded back into hours. For
            // example, 90061 seconds is 1 day 1:01:01, which gives 25:01:01.
            var timeSpan = TimeSpan.FromSeconds(hoursOrSeconds);
            this.Hours = timeSpan.Days * 24 + timeSpan.Hours;
            this.Minutes = timeSpan.Minutes;
            this.Seconds = timeSpan.Seconds;

        }

		public override bool Equals(object obj)
		{
			return Equals(obj as Time);
		}

		public bool Equals(Time other)
		{
			if (ReferenceEquals(other, null))
				return false;

			return Hours == other.Hours &&
			       Minutes == other.Minutes &&
			       Seconds == other.Seconds &&
			       TotalMins == other.TotalMins;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 23 + Hours.GetHashCode();
				hash = hash * 23 + Minutes.GetHashCode();
				hash = hash * 23 + Seconds.GetHashCode();
				hash = hash * 23 + TotalMins.GetHashCode();

				return hash;
			}
		}

		/// <summary>
		/// Hours are neither padded nor wrapped, so 25 hours prints as 25:01:01.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}:{1:00}:{2:00}",
				Hours, Minutes, Seconds);
		}
	}
}
