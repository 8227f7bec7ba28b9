/*
 * Converts inertia values between lbinss and Kgmm and supplies a two-entry list of those units for
 * selection controls. InertiaConverter multiplies by a fixed factor chosen per unit pair, and each
 * list item pairs a localized caption with its InertiaUnitType.
 */
using System.Collections;

namespace Midelor.Shared.Units
{
    public class InertiaConverter
    {
        /// <summary>
        /// Multiplier from Kgmm to lbinss. It and LbInssToKmm are reciprocals to about eight
        /// digits, so a round trip returns nearly the original value.
        /// </summary>
        public const double KmmToLbInss = 8.850745703;
        public const double LbInssToKmm = 0.11298483;

        public static double Convert(Inertia pow, InertiaUnitType outputUnits)
        {
            return InertiaConverter.Convert(pow.Value, pow.Units, outputUnits);
        }
        /// <summary>
        /// Example: 2 lbinss × 0.11298483 gives 0.22596966 Kgmm.
        /// </summary>
        public static double Convert(double InertiaValue, InertiaUnitType inputUnits, InertiaUnitType outputUnits)
        {
            if (inputUnits == outputUnits)
                return InertiaValue;
            else
                return InertiaValue * InertiaFactor(inputUnits, outputUnits);
        }

        /// <summary>
        /// Only the lbinss and Kgmm pair has a factor. Any other pairing returns 1, which leaves
        /// the value unchanged.
        /// </summary>
        private static double InertiaFactor(InertiaUnitType inputUnits, InertiaUnitType outputUnits)
        {
            double result = 1.0;
            switch (inputUnits)
            {
                case InertiaUnitType.lbinss:
                    if (outputUnits == InertiaUnitType.Kgmm)
                        result = InertiaConverter.LbInssToKmm;
                    break;
                case InertiaUnitType.Kgmm:
                    if (outputUnits == InertiaUnitType.lbinss)
                        result = InertiaConverter.KmmToLbInss;
                    break;
                default:
                    result = 1.0;
                    break;
            }
            return result;
        }


    }

    public class InertiaUnitList : CollectionBase
    {
        public InertiaUnitList()
        {
            // Kgmm is listed first.
            List.Add(new InertiaUnitListItem(SharedResources.InertiaUnitType_Kgmm, InertiaUnitType.Kgmm));
            List.Add(new InertiaUnitListItem(SharedResources.InertiaUnitType_lbinss, InertiaUnitType.lbinss));
        }
    }

    public class InertiaUnitListItem
    {
        private string myText;
        private InertiaUnitType myValue;

        public InertiaUnitListItem(string text, InertiaUnitType value)
        {
            myText = text;
            myValue = value;
        }

        public string Text
        {
            get
            {
                return myText;
            }
        }

        public InertiaUnitType Value
        {
            get
            {
                return myValue;
            }
        }

        /// <summary>
        /// Returns the caption so bound controls display it.
        /// </summary>
        public override string ToString()
        {
            return myText;
        }
    }

}
