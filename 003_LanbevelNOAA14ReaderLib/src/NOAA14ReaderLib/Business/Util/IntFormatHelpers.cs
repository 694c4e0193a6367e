namespace Lanbevel.NOAA14ReaderLib.Business.Util
{
    public static class IntFormatHelpers
    {
        /// <summary>
        /// Surprisingly, there does not appear to be a built-in way to express 1,2,3,..., as ordinal numbers in .Net
        /// </summary>
        public static string Ordinal(this int number)
        {
            string num = number.ToString();
            // Zero and negative numbers get no suffix.
            if (number < 1)
            {
                return num;
            }

            // Only the last two digits decide. 11 to 13 take "th", so 112 becomes "112th" but 122
            // becomes "122nd".
            number %= 100;
            if ((number >= 11) && (number <= 13))
                return num + "th";

            switch (number % 10)
            {
                case 1: return num + "st";
                case 2: return num + "nd";
                case 3: return num + "rd";
                default: return num + "th";
            }
        }
    }
}
