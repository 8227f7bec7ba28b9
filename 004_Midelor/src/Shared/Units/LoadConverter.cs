using System;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// LoadConverter is a set of static methods meant to simplify the conversion
    /// of Load values from one unit to another.
    /// </summary>
    public class LoadConverter
    {
        // Base conversion activity:
        // 1) Convert to hp.
        // 2) Convert hp to other unit.

        /// <summary>
        /// LoadConverter method Convert converts the passed value to the
        /// desired output units.
        /// </summary>
        /// <param name="pow">
        /// The load value to convert.
        /// <seealso cref="Load"/>
        /// </param>
        /// <param name="outputUnits">The units to convert the value to.</param>
        public static double Convert(Load pow, LoadUnitType outputUnits)
        {
            // Passes rpm 0, so this works only between two power units or between two torque
            // units; a power–torque mix throws.
            return Convert(pow.Value, 0, pow.Units, outputUnits);
        }
        /// <summary>
        /// Convert converts the previous method for Power to accomodate Torque units,
        /// both of which require an rpm.
        /// </summary>
        /// <param name="pow">
        /// The load value to convert.
        /// <seealso cref="Load"/>
        /// </param>
        /// <param name="rpm">Rotations per minute.</param>
        /// <param name="outputUnits">The units to convert the value to.</param>
        public static double Convert(Load pow, double rpm, LoadUnitType outputUnits)
        {
            return Convert(pow.Value, rpm, pow.Units, outputUnits);
        }

        public const double hpToKw = 0.7457;
        /// <summary>
        /// hp times this gives ps, and dividing ps by it gives hp.
        /// </summary>
        public const double hpToPs = 1.01387;


        /// <summary>
        /// LoadConverter method Convert is a static implementation which
        /// converts any number in a given units (inputUnits) of a power
        /// instance to an output units.  Because of the large range of
        /// interchangeable units for power, this is restricted for Power Units.
        /// Use the Convert method taking an rpm for the Torque units.
        /// </summary>
        /// <param name="powerValue">
        /// The numerical value of the power unit for conversion.
        /// </param>
        /// <param name="inputUnits">The units to convert from.</param>
        /// <param name="outputUnits">The units to convert to.</param>
        public static double Convert(double powerValue, LoadUnitType inputUnits, LoadUnitType outputUnits)
        {
            // This overload knows only hp, kw, ps and W; any torque unit throws in the default
            // case.
            if (inputUnits == outputUnits)
                return powerValue;

            double hpRes = 0;
            switch (inputUnits)
            {
                case LoadUnitType.hp:
                    hpRes = powerValue;
                    break;
                case LoadUnitType.kw:
                    hpRes = (double)powerValue / hpToKw;
                    break;
                case LoadUnitType.ps:
                    hpRes = (double)powerValue / hpToPs;
                    break;
                case LoadUnitType.W:
                    // W to hp: divide by 745.7, because 1 hp is 0.7457 kW, which is 745.7 W.
                    hpRes = (double)powerValue / hpToKw / 1000;
                    break;
                default:
                    throw new System.Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            double res = 0;
            switch (outputUnits)
            {
                case LoadUnitType.hp:
                    res = hpRes;
                    break;
                case LoadUnitType.kw:
                    res = hpRes * hpToKw;
                    break;
                case LoadUnitType.ps:
                    res = (double)hpRes * hpToPs;
                    break;
                case LoadUnitType.W:
                    res = (double)hpRes * hpToKw * 1000;
                    break;
                default:
                    throw new System.Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(outputUnits));
            }
            return res;
        }

        public static double Convert(double powerValue, double rpm, LoadUnitType inputUnits, LoadUnitType outputUnits)
        {
            // Same units return the value unchanged whatever the rpm, even zero.
            if (inputUnits == outputUnits)
                return powerValue;
            // When converting between surrogate torque units, ignore rpm.
            if (rpm < 1e-05 && isTorqueBased(inputUnits) && isTorqueBased(outputUnits))
                rpm = 1;
                
            // Every conversion goes through hp: the value is turned into hp at the given rpm, then
            // hp is turned into the output units.
            return FromHP(ToHP(powerValue, rpm, inputUnits), rpm, outputUnits);
        }

        public const double LbInToHp = 63025;
        public const double LbInToNm = 0.1129848;
        public const double LbInToKgM = 0.0115212;

        static double FromHP(double powerValue, double rpm, LoadUnitType outputUnits)
        {
            if (outputUnits == LoadUnitType.hp)
                return powerValue;
            // Dividing by the same factor that ToHP multiplies by, so the hp → unit step is the
            // exact inverse of the unit → hp step.
            return powerValue / ToHpFactor(rpm, outputUnits);
        }
        static double ToHP(double powerValue, double rpm, LoadUnitType inputUnits)
        {
            if (inputUnits == LoadUnitType.hp)
                return powerValue;
            return powerValue * ToHpFactor(rpm, inputUnits);
        }
        static double ToHpFactor(double rpm, LoadUnitType inputUnits)
        {
            // Torque has no power without a speed, so any torque unit with rpm below 1e-05 throws
            // here.
            if (isTorqueBased(inputUnits) && rpm < 1e-05)
                throw new Exception("Cannot convert torque unless rpm is provided.");

            double res;
            switch (inputUnits)
            {
                case LoadUnitType.kw:
                case LoadUnitType.edgeKw:
                    // The multiplier that turns one of this unit into hp.
                    res = 1.341021858656296;
                    break;
                case LoadUnitType.hp:
                case LoadUnitType.BHP:
                    res = 1;
                    break;
                case LoadUnitType.ps:
                    res = 0.98632;
                    break;
                case LoadUnitType.W:
                    res = 0.001341021858656296;
                    break;
                case LoadUnitType.KgM:
                    // For torque units the factor grows with rpm, because power equals torque
                    // times speed.
                    res = rpm / 726.12363;
                    break;
                case LoadUnitType.LbFt:
                    // One lb·ft is 12 lb·in, so the factor is 12 times the lb·in one; 100 lb·ft at
                    // 1000 rpm gives 100 × 12 × 1000 / 63025 ≈ 19.04 hp.
                    res = 12 * rpm / LbInToHp;
                    break;
                case LoadUnitType.LbIn:
                    // Power in hp = torque in lb·in × rpm / 63025.
                    res = rpm / LbInToHp;
                    break;
                case LoadUnitType.Nm:
                    res = rpm / 7120.86702;
                    break;
                default:
                    // Units not listed here get a factor of 1 and pass through unchanged, with no
                    // exception.
                    res = 1;
                    break;
            }
            return res;
        }

        public static bool isTorqueBased(LoadUnitType units)
        {
            // Anything that is not one of the four power units counts as torque, including any
            // LoadUnitType member added later.
            return !(units == LoadUnitType.hp ||
                units == LoadUnitType.kw ||
                units == LoadUnitType.ps ||
                units == LoadUnitType.W ||
                units == LoadUnitType.BHP || units == LoadUnitType.edgeKw);
        }
        public static LoadUnitType UnitsFromPowerUnits(PowerUnitType powerUnits)
        {
            // Matches by member name, so each PowerUnitType name must also exist in LoadUnitType
            // or Enum.Parse throws.
            return (LoadUnitType)Enum.Parse(typeof(LoadUnitType), powerUnits.ToString());
        }
        public static LoadUnitType UnitsFromTorqueUnits(TorqueUnitType torqueUnits)
        {
            // Matches by member name, so each TorqueUnitType name must also exist in LoadUnitType
            // or Enum.Parse throws.
            return (LoadUnitType)Enum.Parse(typeof(LoadUnitType), torqueUnits.ToString());
        }
    }
}
