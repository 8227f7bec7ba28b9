/*
 * Converts acceleration values between the unit types by going through FeetPerMinSq as a common
 * base. ConversionFactor first turns the input unit into FeetPerMinSq and then scales to the
 * output unit. Both Convert overloads multiply a value by that factor, and the overload that takes
 * an Acceleration reads that object's Value and Units.
 */
using System;

namespace Midelor.Shared.Units
{
	public static class AccelerationConverter
	{
		/// <summary>
		/// These constants are the factors from FeetPerMinSq to each output unit. The literals in
		/// the first switch below are close to their reciprocals, so converting a value out and
		/// back returns nearly the starting value.
		/// </summary>
		public const double fpmSqToFpsSq = 0.000277777778;
		public const double fpmSqToMpsSq = 8.466666667e-05;
		public const double fpmSqToMmpsSq = 0.0846666667;
		public const double fpmSqToMpminSq = 0.3048;
		public const double fpmSqToGravity = 8.63359727e-06;
		public const double fpmSqToInpsSq = 0.00333333333;

		public static double Convert(Acceleration accel, AccelerationUnitType outputUnits)
		{
			return Convert(accel.Value, accel.Units, outputUnits);
		}

		public static double ConversionFactor(AccelerationUnitType inputUnits, AccelerationUnitType outputUnits)
		{
			double ret = 1;
			// Equal units return 1 before either switch runs, so an unrecognized unit paired with
			// itself does not throw.
			if (inputUnits == outputUnits)
			{
				return ret;
			}
			// The first stage sets ret to the factor that takes one input unit to FeetPerMinSq.
			switch (inputUnits)
			{
				case AccelerationUnitType.FeetPerMinSq:
					ret = 1;
					break;
				case AccelerationUnitType.FeetPerSecSq:
					ret = 3599.9999971200004;
					break;
				case AccelerationUnitType.MetersPerSecSq:
					ret = 11811.023621582242;
					break;
				case AccelerationUnitType.MMPerSecSq:
					ret = 11.811023617397234;
					break;
				case AccelerationUnitType.MetersPerMinSq:
					ret = 3.280839895013123;
					break;
				case AccelerationUnitType.Gravity:
					ret = 115826.57480153692;
					break;
				case AccelerationUnitType.InPerSecSq:
					ret = 300.0000003;
					break;
				default:
					throw new Exception("Unrecognized AccelerationUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// The second stage scales from FeetPerMinSq to the output unit. For example,
			// FeetPerSecSq to InPerSecSq gives 3599.99999712 × 0.00333333333 ≈ 12.
			switch (outputUnits)
			{
				case AccelerationUnitType.InPerSecSq:
					ret *= fpmSqToInpsSq;
					break;
				case AccelerationUnitType.Gravity:
					ret *= fpmSqToGravity;
					break;
				case AccelerationUnitType.MetersPerMinSq:
					ret *= fpmSqToMpminSq;
					break;
				case AccelerationUnitType.MMPerSecSq:
					ret *= fpmSqToMmpsSq;
					break;
				case AccelerationUnitType.MetersPerSecSq:
					ret *= fpmSqToMpsSq;
					break;
				case AccelerationUnitType.FeetPerSecSq:
					ret *= fpmSqToFpsSq;
					break;
				case AccelerationUnitType.FeetPerMinSq:
					ret *= 1;
					break;
				default:
					throw new Exception("Unrecognized AccelerationUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return ret;
		}

		public static double Convert(double accelValue, AccelerationUnitType inputUnits, AccelerationUnitType outputUnits)
		{
			// The conversion is a single multiplication, so zero stays zero and the sign of the
			// value is kept.
			return accelValue * ConversionFactor(inputUnits, outputUnits);
		}
	}
}
