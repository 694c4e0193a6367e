using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Common
{
	public static class TimeUtil
	{
		/// <summary>
		/// Calculates the number of seconds between two dates.  This is the same as done in the .out file.
		/// It's not accurate if the .inp concatenated simlations (e.g., you specify dry weather flow start date and then wet weather flow start date).
		/// </summary>
		public static double JulianTime(int startDate, double startTime, int endDate, double endTime)
		{
			int iya = endDate / 1000;
			int itfa = startDate / 1000;
			int julia = DaysInYear(itfa);
			int julda1 = endDate - iya * 1000;
			int julia1 = startDate - itfa * 1000;
			int julian = 0;
			int iyr = 0;
			int ib = 0;
			int ie = 0;
			int modate;

			if (iya > itfa)
            {
				ib = itfa + 1;
				ie = iya - 1;

				for (int n = ib; n <= ie; ++n)
                {
					julian += DaysInYear(n);
				}

				julian = julian + julda1;
				julian = julian + julia - julia1;
			}
            else if (iya == itfa)
				julian = julda1 - julia1;

			modate = julian;
			double diffsec = endTime - startTime;
			double timsec = Convert.ToDouble(modate) * 86400.0 + diffsec;

            return timsec;
        }

        private static int DaysInYear(int year)
        {
			if (!DateTime.IsLeapYear(year))
				return 365;

			return 366;
		}
    }
}
