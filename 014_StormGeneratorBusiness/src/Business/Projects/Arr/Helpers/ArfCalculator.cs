/*
 * Computes an areal factor from a catchment area in km², a duration in minutes and an AEP given as
 * a fraction, with the result capped at 1. Calculate picks a branch by duration. Up to 720 minutes
 * it uses the fixed short formula. From 720 to 1440 it interpolates linearly between the short
 * value at 720 and the long value at 1440. From 1440 to 10080 it uses the long formula with
 * caller-supplied coefficients. Areas of 10 km² or less are computed at 10 km² and then scaled
 * toward 1, and areas outside (1, 30000] or durations over 10080 return 1.
 */
using System;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Helpers
{
    public static class ArfCalculator
    {
        public static double Calculate(ArfCoefficients arfCoeffients, double totalCatchmentArea, double duration, double aep)
        {
            // An area of 1 km² or less, or over 30000 km², gives no reduction.
            if (totalCatchmentArea <= 1.0 || totalCatchmentArea > 30000.0) {
                return 1.0;
            }

            // For 12hrs or less use the short duration ARF, otherwise fall through to long arf calcs
            if (DurationIsLessThanOrEqualTo12Hrs(duration)) {
                return GetArfLessThan12Hrs(totalCatchmentArea, duration, aep);
            }

            // For duration between 12-24hrs
            if (DurationIsBetween12and24Hrs(duration))
            {
                // Area less than or equal to 10 km² use 10 km² value. Otherwise interpolate with Short and Long Arf values
                if (totalCatchmentArea <= 10.0)
                {
                    // Both ends are computed at 10 km², interpolated for the duration, then scaled
                    // to the real area.
                    var long12hrs = LongArf(arfCoeffients, 10.0, 1440, aep);
                    var short12hrs = GetShortARF(10.0, 720, aep);

                    var interpolationValue = InterpolateForDuration12to24(duration, short12hrs, long12hrs);
                    return InterpolateForAreaBiggerThan10km(totalCatchmentArea, interpolationValue);
                }

                var long24hrs = LongArf(arfCoeffients, totalCatchmentArea, 1440, aep);
                var short24hrs = GetShortARF(totalCatchmentArea, 720, aep);

                return InterpolateForDuration12to24(duration, short24hrs, long24hrs);
            }

            if (DurationIsBetween24HrsAnd7Days(duration))
            {
                // For durations greater than 24 hr
                if (totalCatchmentArea <= 10.0)
                {
                    var long24hrsFor10km = LongArf(arfCoeffients, 10.0, duration, aep);
                    return InterpolateForAreaBiggerThan10km(totalCatchmentArea, long24hrsFor10km);
                }

                // Above 10 km² the long formula is applied directly at the real duration; the
                // short formula plays no part in this range.
                return LongArf(arfCoeffients, totalCatchmentArea, duration, aep);
            }

            // Durations over 10080 minutes (7 days) fall through to here.
            return 1.0;
        }

        public static bool DurationIsLessThanOrEqualTo12Hrs(double durationInMins)
        { 
            return durationInMins <= 720.0;
        }

        public static bool DurationIsBetween12and24Hrs(double durationInMins)
        {
            return durationInMins > 720.0 && durationInMins <= 1440.0;
        }

        public static bool DurationIsBetween24HrsAnd7Days(double durationInMins)
        {
            return durationInMins > 1440.0 && durationInMins <= 10080.0;
        }

        public static bool TotalCatchmentAreaBetween10and1000(double totalCatchmentArea)
        {
            return totalCatchmentArea > 10.0 && totalCatchmentArea <= 1000.0;
        }

        public static double AnswerCeilingOf1(double answer)
        {
            // Caps the result at 1. Values below 1 pass through, and NaN also passes because the
            // comparison is false.
            return !(answer >= 1.0) ? answer : 1.0;
        }

        private static double GetArfLessThan12Hrs(double totalCatchmentArea, double duration, double aep)
        {
            // For areas less than or equal to 10 km², we use the 10 km² value and get the short arf with duration in mins
            if (totalCatchmentArea <= 10.0)
            {
                // Get Short ARF of duration and 10 
                var shortARF = GetShortARF(10.0, duration, aep);
                return InterpolateForAreaBiggerThan10km(totalCatchmentArea, shortARF);
            }
            else if (TotalCatchmentAreaBetween10and1000(totalCatchmentArea))
            {
                return GetShortARF(totalCatchmentArea, duration, aep);
            }

            // For durations up to 720 minutes, areas above 1000 km² give 1.
            return 1.0;
        }

        // Short duration ARF formula
        private static double GetShortARF(double totalCatchmentArea, double duration, double aep)
        {
            // Log10(aep) is negative for AEPs below 1, e.g. 0.01 gives 0.3 − 2 = −1.7 in the AEP
            // terms. The last term peaks at duration 180, where the power of ten equals 1.
            return AnswerCeilingOf1(
                1
                    - 0.287
                    * (Math.Pow(totalCatchmentArea, 0.265) - 0.439 * Math.Log10(duration))
                    * Math.Pow(duration, -0.36)
                    + 0.00226
                    * Math.Pow(totalCatchmentArea, 0.226)
                    * Math.Pow(duration, 0.125)
                    * (0.3 + Math.Log10(aep))
                    + 0.0141
                    * Math.Pow(totalCatchmentArea, 0.213)
                    * Math.Pow(10, (-0.021 * Math.Pow(duration - 180, 2.0) / 1440))
                    * (0.3 + Math.Log10(aep)));
        }

        // For durations between 12 and 24 hrs
        private static double InterpolateForDuration12to24(double duration, double arf12, double arf24)
        {
            var durationToUse = duration - 720;

            // The result is linear in duration: 1080 minutes gives durationToUse 360, which is
            // halfway, so the result is the mean of arf12 and arf24.
            return arf12 + (arf24 - arf12) * durationToUse / (1440 - 720);
        }

        // Scales the 10 km² value for areas of 10 km² or less
        private static double InterpolateForAreaBiggerThan10km(double area, double arf10km)
        {
            // At area 1 the result is 1, and at area 10 it is about arf10km, since 0.6614 ×
            // (10^0.4 − 1) ≈ 0.6614 × 1.512 ≈ 1.0. Areas in between move smoothly from 1 toward
            // the 10 km² value.
            return 1 - 0.6614 * (1 - arf10km) * (Math.Pow(area, 0.4) - 1);
        }

        private static double LongArf(ArfCoefficients arfCoeffients, double area, double duration, double aep)
        {
            return AnswerCeilingOf1(
                1 - arfCoeffients.A 
                    * (Math.Pow(area, arfCoeffients.B) - arfCoeffients.C * Math.Log10(duration)) 
                    * Math.Pow(duration, -arfCoeffients.D)
                    + arfCoeffients.E 
                    * Math.Pow(area, arfCoeffients.F) 
                    * Math.Pow(duration, arfCoeffients.G) 
                    * (0.3 + Math.Log10(aep))
                    + arfCoeffients.H 
                    * Math.Pow(10, ((arfCoeffients.I * area * duration) / 1440)) 
                    * (0.3 + Math.Log10(aep)));
        }
    }
}
