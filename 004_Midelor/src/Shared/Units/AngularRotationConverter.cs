/*
 * Converts angle values between deg, rad and pi by passing through degrees. Convert and
 * ConversionFactor both return early for equal units. Otherwise they divide by the input unit's
 * per-degree constant and multiply by the output unit's constant, and an unlisted unit throws.
 */
using System;

namespace Midelor.Shared.Units
{
	public static class AngularRotationConverter
	{
		public const double degToRad = 0.017453292519943295;
		public const double degToPi = 0.005555555555555556;

		public static double Convert(AngularRotation len, AngularRotationUnitType outputUnits)
		{
			return Convert(len.Value, len.Units, outputUnits);
		}
		/// <summary>
		/// Returns a multiplier instead of a converted value. For example, rad to deg gives 1 /
		/// 0.0174533 = 57.2958, so multiplying a value by it matches Convert.
		/// </summary>
		public static double ConversionFactor(AngularRotationUnitType inputUnits, AngularRotationUnitType outputUnits)
		{
			if (inputUnits == outputUnits) { return 1.0; };
			double inputMultiplier = 1.0;
			switch (inputUnits)
			{

				case AngularRotationUnitType.deg:
					inputMultiplier /= 1.0;
					break;
				case AngularRotationUnitType.rad:
					inputMultiplier /= degToRad;
					break;
				case AngularRotationUnitType.pi:
					inputMultiplier /= degToPi;
					break;
				default: throw new Exception("Unrecognized AngularLengthUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			switch (outputUnits)
			{
				case AngularRotationUnitType.pi:
					inputMultiplier *= degToPi;
					break;
				case AngularRotationUnitType.rad:
					inputMultiplier *= degToRad;
					break;
				case AngularRotationUnitType.deg:
					inputMultiplier *= 1.0;
					break;
				default: throw new Exception("Unrecognized AngularLengthUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return inputMultiplier;
		}
		/// <summary>
		/// Example: 1 rad becomes 57.2958 deg, then 57.2958 × 0.0055556 = 0.31831 in pi units. The
		/// equal-units check runs before the switches, so matching units return the input even for
		/// an enum value the switches do not list.
		/// </summary>
		public static double Convert(double lengthValue, AngularRotationUnitType inputUnits, AngularRotationUnitType outputUnits)
		{
			if (inputUnits == outputUnits) { return lengthValue; };
			double deg = 0.0;
			switch (inputUnits)
			{

				case AngularRotationUnitType.deg:
					deg = lengthValue;
					break;
				case AngularRotationUnitType.rad:
					deg = lengthValue / degToRad;
					break;
				case AngularRotationUnitType.pi:
					deg = lengthValue / degToPi;
					break;
				default: throw new Exception("Unrecognized AngularLengthUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			double output = 0.0;
			switch (outputUnits)
			{
				case AngularRotationUnitType.pi:
					output = deg * degToPi;
					break;
				case AngularRotationUnitType.rad:
					output = deg * degToRad;
					break;
				case AngularRotationUnitType.deg:
					output = deg;
					break;
				default: throw new Exception("Unrecognized AngularLengthUnitType: " + SharedResources.GetEnumString(outputUnits));
			}
			return output;
		}
	}
}
