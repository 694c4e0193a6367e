/*
 * Calendar date with value equality over year, month and day, formatted as MM/DD/YYYY and
 * convertible to a year-times-1000-plus-day-of-year number.
 */
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Common
{
	public class Date : IEquatable<Date>
	{
		public int Year { get; set; }

		public int Month { get; set; }

		public int Day { get; set; }

		public Date()
		{
		}

		public Date(int year, int month, int day)
		{
			Year = year;
			Month = month;
			Day = day;
		}

		public bool Equals(Date other)
		{
			if (ReferenceEquals(other, null))
				return false;

			return Year == other.Year &&
			       Month == other.Month &&
			       Day == other.Day;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Date);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 23 + Year.GetHashCode();
				hash = hash * 23 + Month.GetHashCode();
				hash = hash * 23 + Day.GetHashCode();
				return hash;
			}
		}

		public override string ToString()
		{
			return string.Format("{0:00}/{1:00}/{2:0000}",
				Month, Day, Year);
		}

		/// <summary>
		/// An all-zero date returns 0 without reaching DateTime. Otherwise, 2020-03-01 gives
		/// 2020*1000 + 61 = 2020061. Any other out-of-range part makes the DateTime constructor
		/// throw.
		/// </summary>
		public int JulianDate()
		{
			if (this.Year == 0 && this.Month == 0 && this.Day == 0)
				return 0;

			DateTime dt = new DateTime(this.Year, this.Month, this.Day);
			return (this.Year * 1000 + dt.DayOfYear);
		}

    }
}
