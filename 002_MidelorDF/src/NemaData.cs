/*
 * Holds fixed catalogues of electric motor frames for NEMA motors and for externally and
 * internally cooled DIN motors, plus NEMA efficiency ratings and the standard NEMA horsepower and
 * speed lists, and answers lookups against them. The static constructor fills every table once,
 * then derives a combined frame list and a deduplicated, hp-sorted list of power values from the
 * three frame tables. Lookups pick a frame table through DetermineMotorFramesByCoolingMethod and
 * scan it in order, so the order of rows in the constructor decides which match wins and the order
 * of returned values. GetPowerValues and GetRPMs give one entry point for both standards, sending
 * NEMA requests to the fixed lists and DIN requests to scans of the frame tables. All state is
 * static and is filled during type initialization; after that only the lists that GetNemaRPMs and
 * GetNemaHPs hand out directly can be changed from outside.
 */
using System;
using System.Collections.Generic;

using Midelor.Shared;
using Midelor.Shared.Units;

namespace Midelor.DF
{
    /// <summary>
    /// This class is an inventory of Nema motor components.
    /// </summary>
    public class NemaData
    {
        #region data

        /// <summary>
        /// One row of the NEMA efficiency table: a horsepower and its high and standard efficiency,
        /// stored as values below 1 (for example 0.95). A default-constructed value has HorsePower
        /// 0, which DetermineEfficiencyByHP returns when nothing matches and which both public
        /// efficiency methods test for.
        /// </summary>
        private struct NemaEfficiencyRating
        {
            /// <summary>
            /// Lookup key, compared with exact double equality, so a caller must pass one of the
            /// listed horsepower steps exactly (7.5, not 7.49) to get a result.
            /// </summary>
            public double HorsePower;
            /// <summary>
            /// Value returned by NemaEfficiencyHigh; in every row of the table it is above
            /// EfficiencyStd.
            /// </summary>
            public double EfficiencyHigh;
            /// <summary>
            /// Value returned by NemaEfficiencyStd.
            /// </summary>
            public double EfficiencyStd;

            /// <summary>
            /// Used only to build the rows of m_EfficiencyList; the parameterless default instead
            /// serves as the not-found result.
            /// </summary>
            public NemaEfficiencyRating(double aHorsePower, double anEfficiencyHigh, double anEfficiencyStd)
            {
                HorsePower = aHorsePower;
                EfficiencyHigh = anEfficiencyHigh;
                EfficiencyStd = anEfficiencyStd;
            }
        }

        /// <summary>
        /// The Nema efficiency data.
        /// </summary>
        private static List<NemaEfficiencyRating> m_EfficiencyList = new List<NemaEfficiencyRating>(23);

        /// <summary>
        /// Each motor runs at one of these speeds.
        /// </summary>
        private static List<double> m_NemaRPMList = new List<double>(6);

        /// <summary>
        /// Each Nema motor is one of these:
        /// </summary>
        private static List<double> m_NemaHPList = new List<double>(23);

        /// <summary>
        /// All motor power values, sorted by value.
        /// </summary>
        private static List<Load> m_PowerValues = new List<Load>(69);

        /// <summary>
        /// The Nema motor frames.
        /// </summary>
        private static List<FrameType> m_NemaFrames = new List<FrameType>(73);

        /// <summary>
        /// The externally cooled DIN motor frames.
        /// </summary>
        private static List<FrameType> m_DinExternallyCooledFrames = new List<FrameType>(89);

        /// <summary>
        /// The internally cooled DIN motor frames.
        /// </summary>
        private static List<FrameType> m_DinInternallyCooledFrames = new List<FrameType>(54);

        /// <summary>
        /// All motor frames.
        /// </summary>
        private static List<FrameType> m_MotorFrames = new List<FrameType>(225);

        #endregion  // data

        #region enums

        #endregion  // enums

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        static NemaData()
        {
            #region Nema_0.5hp-50HP

            //        FrameType(double HP, double RPM, double ShaftDia, double ShaftLen, string Frame)
            // NEMA, 0.5hp--50K
            m_NemaFrames.Add(new FrameType(0.5, 870, 7.0 / 8.0, 2.25, "143T", LoadUnitType.hp, LengthUnitType.inch));
            // NEMA rows are in hp and inches. They run from small to large horsepower and, within
            // one horsepower, from high to low speed. GetFrame stops at the first row that fits,
            // so a second row with the same power and speed would never be returned.
            m_NemaFrames.Add(new FrameType(0.75, 1160, 7.0 / 8.0, 2.25, "143T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(0.75, 870, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1, 1750, 7.0 / 8.0, 2.25, "143T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1, 1160, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1, 870, 1.125, 2.75, "182T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1.5, 3450, 7.0 / 8.0, 2.25, "143T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1.5, 1750, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1.5, 1160, 1.125, 2.75, "182T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(1.5, 870, 1.125, 2.75, "184T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(2, 3450, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(2, 1750, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(2, 1160, 1.125, 2.75, "184T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(2, 870, 1.375, 3.38, "213T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(3, 3450, 7.0 / 8.0, 2.25, "145T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(3, 1750, 1.125, 2.75, "182T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(3, 1160, 1.375, 3.38, "213T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(3, 870, 1.375, 3.38, "215T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(5, 3450, 1.125, 2.75, "184T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(5, 1750, 1.125, 2.75, "184T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(5, 1160, 1.375, 3.38, "215T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(5, 870, 1.625, 4.0, "254T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(7.5, 3450, 1.125, 2.75, "184T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(7.5, 1750, 1.375, 3.38, "213T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(7.5, 1160, 1.625, 4.0, "254T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(7.5, 870, 1.625, 4.0, "256T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(10, 3450, 1.375, 3.38, "213T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(10, 1750, 1.375, 3.38, "215T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(10, 1160, 1.625, 4.0, "256T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(10, 870, 1.875, 4.62, "284T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(15, 3450, 1.375, 3.38, "215T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(15, 1750, 1.625, 4.0, "254T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(15, 1160, 1.875, 4.62, "284T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(15, 870, 1.875, 4.62, "286T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(20, 3450, 1.625, 4.0, "254T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(20, 1750, 1.625, 4.0, "256T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(20, 1160, 1.875, 4.62, "286T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(20, 870, 2.125, 5.25, "324T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(25, 3450, 1.625, 4.0, "256T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(25, 1750, 1.875, 4.62, "284T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(25, 1160, 2.125, 5.25, "324T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(25, 870, 2.125, 5.25, "326T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(30, 3450, 1.875, 4.62, "284T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(30, 1750, 1.875, 4.62, "286T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(30, 1160, 2.125, 5.25, "326T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(30, 870, 2.375, 5.88, "364T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(40, 3450, 1.875, 4.62, "286T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(40, 1750, 2.125, 5.25, "324T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(40, 1160, 2.375, 5.88, "364T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(40, 870, 2.375, 5.88, "365T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(50, 3450, 2.125, 5.25, "324T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(50, 1750, 2.125, 5.25, "326T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(50, 1160, 2.375, 5.88, "365T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(50, 870, 2.875, 7.25, "404T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(60, 3450, 2.125, 5.25, "326T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(60, 1750, 2.375, 5.88, "364T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(60, 1160, 2.875, 7.25, "404T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(60, 870, 2.875, 7.25, "405T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(75, 3450, 2.375, 5.88, "364T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(75, 1750, 2.375, 5.88, "365T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(75, 1160, 2.875, 7.25, "405T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(75, 870, 3.375, 8.5, "444T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(100, 3450, 2.375, 5.88, "365T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(100, 1750, 2.875, 7.25, "404T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(100, 1160, 3.375, 8.5, "444T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(100, 870, 3.375, 8.5, "445T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(125, 3450, 2.875, 7.25, "404T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(125, 1750, 2.875, 7.25, "405T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(125, 1160, 3.375, 8.5, "445T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(150, 3450, 2.875, 7.25, "405T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(150, 1750, 3.375, 8.5, "444T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(200, 3450, 3.375, 8.5, "444T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(200, 1750, 3.375, 8.5, "445T", LoadUnitType.hp, LengthUnitType.inch));
            m_NemaFrames.Add(new FrameType(250, 3450, 3.375, 8.5, "445T", LoadUnitType.hp, LengthUnitType.inch));

            // Efficiency rows use the same horsepower steps as m_NemaHPList, from 0.5 to 300 hp,
            // while the NEMA frame rows above stop at 250 hp; a 300 hp request therefore has an
            // efficiency but no frame.
            m_EfficiencyList.Add(new NemaEfficiencyRating(0.5, 0.79, 0.73));
            m_EfficiencyList.Add(new NemaEfficiencyRating(0.75, 0.79, 0.73));
            m_EfficiencyList.Add(new NemaEfficiencyRating(1, 0.82, 0.76));
            m_EfficiencyList.Add(new NemaEfficiencyRating(1.5, 0.82, 0.76));
            m_EfficiencyList.Add(new NemaEfficiencyRating(2, 0.84, 0.78));
            m_EfficiencyList.Add(new NemaEfficiencyRating(3, 0.85, 0.79));
            m_EfficiencyList.Add(new NemaEfficiencyRating(5, 0.87, 0.81));
            m_EfficiencyList.Add(new NemaEfficiencyRating(7.5, 0.88, 0.83));
            m_EfficiencyList.Add(new NemaEfficiencyRating(10, 0.88, 0.83));
            m_EfficiencyList.Add(new NemaEfficiencyRating(15, 0.91, 0.85));
            m_EfficiencyList.Add(new NemaEfficiencyRating(20, 0.92, 0.86));
            m_EfficiencyList.Add(new NemaEfficiencyRating(25, 0.92, 0.88));
            m_EfficiencyList.Add(new NemaEfficiencyRating(30, 0.93, 0.89));
            m_EfficiencyList.Add(new NemaEfficiencyRating(40, 0.94, 0.89));
            m_EfficiencyList.Add(new NemaEfficiencyRating(50, 0.94, 0.90));
            m_EfficiencyList.Add(new NemaEfficiencyRating(60, 0.95, 0.91));
            m_EfficiencyList.Add(new NemaEfficiencyRating(75, 0.95, 0.91));
            m_EfficiencyList.Add(new NemaEfficiencyRating(100, 0.95, 0.91));
            m_EfficiencyList.Add(new NemaEfficiencyRating(125, 0.95, 0.92));
            m_EfficiencyList.Add(new NemaEfficiencyRating(150, 0.95, 0.92));
            m_EfficiencyList.Add(new NemaEfficiencyRating(200, 0.95, 0.93));
            m_EfficiencyList.Add(new NemaEfficiencyRating(250, 0.95, 0.93));
            m_EfficiencyList.Add(new NemaEfficiencyRating(300, 0.95, 0.93));

            #endregion  // Nema_0.5hp-50HP

            #region Dim_#01ExternallyCooled

            // DIN rows are in kW and millimetres, at 3000, 1500, 1000 or 750 rpm. They are not
            // sorted by power or speed, and GetDinKWList and GetDinRPMs return values in row
            // order, so inserting or moving rows here changes the order callers see.
            m_DinExternallyCooledFrames.Add(new FrameType(0.75, 3000, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.1, 3000, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.55, 1500, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.75, 1500, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.37, 1000, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.55, 1000, 19.0, 40.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.1, 1500, 24.0, 50.0, "100L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.75, 1000, 24.0, 50.0, "100L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(2.2, 3000, 24.0, 50.0, "112M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.5, 1500, 24.0, 50.0, "112M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.1, 1000, 24.0, 50.0, "112M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(3.0, 3000, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(2.2, 1500, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(.75, 750, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(3.0, 1500, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.1, 750, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.5, 1000, 28.0, 60.0, "132S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(4.0, 3000, 28.0, 60.0, "132M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(4.0, 1500, 28.0, 60.0, "132M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(2.2, 1000, 28.0, 60.0, "132M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.5, 750, 28.0, 60.0, "132M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(5.5, 3000, 38.0, 80.0, "160M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(7.5, 3000, 38.0, 80.0, "160L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(5.5, 1500, 38.0, 80.0, "160M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(3.0, 1000, 38.0, 80.0, "160M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(2.2, 750, 38.0, 80.0, "160M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(7.5, 1500, 38.0, 80.0, "160L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(4.0, 1000, 38.0, 80.0, "160L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(5.5, 1000, 38.0, 80.0, "160L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(3.0, 750, 38.0, 80.0, "160L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(11.0, 3000, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(11.0, 1500, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(7.5, 1000, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(4.0, 750, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(5.5, 750, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(15.0, 1500, 42.0, 110.0, "180L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(11.0, 1000, 42.0, 110.0, "180L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(7.5, 750, 42.0, 110.0, "180L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(22.0, 3000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(18.5, 1500, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(22.0, 1500, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(15.0, 1000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(11.0, 750, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(15.0, 750, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(18.5, 750, 60.0, 140.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(45.0, 1500, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(22.0, 750, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(55.0, 1500, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(37.0, 1000, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(30.0, 750, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(1.5, 3000, 24.0, 50.0, "100L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(15.0, 3000, 42.0, 110.0, "180M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(18.5, 3000, 42.0, 110.0, "180L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(30.0, 3000, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(37.0, 3000, 55.0, 110.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(18.5, 1000, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(22.0, 1000, 55.0, 110.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(45, 3000, 55.0, 110.0, "250SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(37.0, 1500, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(30.0, 1500, 60.0, 140.0, "250SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(55.0, 3000, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(45.0, 1000, 75.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(37.0, 750, 75.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(90.0, 1500, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(55.0, 1000, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(45.0, 750, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(90.0, 3000, 65.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(110.0, 1500, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(75.0, 1000, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(55.0, 750, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(110.0, 3000, 65.0, 140.0, "315M/MA/MB", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(132.0, 1500, 80.0, 170.0, "315M/MA/MB", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(90.0, 1000, 80.0, 170.0, "315M/MA/MB", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(75.0, 750, 80.0, 170.0, "315MB", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(132.0, 3000, 65.0, 140.0, "315L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(75.0, 3000, 65.0, 140.0, "280L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(75.0, 1500, 75.0, 140.0, "280L", LoadUnitType.kw, LengthUnitType.mm));

            #endregion // Dim_#01ExternallyCooled

            #region MotorFrames.xls

            // These rows also go into the externally cooled table, after all rows above, so their
            // new powers (such as 0.09 kW) come last in GetDinKWList output. They also add speeds
            // to existing powers: GetDinRPMs for 0.37 kW gives 1000 from the earlier row, then
            // 3000 and 1500 from these.
            m_DinExternallyCooledFrames.Add(new FrameType(0.09, 3000, 9.0, 20.0, "71A", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.12, 3000, 9.0, 20.0, "71B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.06, 1500, 9.0, 20.0, "71A", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.09, 1500, 9.0, 20.0, "71B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.18, 3000, 11.0, 23.0, "80 A,B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.25, 3000, 11.0, 23.0, "80 A,B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.12, 1500, 11.0, 23.0, "80 A,B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.18, 1500, 11.0, 23.0, "80 A,B", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.37, 3000, 14.0, 30.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.5, 3000, 14.0, 30.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.25, 1500, 14.0, 30.0, "90L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinExternallyCooledFrames.Add(new FrameType(0.37, 1500, 14.0, 30.0, "90L", LoadUnitType.kw, LengthUnitType.mm));

            #endregion // MotorFrames.xls

            #region Dim_#02InternallyCooled

            // Some power and speed pairs appear twice in this table, for example 45 kW at 3000
            // rpm, and 160 kW at 3000 rpm as both 315MB35 and 315L. GetFrame returns the earlier
            // row, and GetDinKWList and GetDinRPMs list each value once.
            m_DinInternallyCooledFrames.Add(new FrameType(5.5, 750, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(7.5, 750, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(15.0, 1500, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(22.0, 1500, 55.0, 110.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(15.0, 1000, 55.0, 110.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(30.0, 3000, 55.0, 110.0, "225M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(45.0, 3000, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(45.0, 1500, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(30.0, 1000, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(22.0, 750, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(55.0, 3000, 60.0, 140.0, "250SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(55.0, 1500, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(30.0, 750, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(7.5, 1000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(11.0, 1500, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(15.0, 3000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(11.0, 1000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(22.0, 3000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(18.5, 3000, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(18.5, 1500, 48.0, 110.0, "200L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(37.0, 3000, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(45.0, 3000, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(18.5, 750, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(11.0, 750, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(30.0, 1500, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(18.5, 1000, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(15.0, 750, 55.0, 110.0, "225S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(37.0, 1500, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(22.0, 1000, 60.0, 140.0, "250S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(37.0, 1000, 65.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(75.0, 3000, 60.0, 140.0, "250M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(90.0, 3000, 65.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(75.0, 1500, 75.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(45.0, 1000, 75.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(37.0, 750, 75.0, 140.0, "280S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(110.0, 3000, 65.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(90.0, 1500, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(55.0, 1000, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(45.0, 750, 75.0, 140.0, "280M", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(110.0, 1500, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(75.0, 1000, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(55.0, 750, 80.0, 170.0, "315S", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(132.0, 1500, 80.0, 170.0, "315SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(90.0, 1000, 80.0, 170.0, "315SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(75.0, 750, 80.0, 170.0, "315SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(132.0, 3000, 65.0, 140.0, "315SB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(160.0, 1500, 90.0, 170.0, "315MB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(110.0, 1000, 90.0, 170.0, "315MB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(90.0, 750, 90.0, 170.0, "315MB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(160.0, 3000, 70.0, 140.0, "315MB35", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(200.0, 1500, 90.0, 170.0, "315L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(132.0, 1000, 90.0, 170.0, "315L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(110.0, 750, 90.0, 170.0, "315L", LoadUnitType.kw, LengthUnitType.mm));
            m_DinInternallyCooledFrames.Add(new FrameType(160.0, 3000, 70.0, 140.0, "315L", LoadUnitType.kw, LengthUnitType.mm));

            #endregion // Dim_#02InternallyCooled

            // Nema horse power values
            m_NemaHPList.Add(0.5);
            // Entries are added in ascending order and sorted again at the end of the constructor,
            // so GetNemaHPs stays ascending even if a value is added out of place here.
            m_NemaHPList.Add(0.75);
            m_NemaHPList.Add(1);
            m_NemaHPList.Add(1.5);
            m_NemaHPList.Add(2);
            m_NemaHPList.Add(3);
            m_NemaHPList.Add(5);
            m_NemaHPList.Add(7.5);
            m_NemaHPList.Add(10);
            m_NemaHPList.Add(15);
            m_NemaHPList.Add(20);
            m_NemaHPList.Add(25);
            m_NemaHPList.Add(30);
            m_NemaHPList.Add(40);
            m_NemaHPList.Add(50);
            m_NemaHPList.Add(60);
            m_NemaHPList.Add(75);
            m_NemaHPList.Add(100);
            m_NemaHPList.Add(125);
            m_NemaHPList.Add(150);
            m_NemaHPList.Add(200);
            m_NemaHPList.Add(250);
            m_NemaHPList.Add(300);

            // Nema rotation speeds
            m_NemaRPMList.Add(575);
            // These six speeds are what GetRPMs returns for any NEMA power. 575 and 690 rpm have
            // no frame row, and even the nearest row at 870 rpm is outside GetFrame's 10% window
            // (180 / 870 is about 0.21), so GetFrame finds nothing for them.
            m_NemaRPMList.Add(690);
            m_NemaRPMList.Add(870);
            m_NemaRPMList.Add(1160);
            m_NemaRPMList.Add(1750);
            m_NemaRPMList.Add(3450);

            //--------------------------------------------------------------------
            // Prepare the determined lists

            foreach (FrameType aFT in m_NemaFrames)
            {
                // This code must run after all tables are filled; moved earlier, it would leave
                // later rows out of m_MotorFrames and m_PowerValues. The combined list keeps
                // insertion order: NEMA rows, then externally cooled, then internally cooled, each
                // in table order.
                m_MotorFrames.Add(aFT);

                // Build the motor power value list
                Load aLoad = new Load(aFT.Load);
                // The frame's load is wrapped in a new Load, and the unit change is applied to
                // that new object. Passing the frame's RPM to SetUnitsTo brings kW rows into hp so
                // that NEMA and DIN values can be sorted together.
                aLoad.SetUnitsTo(LoadUnitType.hp, aFT.RPM);
                aLoad.ShowUnits = false;
                // Contains uses the equality that Load defines, so it is that equality which
                // decides whether two rows with the same power count as one. A power already
                // present is skipped, which keeps the list to distinct values.
                if (!m_PowerValues.Contains(aLoad))
                {
                    m_PowerValues.Add(aLoad);
                }
            }

            // The externally cooled DIN rows go through the same steps, so their converted values
            // join the same list and are skipped when equal to a value already added from a NEMA
            // row.
            foreach (FrameType aFT in m_DinExternallyCooledFrames)
            {
                m_MotorFrames.Add(aFT);

                // Build the motor power value list
                Load aLoad = new Load(aFT.Load);
                aLoad.SetUnitsTo(LoadUnitType.hp, aFT.RPM);
                aLoad.ShowUnits = false;
                if (!m_PowerValues.Contains(aLoad))
                {
                    m_PowerValues.Add(aLoad);
                }
            }

            // The internally cooled rows come last; their repeated power values, such as 45 kW,
            // are dropped by the Contains check.
            foreach (FrameType aFT in m_DinInternallyCooledFrames)
            {
                m_MotorFrames.Add(aFT);

                // Build the motor power value list
                Load aLoad = new Load(aFT.Load);
                aLoad.SetUnitsTo(LoadUnitType.hp, aFT.RPM);
                aLoad.ShowUnits = false;
                if (!m_PowerValues.Contains(aLoad))
                {
                    m_PowerValues.Add(aLoad);
                }
            }

            // Orders the power values ascending by Value, which after the conversion above is in
            // hp. List.Sort is not stable, so values that compare equal may end up in any relative
            // order.
            m_PowerValues.Sort(delegate(Load l1, Load l2)
            {
                int retval = 0;
                // If either side is null the comparer returns 0 instead of reading Value, so a
                // null entry does not throw here.
                if (!Util.IsNull(l1) && !Util.IsNull(l2))
                {
                    // Exact double comparison; for example 0.75 against 1.0 gives -1, so 0.75
                    // sorts first.
                    if (l1.Value == l2.Value)
                    {
                        retval = 0;
                    }
                    else if (l1.Value < l2.Value)
                    {
                        retval = -1;
                    }
                    else
                    {
                        retval = 1;
                    }
                }
                return retval;
            });

            // Both lists were filled in ascending order, and sorting them here keeps that true
            // whatever order their entries are added in above.
            m_NemaRPMList.Sort();
            m_NemaHPList.Sort();
        }

        #endregion  // constructors

        #region properties

        #endregion  // properties

        #region methods

        /// <summary>
        /// Retrieve all the power values for the specified DIN motor.
        /// </summary>
        /// <param name="CoolingType"></param>
        /// <returns></returns>
        public static List<double> GetDinKWList(ElectricMotorStandardType CoolingType)
        {
            // Collects each distinct Load.Value from the chosen table in first-appearance order,
            // unsorted, in the table's own unit (kW for DIN). For the externally cooled table the
            // result starts 0.75, 1.1, 0.55, 0.37, 2.2, because the rows for 0.75 kW at 1500 and
            // 0.55 kW at 1000 repeat powers already listed.
            List<FrameType> aFrameList = DetermineMotorFramesByCoolingMethod(CoolingType);
            List<double> retVal = new List<double>();

            for (int i = 0; i < aFrameList.Count; i++)
            {
                // IndexOf compares doubles exactly, so .75 and 0.75 count as one entry, while
                // 0.749 would be a separate entry.
                if (retVal.IndexOf(aFrameList[i].Load.Value) == -1) // '-1' means that it doesn't yet exist on the list
                {
                    retVal.Add(aFrameList[i].Load.Value);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Retrieve all the possible rotation speeds for the specified DIN motor.
        /// </summary>
        /// <param name="CoolingType"></param>
        /// <returns></returns>
        public static List<double> GetDinRPMs(ElectricMotorStandardType CoolingType, double kW)
        {
            // Returns each distinct RPM among the rows whose power equals kW exactly, in row
            // order. For the externally cooled table and 0.75 kW this gives 3000, 1500, 1000 and
            // 750. A kW value not in the table, or one that differs from it by rounding, gives an
            // empty list.
            List<FrameType> aFrameList = DetermineMotorFramesByCoolingMethod(CoolingType);
            List<double> retVal = new List<double>();

            for (int i = 0; i < aFrameList.Count; i++)
            {
                // kW is compared to Load.Value as stored, with no unit conversion, so it must be
                // in the table's unit, as returned by GetDinKWList for the same cooling type.
                if ((aFrameList[i].Load.Value == kW) && (retVal.IndexOf(aFrameList[i].RPM) == -1)) // '-1' means that it doesn't yet exist on the list
                {
                    retVal.Add(aFrameList[i].RPM);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Select the frame list of the specified motor standard.
        /// </summary>
        /// <param name="coolingType"></param>
        /// <returns></returns>
        private static List<FrameType> DetermineMotorFramesByCoolingMethod(ElectricMotorStandardType coolingType)
        {
            // Maps the standard to its static table and returns the stored list itself, not a
            // copy; the methods here only read it. For any enum value other than the three
            // handled, frameList stays null.
            List<FrameType> frameList = null;
            switch (coolingType)
            {
                case ElectricMotorStandardType.DinExternallyCooled:
                    frameList = m_DinExternallyCooledFrames;
                    break;
                case ElectricMotorStandardType.DinInternallyCooled:
                    frameList = m_DinInternallyCooledFrames;
                    break;
                case ElectricMotorStandardType.Nema:
                    frameList = m_NemaFrames;
                    break;
            }
            return frameList;
        }

        /// <summary>
        /// Find the frame matching the specified power and rotation speed.
        /// </summary>
        public static bool GetFrame(ElectricMotorStandardType motorType, Load a_dHP, double a_dRPM, out Length a_dShaftDiameter, out Length a_dShaftLength, out string a_strFrameSize)
        {
            // Scans the chosen table in order and takes the first row whose Load equals a_dHP
            // under Load.Equals and whose RPM is within 10% of a_dRPM. On a match the out values
            // come from that row and true is returned; otherwise the out values get placeholder
            // values and false is returned.
            List<FrameType> ftList = DetermineMotorFramesByCoolingMethod(motorType);
            FrameType fTFound = null;
            bool bFound = false;
            // A motor type with no table gives a null list; the loop is skipped and the not-found
            // branch below runs.
            if (Util.IsNotNull(ftList))
            {
                for (int index = 0; index < ftList.Count; index++)
                {
                    // The speed gap is divided by the row's RPM, not the requested one. A row at
                    // 1750 rpm accepts a request of 1800 (50 / 1750 is about 0.029) but rejects
                    // 1500 (250 / 1750 is about 0.143). Because the scan stops at the first hit,
                    // row order decides between rows that both fit.
                    if(ftList[index].Load.Equals(a_dHP) && (Math.Abs(ftList[index].RPM - a_dRPM) / ftList[index].RPM) < 0.1)
                    {
                        fTFound = ftList[index];
                        bFound = true;
                        break;
                    }
                }
            }

            // fTFound is set only together with bFound, so this branch and the returned bool
            // always agree.
            if (fTFound != null)
            {
                // The shaft sizes are wrapped in new Length objects built from the matched row's
                // ShaftDia and ShaftLen.
                a_dShaftDiameter = new Length(fTFound.ShaftDia);
                a_dShaftLength = new Length(fTFound.ShaftLen);
                a_strFrameSize = fTFound.FrameSize;
            }
            else
            {
                // C# requires every out parameter to be assigned on every path. Here that means
                // empty Lengths and SharedResources.None as the frame name, so callers should
                // check the returned bool before using them.
                a_dShaftDiameter = new Length();
                a_dShaftLength = new Length();
                a_strFrameSize = SharedResources.None;
            }
            // A false result covers both an unsupported motor type and a table with no row that
            // fits.
            return bFound;
        }

        /// <summary>
        /// Return the Nema efficiency -- High
        /// </summary>
        public static double NemaEfficiencyHigh(double dHP)
        {
            // Returns the high efficiency for an exact horsepower match, or 0 when dHP is not a
            // table step; 7.5 gives 0.88, while 8 gives 0.
            double dRetVal = 0;
            NemaEfficiencyRating rating = DetermineEfficiencyByHP(dHP);
            // A found row always has HorsePower above 0, and the default not-found value has 0, so
            // this test tells the two apart.
            if (rating.HorsePower > 0)
            {
                dRetVal = rating.EfficiencyHigh;
            }
            return dRetVal;
        }

        /// <summary>
        /// Return the Nema efficiency -- Std
        /// </summary>
        /// <param name="dHP"></param>
        /// <returns></returns>
        public static double NemaEfficiencyStd(double dHP)
        {
            // Same lookup as NemaEfficiencyHigh, but returns the standard value; 7.5 hp gives 0.83
            // and 300 hp gives 0.93, and a value that is not a step gives 0.
            double dRetVal = 0;
            NemaEfficiencyRating rating = DetermineEfficiencyByHP(dHP);
            if (rating.HorsePower > 0)
            {
                dRetVal = rating.EfficiencyStd;
            }
            return dRetVal;
        }

        /// <summary>
        /// Searches m_EfficiencyList one row at a time, with exact double equality, and the first
        /// match wins. When nothing matches, including for 0 or negative input, it returns a
        /// default rating whose HorsePower is 0.
        /// </summary>
        private static NemaEfficiencyRating DetermineEfficiencyByHP(double dHP)
        {
            NemaEfficiencyRating rating = new NemaEfficiencyRating();
            foreach (NemaEfficiencyRating hp in m_EfficiencyList)
            {
                // No rounding or nearest-step search is done, so between-step values such as 6 hp
                // find no row.
                if (hp.HorsePower == dHP)
                {
                    rating = hp;
                    break;
                }
            }
            return rating;
        }

        /// <summary>
        /// Returns the six NEMA speeds in ascending order, as left by the sort at the end of the
        /// static constructor.
        /// </summary>
        public static List<double> GetNemaRPMs()
        {
            // This returns the shared static list itself. Any change made by a caller alters the
            // result for every later caller and for GetRPMs.
            return NemaData.m_NemaRPMList;
        }

        /// <summary>
        /// Returns the stored horsepower list itself, in ascending order. GetPowerValues copies it
        /// before returning, so only direct callers of this method share the stored list.
        /// </summary>
        public static List<double> GetNemaHPs()
        {
            return m_NemaHPList;
        }

        /// <summary>
        /// Returns a new list of the deduplicated, hp-sorted power values built in the static
        /// constructor; it holds both NEMA and converted DIN values.
        /// </summary>
        public static List<Load> GetAllPowerValues()
        {
            List<Load> values = new List<Load>();
            // Adding to or removing from the returned list leaves the stored list unchanged.
            values.AddRange(NemaData.m_PowerValues);
            return values;
        }

        /// <summary>
        /// Returns a new list of every frame from all three tables: NEMA rows first, then
        /// externally cooled and internally cooled DIN rows. Units are mixed, since NEMA rows are
        /// in hp and inches and DIN rows in kW and millimetres.
        /// </summary>
        public static List<FrameType> GetAllFrames()
        {
            List<FrameType> frames = new List<FrameType>();
            frames.AddRange(NemaData.m_MotorFrames);
            return frames;
        }

        /// <summary>
        /// For NEMA, returns a copy of the ascending hp list; for DIN, returns the distinct kW
        /// values of that table in row order, unsorted. The result is in hp for NEMA and kW for
        /// DIN, so the caller must know which standard it asked for.
        /// </summary>
        public static List<double> GetPowerValues(ElectricMotorStandardType motorType)
        {
            List<double> powerValues = new List<double>();
            // This is the only value sent to the fixed list; both DIN values go to the frame table
            // scan.
            if (motorType == ElectricMotorStandardType.Nema)
            {
                powerValues.AddRange(GetNemaHPs());
            }
            else
            {
                // GetDinKWList already builds a new list, so it replaces the empty one created
                // above.
                powerValues = GetDinKWList(motorType);
            }
            return powerValues;
        }

        /// <summary>
        /// Pairs with GetPowerValues: for DIN, the expected powerValue is a value that
        /// GetPowerValues returned for the same motorType.
        /// </summary>
        public static List<double> GetRPMs(ElectricMotorStandardType motorType, double powerValue)
        {
            List<double> rpms = new List<double>();
            if (motorType == ElectricMotorStandardType.Nema)
            {
                // For Nema, every NEMA speed is returned regardless of powerValue. For DIN, only
                // speeds that have a frame at exactly that power are returned.
                rpms.AddRange(GetNemaRPMs());
            }
            else
            {
                // powerValue is matched exactly against the table, so a DIN power that is not
                // listed gives an empty list.
                rpms = GetDinRPMs(motorType, powerValue);
            }
            return rpms;
        }

        #endregion  // methods
    }

}
