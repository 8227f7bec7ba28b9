/*
 * Converts angular speed values between seven units by routing each conversion through radians per
 * second. Each constant is the amount of its unit in one rad/s, so a value is divided by its input
 * unit's constant and then multiplied by the output unit's constant. ConversionFactor returns only
 * that multiplier, while Convert applies it to a value. Both return early when the units match,
 * and both throw on an enum value their switches do not list.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class AngularSpeedConverter
	{
		/// <summary>
		/// 1 rad/s is 60 / 2π ≈ 9.549 rev/min, 1 / 2π ≈ 0.159 rev/s and 180 / π ≈ 57.296 deg/s.
		/// ArcMinuteSpeed and DegPerMin share one factor, so converting between those two units
		/// returns the input unchanged.
		/// </summary>
		public const double radpsToRpm = 9.549296585513721;
		public const double radpsToRps = 0.15915494309189535;
		public const double radpsToradpm = 60.0;
		public const double radpsToArcminutespeed = 3437.7467707849396;
		public const double radpsToDps = 57.29577951308232;
		public const double radpsToDpm = 3437.7467707849396;
		
		/// <summary>
		/// Unpacks the quantity's value and units and passes them to the three-argument overload.
		/// </summary>
		public static double Convert(AngularSpeed len, AngularSpeedUnitType outputUnits)
		{
			return (Convert(len.Value, len.Units, outputUnits));
		}
		public static double ConversionFactor(AngularSpeedUnitType inputUnits, AngularSpeedUnitType outputUnits)
		{
			// Matching units skip both switches, so they give 1.0 even for an enum value the
			// switches would reject.
			if (inputUnits == outputUnits) { return 1.0; };
			double inputMultiplier = 1.0;
			// The first step turns one input unit into rad/s; for RevolutionsPerMin that is 1 /
			// 9.5493 ≈ 0.10472.
			switch (inputUnits)
			{

				case AngularSpeedUnitType.RadPerSec:
					inputMultiplier /= 1.0;
					break;
				case AngularSpeedUnitType.RevolutionsPerMin:
					inputMultiplier /= radpsToRpm;
					break;
				case AngularSpeedUnitType.RevolutionsPerSec:
					inputMultiplier /= radpsToRps;
					break;
				case AngularSpeedUnitType.RadPerMin:
					inputMultiplier /= radpsToradpm;
					break;
				case AngularSpeedUnitType.ArcMinuteSpeed:
					inputMultiplier /= radpsToArcminutespeed;
					break;
				case AngularSpeedUnitType.DegPerSec:
					inputMultiplier /= radpsToDps;
					break;
				case AngularSpeedUnitType.DegPerMin:
					inputMultiplier /= radpsToDpm;
					break;
				default: throw new Exception("Unrecognized AngularSpeedUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// The second step scales rad/s into the output unit; for DegPerSec the example gives
			// 0.10472 × 57.2958 ≈ 6.0, since 1 rev/min is 6 deg/s.
			switch (outputUnits)
			{
				case AngularSpeedUnitType.DegPerMin:
					inputMultiplier *= radpsToDpm;
					break;
				case AngularSpeedUnitType.DegPerSec:
					inputMultiplier *= radpsToDps;
					break;
				case AngularSpeedUnitType.ArcMinuteSpeed:
					inputMultiplier *= radpsToArcminutespeed;
					break;
				case AngularSpeedUnitType.RadPerMin:
					inputMultiplier *= radpsToradpm;
					break;
				case AngularSpeedUnitType.RevolutionsPerSec:
					inputMultiplier *= radpsToRps;
					break;
				case AngularSpeedUnitType.RevolutionsPerMin:
					inputMultiplier *= radpsToRpm;
					break;
				case AngularSpeedUnitType.RadPerSec:
					inputMultiplier *= 1.0;
					break;
				default: throw new Exception("Unrecognized AngularSpeedUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return inputMultiplier;
		}
		public static double Convert(double AngularSpeedValue, AngularSpeedUnitType inputUnits, AngularSpeedUnitType outputUnits)
		{
			// Equal units return the value as given, avoiding the round trip through rad/s and its
			// rounding.
			if (inputUnits == outputUnits) { return AngularSpeedValue; };
			double radPerSec = 0.0;
			// Normalizes to rad/s; for example, 60 rev/min / 9.5493 ≈ 6.2832 rad/s.
			switch (inputUnits)
			{
				
				case AngularSpeedUnitType.RadPerSec:
					radPerSec = AngularSpeedValue;
					break;
				case AngularSpeedUnitType.RevolutionsPerMin:
					radPerSec = AngularSpeedValue / radpsToRpm;
					break;
				case AngularSpeedUnitType.RevolutionsPerSec:
					radPerSec = AngularSpeedValue / radpsToRps;
					break;
				case AngularSpeedUnitType.RadPerMin:
					radPerSec = AngularSpeedValue / radpsToradpm;
					break;
				case AngularSpeedUnitType.ArcMinuteSpeed:
					radPerSec = AngularSpeedValue / radpsToArcminutespeed;
					break;
				case AngularSpeedUnitType.DegPerSec:
					radPerSec = AngularSpeedValue / radpsToDps;
					break;
				case AngularSpeedUnitType.DegPerMin:
					radPerSec = AngularSpeedValue / radpsToDpm;
					break;
				default: throw new Exception("Unrecognized AngularSpeedUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			double output = 0.0;
			// Scales rad/s into the requested unit, so 6.2832 rad/s × 57.2958 ≈ 360 deg/s.
			switch (outputUnits)
			{
				case AngularSpeedUnitType.DegPerMin:
					output = radPerSec * radpsToDpm;
					break;
				case AngularSpeedUnitType.DegPerSec:
					output = radPerSec * radpsToDps;
					break;
				case AngularSpeedUnitType.ArcMinuteSpeed:
					output = radPerSec * radpsToArcminutespeed;
					break;
				case AngularSpeedUnitType.RadPerMin:
					output = radPerSec * radpsToradpm;
					break;
				case AngularSpeedUnitType.RevolutionsPerSec:
					output = radPerSec * radpsToRps;
					break;
				case AngularSpeedUnitType.RevolutionsPerMin:
					output = radPerSec * radpsToRpm;
					break;
				case AngularSpeedUnitType.RadPerSec:
					output = radPerSec;
					break;
				default: throw new Exception("Unrecognized AngularSpeedUnitType: " + SharedResources.GetEnumString(outputUnits));
			}
			return output;
		}
	}
}
