using System;
using System.Linq;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Provides static conversion functions between Time units.
    /// </summary>
	public static class TimeConverter
	{
		#region Conversion Factors

        /// <summary>Converts seconds to minutes.</summary>
        public const double sToMin = 1.0/60.0;
        /// <summary>Converts seconds to hours.</summary>
        public const double sToH = 1.0/3600.0;
		/// <summary>Converts seconds to days.</summary>
        public const double sToDay = 1.0/86400.0;
		#endregion

		#region Conversion functions

		/// <summary>
		/// Convert a Time object to specified units.
		/// </summary>
		/// <param name="len">The input time</param>
		/// <param name="outputUnits">Output units</param>
		/// <returns>Resulting converted value</returns>
		public static double Convert(Time len, TimeUnitType outputUnits)
		{
			return Convert(len.Value, len.Units, outputUnits);
		}

		/// <summary>
		/// Determines a linear conversion factor between the input and output units.
		/// </summary>
		/// <param name="inputUnits">input units type</param>
		/// <param name="outputUnits">units to convert to</param>
		/// <returns></returns>
		public static double ConversionFactor(TimeUnitType inputUnits, TimeUnitType outputUnits)
		{
			//shortcut: units are the same
			if (inputUnits == outputUnits)
				return 1.0;

			//first, convert input units to seconds
			double valueInSeconds = 1.0;
			// Each unit is first taken to seconds by dividing by its seconds-to-unit factor, so
			// one hour becomes 1 / (1/3600) = 3600 seconds.
			switch (inputUnits)
			{
				case TimeUnitType.sec:
					valueInSeconds /= 1.0;
					break;
				case TimeUnitType.min:
					valueInSeconds /= sToMin;
					break;
				case TimeUnitType.hr:
					valueInSeconds /= sToH;
					break;
				case TimeUnitType.day:
					valueInSeconds /= sToDay;
					break;
				default:
					// Only sec, min, hr and day are handled; any other enum value throws instead
					// of converting.
					throw new Exception("Unrecognized TimeUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// next, convert seconds to output
			double result = valueInSeconds;
			// The seconds figure is then multiplied by the target factor; hours to minutes gives
			// 3600 * (1/60) = 60.
			switch (outputUnits)
			{
				case TimeUnitType.sec:
					result *= 1.0;
					break;
				case TimeUnitType.min:
					result *= sToMin;
					break;
				case TimeUnitType.hr:
					result *= sToH;
					break;
				case TimeUnitType.day:
					result *= sToDay;
					break;
				default:
					// The message names the length unit type even though this is a time
					// conversion.
					throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return result;
		}

		/// <summary>
		/// Converts the specified time from input units to output units.
		/// </summary>
		/// <param name="timeValue">Input time value</param>
		/// <param name="inputUnits">Input time units</param>
		/// <param name="outputUnits">Output time units</param>
		/// <returns>Converted time</returns>
		public static double Convert(double timeValue, TimeUnitType inputUnits, TimeUnitType outputUnits)
		{
			//shortcut: units are the same
			if (inputUnits == outputUnits)
				return timeValue;

			//first, convert input units to seconds
			double valueInSeconds = 0.0;
			switch (inputUnits)
			{
				case TimeUnitType.sec:
					valueInSeconds = timeValue;
					break;
				case TimeUnitType.min:
					valueInSeconds = timeValue / sToMin;
					break;
				case TimeUnitType.hr:
					valueInSeconds = timeValue / sToH;
					break;
				case TimeUnitType.day:
					valueInSeconds = timeValue / sToDay;
					break;
				default:
					throw new Exception("Unrecognized TimeUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// next, convert seconds to output
			double result = 0;
			// For example 90 min becomes 90 / (1/60) = 5400 sec, then 5400 * (1/3600) = 1.5 hr.
			switch (outputUnits)
			{
				case TimeUnitType.sec:
					result = valueInSeconds;
					break;
				case TimeUnitType.min:
					result = valueInSeconds * sToMin;
					break;
				case TimeUnitType.hr:
					result = valueInSeconds * sToH;
					break;
				case TimeUnitType.day:
					result = valueInSeconds * sToDay;
					break;
				default:
					throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(outputUnits));
			}
			return result;
		}
		#endregion
	}
}
