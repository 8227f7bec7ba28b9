/*
 * Converts angular acceleration values between six units by passing each value through
 * RadPerSecSq. The five constants each turn one RadPerSecSq into one other unit. Convert returns
 * the converted value, and ConversionFactor returns the multiplier that performs the same
 * conversion. The AngularAcceleration overload reads the object's Value and Units and hands them
 * to the value-based Convert.
 */
using System;

namespace Midelor.Shared.Units
{
	/// <summary>
	/// The constants convert out of RadPerSecSq, so inputs are divided by them and outputs
	/// multiplied. For example, 60 DegPerMinSq ÷ 206264.8 × 572.96 ≈ 0.1667 RevPerMinSq.
	/// </summary>
	public static class AngularAccelerationConverter
	{
		public const double radpsSqToDpsSq = 180 / Math.PI;
		public const double radpsSqToRevpsSq = 1.0 / (2 * Math.PI);
		public const double radpsSqToRadpmSq = 3600;
		public const double radpsSqToDpmSq = 3600 * 180 / Math.PI;
		public const double radpsSqToRevpmSq = 3600 / (2 * Math.PI);

		public static double Convert(AngularAcceleration accel, AngularAccelerationUnitType outputUnits)
		{
			return Convert(accel.Value, accel.Units, outputUnits);
		}

		/// <summary>
		/// Builds the multiplier in two steps, starting from 1: divide by the input unit's
		/// constant, then multiply by the output unit's constant. For example, RadPerSecSq to
		/// RadPerMinSq gives 1 ÷ 1 × 3600 = 3600.
		/// </summary>
		public static double ConversionFactor(AngularAccelerationUnitType inputUnits, AngularAccelerationUnitType outputUnits)
		{
			// Returning early means matching units give 1 even for an enum value that neither
			// switch recognises.
			if (inputUnits == outputUnits)
			{
				return 1;
			}

			double ret = 1;

			// Any unit not listed here throws, using the unit's resource string in the message,
			// before the output switch runs.
			switch (inputUnits)
			{
				case AngularAccelerationUnitType.RadPerSecSq:
					ret /= 1;
					break;
				case AngularAccelerationUnitType.DegPerSecSq:
					ret /= radpsSqToDpsSq;
					break;
				case AngularAccelerationUnitType.RevPerSecSq:
					ret /= radpsSqToRevpsSq;
					break;
				case AngularAccelerationUnitType.RadPerMinSq:
					ret /= radpsSqToRadpmSq;
					break;
				case AngularAccelerationUnitType.DegPerMinSq:
					ret /= radpsSqToDpmSq;
					break;
				case AngularAccelerationUnitType.RevPerMinSq:
					ret /= radpsSqToRevpmSq;
					break;
				default:
					throw new Exception("Unrecognized AngularAccelerationUnitType: " + SharedResources.GetEnumString(inputUnits));
			}

			switch (outputUnits)
			{
				case AngularAccelerationUnitType.RevPerMinSq:
					ret *= radpsSqToRevpmSq;
					break;
				case AngularAccelerationUnitType.DegPerMinSq:
					ret *= radpsSqToDpmSq;
					break;
				case AngularAccelerationUnitType.RadPerMinSq:
					ret *= radpsSqToRadpmSq;
					break;
				case AngularAccelerationUnitType.RevPerSecSq:
					ret *= radpsSqToRevpsSq;
					break;
				case AngularAccelerationUnitType.DegPerSecSq:
					ret *= radpsSqToDpsSq;
					break;
				case AngularAccelerationUnitType.RadPerSecSq:
					ret *= 1;
					break;
				default:
					throw new Exception("Unrecognized AngularAccelerationUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return ret;
		}

		/// <summary>
		/// Follows the same two-step path as ConversionFactor but applies it to the value. For
		/// example, 1 RevPerSecSq ÷ (1/(2π)) ≈ 6.2832 RadPerSecSq, and × 180/π gives 360
		/// DegPerSecSq.
		/// </summary>
		public static double Convert(double accelValue, AngularAccelerationUnitType inputUnits, AngularAccelerationUnitType outputUnits)
		{
			// Matching units return the input unchanged, with no rounding from dividing and then
			// multiplying.
			if (inputUnits == outputUnits)
			{
				return accelValue;
			}

			// Despite its name, this holds the value in RadPerSecSq, which is why the RadPerSecSq
			// case below assigns it directly.
			double radPerMinSq = 0;
			switch (inputUnits)
			{
				case AngularAccelerationUnitType.RadPerSecSq:
					radPerMinSq = accelValue;
					break;
				case AngularAccelerationUnitType.DegPerSecSq:
					radPerMinSq = accelValue / radpsSqToDpsSq;
					break;
				case AngularAccelerationUnitType.RevPerSecSq:
					radPerMinSq = accelValue / radpsSqToRevpsSq;
					break;
				case AngularAccelerationUnitType.RadPerMinSq:
					radPerMinSq = accelValue / radpsSqToRadpmSq;
					break;
				case AngularAccelerationUnitType.DegPerMinSq:
					radPerMinSq = accelValue / radpsSqToDpmSq;
					break;
				case AngularAccelerationUnitType.RevPerMinSq:
					radPerMinSq = accelValue / radpsSqToRevpmSq;
					break;
				default:
					throw new Exception("Unrecognized AngularAccelerationUnitType: " + SharedResources.GetEnumString(inputUnits));
			}

			double ret = 0;
			// An unrecognised output unit throws, even after the input was converted.
			switch (outputUnits)
			{
				case AngularAccelerationUnitType.RevPerMinSq:
					ret = radPerMinSq * radpsSqToRevpmSq;
					break;
				case AngularAccelerationUnitType.DegPerMinSq:
					ret = radPerMinSq * radpsSqToDpmSq;
					break;
				case AngularAccelerationUnitType.RadPerMinSq:
					ret = radPerMinSq * radpsSqToRadpmSq;
					break;
				case AngularAccelerationUnitType.RevPerSecSq:
					ret = radPerMinSq * radpsSqToRevpsSq;
					break;
				case AngularAccelerationUnitType.DegPerSecSq:
					ret = radPerMinSq * radpsSqToDpsSq;
					break;
				case AngularAccelerationUnitType.RadPerSecSq:
					ret = radPerMinSq;
					break;
				default:
					throw new Exception("Unrecognized AngularAccelerationUnitType: " + SharedResources.GetEnumString(outputUnits));
			}
			return ret;
		}

	}
}
