/*
 * Holds the inputs for comparing a V-belt drive with a synchronous drive (part prices, maintenance
 * and lost-production figures, operating schedule, motor power and drive efficiencies) and derives
 * yearly costs and savings through chained read-only properties. Nothing is cached: every property
 * recomputes from the public fields on each read, so changing a field shows at once in results
 * such as SavingsYearOne. Energy use is motor power divided by an efficiency, times yearly hours,
 * and the energy saved is taken as 5% of that. The copy constructor delegates to Copy.
 */
using Midelor.Shared;

namespace Midelor.DF {
    /// <summary>
    /// energy numbers container class
    /// </summary>
    public class DriveEnergyNumbers {
        /// <summary>
        /// The dv prices feed VBeltCost, VDriveCost and ReplaceNowCost, while the ds prices feed
        /// SyncCost.
        /// </summary>
        public double dvprcbelt1;
        public double dvprcbelt2;
        public double dvprcdR;
        public double dvprcdRB;
        public double dvprcdN;
        public double dvprcdNB;
        public double dvtotal;
        public double dsprcbelt;
        public double dsprcdR;
        public double dsprcdRB;
        public double dsprcdN;
        public double dsprcdNB;
        public double dstotal;
        public double MaintLaborRate;
        public double ReplacementFreq;
        public double HoursToReplace;
        public double MaintFreq;
        public double MaintRate;
        public double RelatedCosts;
        public double HoursofLostProd;
        public double LostProdRate;
        public double CDRate;
        /// <summary>
        /// With these defaults HoursPerYear is 8 * 5 * 50 = 2000.
        /// </summary>
        public double HrsPerDay = 8.0;
        public double DaysPerWk = 5.0;
        public double WksPerYr = 50.0;
        public double EnteredDriveEfficiency;
        public double MinDriveEfficiency;
        public double MaxDriveEfficiency;
        public bool isRollerChainConversion;
        public double dPowerCost;
        public bool hasbeenset;
        /// <summary>
        /// These flags choose which V-drive parts count in ReplaceNowCost; all start true, so a new
        /// instance counts every part.
        /// </summary>
        public bool bReplcBelt = true;
        public bool bReplcdR = true;
        public bool bReplcedRBush = true;
        public bool bReplcdN = true;
        public bool bReplcdNBush = true;
        public double mtrpwr;
        /// <summary>
        /// Belt counts multiply the two belt prices, so with the defaults only the first belt is
        /// counted, e.g. dvprcbelt1 = 20 gives VBeltCost 20.
        /// </summary>
        public int novblt1 = 1;
        public int novblt2;
        /// <summary>
        /// default ctor
        /// </summary>
        public DriveEnergyNumbers() {
        }
        /// <summary>
        /// copy ctor
        /// </summary>
        /// <param name="src">the energy numbers to copy</param>
        public DriveEnergyNumbers(DriveEnergyNumbers src) {
            // Runs after the field initializers, so the copied values replace the defaults.
            Copy(src);
        }

        /// <summary>
        /// utility to copy the object
        /// </summary>
        /// <param name="den">the energy numbers to copy</param>
        public void Copy(DriveEnergyNumbers den) {
            mtrpwr = den.mtrpwr;
            novblt1 = den.novblt1;
            novblt2 = den.novblt2;
            dvprcbelt1 = den.dvprcbelt1;
            dvprcbelt2 = den.dvprcbelt2;
            dvprcdN = den.dvprcdN;
            dvprcdNB = den.dvprcdNB;
            dvprcdR = den.dvprcdR;
            dvprcdRB = den.dvprcdRB;
            dvtotal = den.dvtotal;
            dsprcbelt = den.dsprcbelt;
            dsprcdR = den.dsprcdR;
            dsprcdRB = den.dsprcdRB;
            dsprcdN = den.dsprcdN;
            dsprcdNB = den.dsprcdNB;
            dstotal = den.dstotal;
            MaintLaborRate = den.MaintLaborRate;
            ReplacementFreq = den.ReplacementFreq;
            HoursToReplace = den.HoursToReplace;
            MaintFreq = den.MaintFreq;
            MaintRate = den.MaintRate;
            RelatedCosts = den.RelatedCosts;
            HoursofLostProd = den.HoursofLostProd;
            LostProdRate = den.LostProdRate;
            CDRate = den.CDRate;
            isRollerChainConversion = den.isRollerChainConversion;
            dPowerCost = den.dPowerCost;
            HrsPerDay = den.HrsPerDay;
            DaysPerWk = den.DaysPerWk;
            WksPerYr = den.WksPerYr;
            EnteredDriveEfficiency = den.EnteredDriveEfficiency;
            MaxDriveEfficiency = den.MaxDriveEfficiency;
            MinDriveEfficiency = den.MinDriveEfficiency;
            bReplcBelt = den.bReplcBelt;
            bReplcdR = den.bReplcdR;
            bReplcedRBush = den.bReplcedRBush;
            bReplcdN = den.bReplcdN;
            bReplcdNBush = den.bReplcdNBush;
        }

        /// <summary>
        /// Subtracted once in SavingsYearOne as the outlay for the synchronous drive.
        /// </summary>
        public double SyncCost {
            get {
                return dsprcbelt + dsprcdR + dsprcdRB + dsprcdN + dsprcdNB;
            }
        }
        public double HoursPerYear {
            get {
                return HrsPerDay * DaysPerWk * WksPerYr;
            }
        }
        /// <summary>
        /// The belt term is quantity-weighted through VBeltCost, while the sheave and bushing terms
        /// are single prices.
        /// </summary>
        public double ReplaceNowCost {
            get {
                return (bReplcBelt ? VBeltCost : 0.0) +
                (bReplcdR ? dvprcdR : 0.0) +
                (bReplcedRBush ? dvprcdRB : 0.0) +
                (bReplcdN ? dvprcdN : 0.0) +
                (bReplcdNBush ? dvprcdNB : 0.0);
            }
        }
        /// <summary>
        /// Example: ReplaceNowCost 300 plus SavingsYearTwo 500 minus SyncCost 600 gives 200.
        /// </summary>
        public double SavingsYearOne {
            get {
                return ReplaceNowCost + SavingsYearTwo - SyncCost;
            }
        }
        /// <summary>
        /// Recurring yearly savings: V belts bought ReplacementFreq times, plus energy, maintenance
        /// and lost-production costs avoided.
        /// </summary>
        public double SavingsYearTwo {
            get {
                return VBeltCost * ReplacementFreq + ESCostsSaved + MaintCosts + ProdCosts;
            }
        }
        /// <summary>
        /// Example: 2 hours * 40 labor * 3 replacements = 240, plus 4 * (0.5 * 40 + 10) = 120,
        /// gives 360.
        /// </summary>
        public double MaintCosts {
            get {
                return HoursToReplace * MaintLaborRate * ReplacementFreq +
                MaintFreq * (MaintRate * MaintLaborRate + RelatedCosts);
            }
        }
        public double ProdCosts {
            get {
                return HoursofLostProd * LostProdRate;
            }
        }
        public double VDriveCost {
            get {
                return dvprcbelt1 * novblt1 + dvprcbelt2 * novblt2 + dvprcdR + dvprcdRB + dvprcdN + dvprcdNB;
            }
        }
        public double VBeltCost {
            get {
                return dvprcbelt1 * novblt1 + dvprcbelt2 * novblt2;
            }
        }
        /// <summary>
        /// Precedence is the entered efficiency, then the average of min and max, then whichever of
        /// them is positive, else 0, which makes every KWH figure 0. Example: mtrpwr 10, min 0.9,
        /// max 0.98 gives 10 / 0.94 = 10.638.
        /// </summary>
        public double KWUsed() {
            if (EnteredDriveEfficiency > 0.0)
                return mtrpwr / EnteredDriveEfficiency;

            if (MinDriveEfficiency > 0 && MaxDriveEfficiency > 0) {
                return mtrpwr / ((MinDriveEfficiency + MaxDriveEfficiency) / 2.0);
            }

            if (MinDriveEfficiency > 0)
                return mtrpwr / MinDriveEfficiency;

            if (MaxDriveEfficiency > 0)
                return mtrpwr / MaxDriveEfficiency;

            return 0.0;
        }
        /// <summary>
        /// Dividing by the lower efficiency gives the higher power. When that efficiency is not
        /// positive, KWUsed is returned instead.
        /// </summary>
        public double KWUsedMax {
            get {
                return MinDriveEfficiency > 0 ? mtrpwr / MinDriveEfficiency : KWUsed();
            }
        }
        /// <summary>
        /// Dividing by the higher efficiency gives the lower power; falls back to KWUsed when that
        /// efficiency is not positive.
        /// </summary>
        public double KWUsedMin {
            get {
                return MaxDriveEfficiency > 0 ? mtrpwr / MaxDriveEfficiency : KWUsed();
            }
        }
        /// <summary>
        /// The cast truncates toward zero: 10.638 * 2000 = 21276.6 becomes 21276.
        /// </summary>
        public int KWHUsed {
            get {
                return (int)(KWUsed() * HoursPerYear);
            }
        }
        public int KWHUsedMax {
            get {
                return (int)(KWUsedMax * HoursPerYear);
            }
        }
        public int KWHUsedMin {
            get {
                return (int)(KWUsedMin * HoursPerYear);
            }
        }
        /// <summary>
        /// Works from the already truncated KWHUsed and truncates again: 21276 * 0.05 = 1063.8
        /// becomes 1063.
        /// </summary>
        public int KWHSaved {
            get {
                return (int)(KWHUsed * 0.05);
            }
        }
        public int KWHSavedMin {
            get {
                return (int)(KWHUsedMin * 0.05);
            }
        }
        public int KWHSavedMax {
            get {
                return (int)(KWHUsedMax * 0.05);
            }
        }
        public double ESCosts {
            get {
                return KWHUsed * dPowerCost;
            }
        }
        /// <summary>
        /// Feeds SavingsYearTwo; with dPowerCost 0.1 the example gives 1063 * 0.1 = 106.3.
        /// </summary>
        public double ESCostsSaved {
            get {
                return KWHSaved * dPowerCost;
            }
        }
    }
}
