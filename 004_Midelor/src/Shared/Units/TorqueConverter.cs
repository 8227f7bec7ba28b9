using System;
using System.Linq;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Provides static conversion functions between Torque units.
    /// </summary>
	public static class TorqueConverter
	{
		#region Conversion Factors

		/// <summary>From NewtonMeters to LbFt</summary>
		public const double NmToLbFt = 0.7375621;
		/// <summary>From NewtonMeters to LbIn</summary>
		public const double NmToLbIn = 8.8507;
		/// <summary>From LbFt to LbIn</summary>
		public const double LbFtToLbIn = 12.0;
        /// <summary>Converts from lb-in to kg-m</summary>
        public const double LbInToKgM = 0.0115212;

		#endregion

		#region Conversion functions

		/// <summary>
		/// Convert a Torque (torque) object to specified units.
		/// </summary>
		/// <param name="t">The input torque</param>
		/// <param name="outputUnits">Output units</param>
		/// <returns>Resulting converted value</returns>
		public static double Convert(Torque t, TorqueUnitType outputUnits)
		{
			return Convert(t.Value, t.Units, outputUnits);
		}

		/// <summary>
		/// Determines a linear conversion factor between the input and output units.
		/// </summary>
		/// <param name="inputUnits">input units type</param>
		/// <param name="outputUnits">units to convert to</param>
		/// <returns></returns>
		public static double ConversionFactor(TorqueUnitType inputUnits, TorqueUnitType outputUnits)
		{
			//shortcut: units are the same
			if (inputUnits == outputUnits)
				return 1.0;

			//first, convert input units to Newton Meters (SI based units)
			double valueInNM = 1.0;
			// Every unit passes through Nm; a factor from LbFt to LbIn is 1 / 0.7375621 * 8.8507,
			// about 12.0, matching LbFtToLbIn.
			switch (inputUnits)
			{
				case TorqueUnitType.Nm:
					valueInNM = 1.0;
					break;
				case TorqueUnitType.LbFt:
					valueInNM /= NmToLbFt;
					break;
				case TorqueUnitType.LbIn:
					valueInNM /= NmToLbIn;
					break;
				case TorqueUnitType.KgM:
					// KgM is reached via lb-in: 1 Nm = 8.8507 lb-in = 8.8507 * 0.0115212, about
					// 0.10197 kg-m.
					valueInNM /= (LbInToKgM * NmToLbIn);
					break;
				default:
					// Any unit outside Nm, LbFt, LbIn and KgM throws.
					throw new Exception("Unrecognized TorqueUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// next, convert NM to output
			double result = valueInNM;
			switch (outputUnits)
			{
				case TorqueUnitType.Nm:
					result *= 1.0;
					break;
				case TorqueUnitType.LbFt:
					result *= NmToLbFt;
					break;
				case TorqueUnitType.LbIn:
					result *= NmToLbIn;
					break;
				case TorqueUnitType.KgM:
					result *= (LbInToKgM * NmToLbIn);
					break;
				default:
					throw new Exception("Unrecognized TorqueUnitType: " + SharedResources.GetEnumString(outputUnits));
			}

			return result;
		}

		/// <summary>
		/// Converts the specified torque from input units to output units.
		/// </summary>
		/// <param name="torqueValue">Input torque value</param>
		/// <param name="inputUnits">Input torque units</param>
		/// <param name="outputUnits">Output torque units</param>
		/// <returns>Converted torque</returns>
		public static double Convert(double torqueValue, TorqueUnitType inputUnits, TorqueUnitType outputUnits)
		{
			//shortcut: units are the same
			if (inputUnits == outputUnits)
				return torqueValue;

			//first, convert input units to Newton Meters (SI based units)
			double valueInNM = 0.0;
			switch (inputUnits)
			{
				case TorqueUnitType.Nm:
					valueInNM = torqueValue;
					break;
				case TorqueUnitType.LbFt:
					valueInNM = torqueValue / NmToLbFt;
					break;
				case TorqueUnitType.LbIn:
					valueInNM = torqueValue / NmToLbIn;
					break;
				case TorqueUnitType.KgM:
					// Dividing by both factors reverses the lb-in chain used for KgM output, so
					// the two directions round-trip.
					valueInNM = (((torqueValue / LbInToKgM) / (NmToLbIn)));
					break;
				default:
					throw new Exception("Unrecognized TorqueUnitType: " + SharedResources.GetEnumString(inputUnits));
			}
			// next, convert NM to output
			double result = 0;
			switch (outputUnits)
			{
				case TorqueUnitType.Nm:
					result = valueInNM;
					break;
				case TorqueUnitType.LbFt:
					result = valueInNM * NmToLbFt;
					break;
				case TorqueUnitType.LbIn:
					result = valueInNM * NmToLbIn;
					break;
				case TorqueUnitType.KgM:
					// For example 10 Nm gives 10 * 8.8507 * 0.0115212, about 1.0197 kg-m.
					result = valueInNM * NmToLbIn * LbInToKgM;
					break;
				default:
					throw new Exception("Unrecognized TorqueUnitType: " + SharedResources.GetEnumString(outputUnits));
			}
			return result;
		}
		#endregion
	}
}
