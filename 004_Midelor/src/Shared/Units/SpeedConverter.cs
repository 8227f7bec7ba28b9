/*
 * Converts speeds among the eight units handled below by routing each through feet per minute: the
 * input is divided by its fpm factor, then multiplied by the target unit's factor. Convert applies
 * this to a plain number or to a Speed, while ConversionFactor returns only the multiplier.
 * Matching units return early, and any unit outside the eight cases throws.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class SpeedConverter
    {
        /// <summary>
        /// Each constant is what one foot per minute equals in the named unit, derived from 1 ft =
        /// 0.3048 m: 0.3048 / 60 = 0.00508 m/s, × 1000 = 5.08 mm/s, 0.3048 × 60 / 1000 = 0.018288
        /// km/h, 12 in / 60 = 0.2 in/s, and 60 / 5280 = 1/88 mph.
        /// </summary>
        public const double fpmToFps = 1.0 / 60.0;
        public const double fpmToMps = 0.00508;
        public const double fpmToMmps = 5.08;
        public const double fpmToMpmin = 0.3048;
        public const double fpmToKmphr = 0.018288;
        public const double fpmToInps = 0.2;
        public const double fpmToMph = 1.0 / 88.0;

        /// <summary>
        /// Uses the Speed's own value and units and leaves the object unchanged.
        /// </summary>
        public static double Convert(Speed len, SpeedUnitType outputUnits)
        {
            return Convert(len.Value, len.Units, outputUnits);
        }

        /// <summary>
        /// Example: MilesPerHour to FeetPerMin gives 1 / (1/88) = 88, and MetersPerSec to KmPerHour
        /// gives 0.018288 / 0.00508 = 3.6.
        /// </summary>
        public static double ConversionFactor(SpeedUnitType inputUnits, SpeedUnitType outputUnits)
        {
            // This early return skips both switches, so identical units give 1.0 even when neither
            // switch knows the unit.
            if (inputUnits == outputUnits) return 1.0;
            double factor = 1.0;
            switch (inputUnits)
            {
                case SpeedUnitType.FeetPerMin:
                    factor = 1.0;
                    break;
                case SpeedUnitType.FeetPerSec:
                    factor /= fpmToFps;
                    break;
                case SpeedUnitType.MetersPerSec:
                    factor /= fpmToMps;
                    break;
                case SpeedUnitType.MMPerSec:
                    factor /= fpmToMmps;
                    break;
                case SpeedUnitType.MetersPerMin:
                    factor /= fpmToMpmin;
                    break;
                case SpeedUnitType.KmPerHour:
                    factor /= fpmToKmphr;
                    break;
                case SpeedUnitType.InPerSec:
                    factor /= fpmToInps;
                    break;
                case SpeedUnitType.MilesPerHour:
                    factor /= fpmToMph;
                    break;

                default:
                    // A plain Exception is thrown, carrying the unit's text from
                    // SharedResources.GetEnumString, so only a general catch handles it.
                    throw (new Exception("Unrecognized SpeedUnitType: " + SharedResources.GetEnumString(inputUnits)));
            }

            switch (outputUnits)
            {
                case SpeedUnitType.MilesPerHour:
                    factor *= fpmToMph;
                    break;
                case SpeedUnitType.InPerSec:
                    factor *= fpmToInps;
                    break;
                case SpeedUnitType.KmPerHour:
                    factor *= fpmToKmphr;
                    break;
                case SpeedUnitType.MetersPerMin:
                    factor *= fpmToMpmin;
                    break;
                case SpeedUnitType.MMPerSec:
                    factor *= fpmToMmps;
                    break;
                case SpeedUnitType.MetersPerSec:
                    factor *= fpmToMps;
                    break;
                case SpeedUnitType.FeetPerSec:
                    factor *= fpmToFps;
                    break;
                case SpeedUnitType.FeetPerMin:
                    factor *= 1.0;
                    break;

                default:
                    throw (new Exception("Unrecognized SpeedUnitType: " + SharedResources.GetEnumString(outputUnits)));
            }

            return factor;
        }

        /// <summary>
        /// Example: 10 MetersPerSec to KmPerHour is 10 / 0.00508 ≈ 1968.5 ft/min, then × 0.018288 ≈
        /// 36.0 km/h.
        /// </summary>
        public static double Convert(double speedValue, SpeedUnitType inputUnits, SpeedUnitType outputUnits)
        {
            if (inputUnits == outputUnits) return speedValue;
            // After this switch, firstStep always holds feet per minute, and it is the only value
            // the output switch reads.
            double firstStep = 0.0;
            switch (inputUnits)
            {
                case SpeedUnitType.FeetPerMin:
                    firstStep = speedValue;
                    break;
                case SpeedUnitType.FeetPerSec:
                    firstStep = speedValue / fpmToFps;
                    break;
                case SpeedUnitType.MetersPerSec:
                    firstStep = speedValue / fpmToMps;
                    break;
                case SpeedUnitType.MMPerSec:
                    firstStep = speedValue / fpmToMmps;
                    break;
                case SpeedUnitType.MetersPerMin:
                    firstStep = speedValue / fpmToMpmin;
                    break;
                case SpeedUnitType.KmPerHour:
                    firstStep = speedValue / fpmToKmphr;
                    break;
                case SpeedUnitType.InPerSec:
                    firstStep = speedValue / fpmToInps;
                    break;
                case SpeedUnitType.MilesPerHour:
                    firstStep = speedValue / fpmToMph;
                    break;

                default:
                    throw (new Exception("Unrecognized SpeedUnitType: " + SharedResources.GetEnumString(inputUnits)));
            }

            // Each output case multiplies by the same constant its input case divided by, so
            // converting there and back returns the starting value up to floating-point rounding.
            double secondStep = 0.0;
            switch (outputUnits)
            {
                case SpeedUnitType.MilesPerHour:
                    secondStep = firstStep * fpmToMph;
                    break;
                case SpeedUnitType.InPerSec:
                    secondStep = firstStep * fpmToInps;
                    break;
                case SpeedUnitType.KmPerHour:
                    secondStep = firstStep * fpmToKmphr;
                    break;
                case SpeedUnitType.MetersPerMin:
                    secondStep = firstStep * fpmToMpmin;
                    break;
                case SpeedUnitType.MMPerSec:
                    secondStep = firstStep * fpmToMmps;
                    break;
                case SpeedUnitType.MetersPerSec:
                    secondStep = firstStep * fpmToMps;
                    break;
                case SpeedUnitType.FeetPerSec:
                    secondStep = firstStep * fpmToFps;
                    break;
                case SpeedUnitType.FeetPerMin:
                    secondStep = firstStep;
                    break;

                default:
                    throw (new Exception("Unrecognized SpeedUnitType: " + SharedResources.GetEnumString(outputUnits)));
            }

            return secondStep;
        }

    }
}
