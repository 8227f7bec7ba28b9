/*
 * Converts power values between hp, kW, ps and watts by routing every conversion through
 * horsepower. The input is first turned into hp, then scaled out to the target unit. Convert takes
 * either a raw value with its unit or a Power. ConversionFactor returns the same hp-routed
 * multiplier without a value. Unit values not handled by the switches raise an exception, except
 * when input and output units are equal.
 */
using System;

namespace Midelor.Shared.Units
{
    public class PowerConverter
    {
        /// <summary>
        /// Kilowatts per horsepower: 1 hp is 0.7457 kW, so a kW value divided by this gives hp.
        /// </summary>
        public const double hpToKw = 0.7457;
        /// <summary>
        /// Units of ps per horsepower; an hp value times this gives ps.
        /// </summary>
        public const double hpToPs = 1.01387;
        public const double LbInToHp = 63025;
        public const double LbInToNm = 0.1129848;
        public const double LbInToKgM = 0.0115212;

        /// <summary>
        /// Unpacks the Power's value and units and delegates to the value-based overload.
        /// </summary>
        public static double Convert(Power p, PowerUnitType outputUnits)
        {
            return Convert(p.Value, p.Units, outputUnits);
        }

        /// <summary>
        /// Builds the multiplier as (1 / input-per-hp) × output-per-hp; for kw to ps that is
        /// 1.01387 / 0.7457 ≈ 1.3596.
        /// </summary>
        public static double ConversionFactor(PowerUnitType inputUnits, PowerUnitType outputUnits)
        {
            // Equal units return 1 before either switch, so even an unrecognized unit passes
            // without throwing.
            if (inputUnits == outputUnits) { return 1.0; }
            double factor = 1.0;

            switch (inputUnits)
            {
                case PowerUnitType.hp:
                    factor = 1.0;
                    break;
                case PowerUnitType.kw:
                    factor /= PowerConverter.hpToKw;
                    break;
                case PowerUnitType.ps:
                    factor /= PowerConverter.hpToPs;
                    break;
                case PowerUnitType.W:
                    // Dividing by W-per-hp (745.7) gives hp per watt, so 745.7 W corresponds
                    // to 1 hp.
                    factor /= PowerConverter.hpToKw * 1000.0;
                    break;

                default:
                    throw (new Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(inputUnits)));
            }

            switch (outputUnits)
            {
                case PowerUnitType.hp:
                    factor *= 1.0;
                    break;
                case PowerUnitType.kw:
                    factor *= PowerConverter.hpToKw;
                    break;
                case PowerUnitType.ps:
                    factor *= PowerConverter.hpToPs;
                    break;
                case PowerUnitType.W:
                    // hpToKw times 1000 is 745.7, the watts in one hp.
                    factor *= PowerConverter.hpToKw * 1000.0;
                    break;

                default:
                    throw (new Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(outputUnits)));
            }

            return factor;
        }

        public static double Convert(double powerValue, PowerUnitType inputUnits, PowerUnitType outputUnits)
        {
            // As in ConversionFactor, equal units return the value untouched and skip both unit
            // checks.
            if (inputUnits == outputUnits) { return powerValue; }
            double firstStep = 0.0;

            // The first step normalises to horsepower; for example 100 kW becomes 100 / 0.7457 ≈
            // 134.1 hp.
            switch (inputUnits)
            {
                case PowerUnitType.hp:
                    firstStep = powerValue;
                    break;
                case PowerUnitType.kw:
                    firstStep = powerValue / PowerConverter.hpToKw;
                    break;
                case PowerUnitType.ps:
                    firstStep = powerValue / PowerConverter.hpToPs;
                    break;
                case PowerUnitType.W:
                    // Dividing by hpToKw and then by 1000 equals dividing by 745.7 W per hp.
                    firstStep = powerValue / PowerConverter.hpToKw / 1000;
                    break;

                default:
                    throw (new Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(inputUnits)));
            }

            double secondStep = 0.0;

            // The second step scales hp to the target; the 134.1 hp above becomes about 136.0 ps.
            switch (outputUnits)
            {
                case PowerUnitType.hp:
                    secondStep = firstStep;
                    break;
                case PowerUnitType.kw:
                    secondStep = firstStep * PowerConverter.hpToKw;
                    break;
                case PowerUnitType.ps:
                    secondStep = firstStep * PowerConverter.hpToPs;
                    break;
                case PowerUnitType.W:
                    secondStep = firstStep * PowerConverter.hpToKw * 1000;
                    break;

                default:
                    throw (new Exception("Unrecognized PowerUnitType: " + SharedResources.GetEnumString(outputUnits)));
            }

            return secondStep;
        }
    }
}
